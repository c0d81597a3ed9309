namespace VOevInformationsEmployee
{
    /// <summary>
    /// Die Spalten des Grids der Listen-Ansicht, in ihrer Reihenfolge
    /// </summary>
    public enum GRID_COLUMN
    {
        PNR,
        SURNAME,
        LDGVALIDFROM,
        LDGVALIDTO,
        REVALIDFROM,
        REVALIDTO,
        EF6,
        EF10,
        EF11,
        EF12,
        EF13,
        EF17,
        EF18,
        EF42,
        EF43,
        EF47,
        DATEOFENTRY,
        DATEOFWITHDRAWAL
    }
}
