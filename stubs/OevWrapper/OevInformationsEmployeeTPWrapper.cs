// Stand-in for OevWrapper.OevInformationsEmployeeTPWrapper: the time portion of a public-service
// information record, the statistics fields EF6 .. EF47, the personnel number and the company.
using BaseComponents;
using PersonnelBosEEWrapper;

namespace OevWrapper
{
  public class OevInformationsEmployeeTPWrapper : VRecord
  {
    public OevInformationsEmployeeTPWrapper() { }
    public OevInformationsEmployeeTPWrapper(OevInformationsEmployeeTPWrapper other) { F = new System.Collections.Generic.Dictionary<string, string>(other.F); }

    public string GetPersNr() => Get("PersNr");
    public void SetPersNr(string pnr) => Set("PersNr", pnr);
    public string GetName() => GetRef<EmployeeShort>("Employee")?.GetSurname() ?? "";
    public void SetOidPCompany(string oid) => Set("Company", oid);
    public PS_EF6_ENUM GetEF6() => GetEnum<PS_EF6_ENUM>("EF6");
    public void SetEF6(PS_EF6_ENUM value) => Set("EF6", value);
    public PS_EF10_ENUM GetEF10() => GetEnum<PS_EF10_ENUM>("EF10");
    public void SetEF10(PS_EF10_ENUM value) => Set("EF10", value);
    public PS_EF11_ENUM GetEF11() => GetEnum<PS_EF11_ENUM>("EF11");
    public void SetEF11(PS_EF11_ENUM value) => Set("EF11", value);
    public PS_EF12_ENUM GetEF12() => GetEnum<PS_EF12_ENUM>("EF12");
    public void SetEF12(PS_EF12_ENUM value) => Set("EF12", value);
    public int GetEF13() => GetInt("EF13");
    public void SetEF13(int value) => Set("EF13", value);
    public int GetEF17() => GetInt("EF17");
    public void SetEF17(int value) => Set("EF17", value);
    public PS_EF18_ENUM GetEF18() => GetEnum<PS_EF18_ENUM>("EF18");
    public void SetEF18(PS_EF18_ENUM value) => Set("EF18", value);
    public void SetEF20(string value) => Set("EF20", value);
    public int GetEF42() => GetInt("EF42");
    public void SetEF42(int value) => Set("EF42", value);
    public PS_EF43_ENUM GetEF43() => GetEnum<PS_EF43_ENUM>("EF43");
    public void SetEF43(PS_EF43_ENUM value) => Set("EF43", value);
    public double GetEF47() => GetDouble("EF47");
    public void SetEF47(double value) => Set("EF47", value);
  }
}
