// Stand-in for PersonnelWrapper.Designation: a designation of a type (employee circle, group,
// function, department, org unit, reasons, scale rule); root and history are the same version.
using BaseComponents;
using BaseWrapper;

namespace PersonnelWrapper
{
  public enum TypeOfDesignationEnum { TOD_EECIRCLE, TOD_EEGROUP, TOD_EEFUNCTION, TOD_DEPARTMENT, TOD_ORGUNIT, TOD_ENTRYREASON, TOD_DSMRGNREASON, TOD_WITHDRAWALREASON, TOD_SCALERULE }

  public class Designation : VRecord
  {
    public Designation() { }
    public Designation(Designation other) : base(other) { }

    /// <summary>The designation in force at both dates; one of another type is not found.</summary>
    public static Designation GetObjectFromObjectId(string oid, VDate effective, VDate valid, TypeOfDesignationEnum type)
    {
      Designation d = Store.GetObjectFromObjectId<Designation>(oid, effective, valid);
      return d.GetEnum<TypeOfDesignationEnum>("TypeOfDesignation") == type ? d : throw new VException("Designation", "Bezeichnung " + oid + " ist keine " + type + ".", 1);
    }

    public static Designation GetObjectFromKey(string key, VDate effective, VDate valid, TypeOfDesignationEnum type) =>
      Store.GetObjectFromKey<Designation>(d => d.GetEnum<TypeOfDesignationEnum>("TypeOfDesignation") == type && d.GetDesignation() == key, "Bezeichnung", key, effective, valid);

    public Designation GetDesignationRoot() => this;
    public Designation GetDesignationTP() => this;
    public string GetDesignation() => Get("Designation");
    public string GetLongDescription() => Get("LongDescription");
    public string GetOidDesignation() => ObjectID;
  }
}
