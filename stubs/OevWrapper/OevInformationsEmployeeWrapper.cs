// Stand-in for OevWrapper.OevInformationsEmployeeWrapper: one version of an employee's
// public-service information (the statistics fields EF..), its employee (root) and time portion
// (history); the static loads of the active records and of one record's versions.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BaseComponents;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace OevWrapper
{
  public class OevInformationsEmployeeWrapper : VRecord, PersonnelGui.IPEmployeeBo
  {
    public override string Type => "OevInformationsEmployee";

    public string GetObjectID() => ObjectID;
    public void GetEffectiveUntil(ref VDate date) => date = GetEffectiveUntil();
    public void SetEffectiveFrom(VDate date) => Set("EffectiveFrom", date);
    public void SetEffectiveUntil(VDate date) => Set("EffectiveUntil", date);
    public EmployeeShort GetRoot() => GetRef<EmployeeShort>("Employee");
    public void SetRoot(EmployeeShort employee) => Set("Employee", employee?.ObjectID);
    /// <summary>The time portion: the record's fields without the version's valid and effective bounds.</summary>
    public OevInformationsEmployeeTPWrapper GetHistory() => new OevInformationsEmployeeTPWrapper { F = F.Where(f => !f.Key.StartsWith("Valid") && !f.Key.StartsWith("Effective")).ToDictionary(f => f.Key, f => f.Value) };
    public void SetHistory(OevInformationsEmployeeTPWrapper tp) { foreach (KeyValuePair<string, string> f in tp.F) F[f.Key] = f.Value; }
    public bool GetCreateByCopy() => GetBool("CreateByCopy");
    public void ClearObjectStruct() => ObjectID = "";

    public static List<OevInformationsEmployeeWrapper> GetActiveOevInformationsEmployees(List<OevInformationsEmployeeFilter> filters) =>
      Store.Active<OevInformationsEmployeeWrapper>().Where(r => filters.All(f => f.Matches(r))).OrderBy(r => r.GetRoot()?.GetPersonnelNumber()).ToList();
    public static List<OevInformationsEmployeeWrapper> GetActiveEffectiveOevInformationsEmployeesHistory(string oid) => Store.History<OevInformationsEmployeeWrapper>(oid, new VDate());
    /// <summary>
    /// One record's versions; for an employee copy's id ("A" + yyyy-MM-dd + employee oid) the
    /// employee's records in force at that date, as copies valid from then.
    /// </summary>
    public static List<OevInformationsEmployeeWrapper> GetAllOevInformationsEmployeesHistory(string oid)
    {
      Match copy = Regex.Match(oid, @"^A(\d{4}-\d{2}-\d{2})(.+)$");
      if (!copy.Success) return Store.History<OevInformationsEmployeeWrapper>(oid);
      List<OevInformationsEmployeeWrapper> rv = Store.Active<OevInformationsEmployeeWrapper>(null, VDate.Parse(copy.Groups[1].Value)).Where(r => r.Get("Employee") == copy.Groups[2].Value).ToList();
      rv.ForEach(r => { r.Set("CreateByCopy", true); r.SetValidFrom(VDate.Parse(copy.Groups[1].Value)); r.F.Remove("ValidUntil"); });
      return rv;
    }
    public static List<OevInformationsEmployeeWrapper> GetEffectiveOevInformationsEmployeesHistory(string oid, VDate effective) => Store.History<OevInformationsEmployeeWrapper>(oid, effective);
  }
}
