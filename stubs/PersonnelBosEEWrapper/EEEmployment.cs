// Stand-in for PersonnelBosEEWrapper.EEEmployment: an employee's employment record, its root the
// employee; it holds the employment part, the server's errors and the save's failure flag (Exc).
// With the server's callback of employment records and the list's filter.
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;
using PersonnelGui;

namespace PersonnelBosEEWrapper
{
  public class EEEmployment : VRecord
  {
    private static readonly string[] sOwnKeys = { "@Type", "ObjectID", "Employee", "ValidFrom", "ValidUntil", "EffectiveFrom", "EffectiveUntil", "DifferentPersonnelnumber" };
    private List<Error> mErrors = new List<Error>();
    public bool Exc;

    public EEEmployment() { }
    public EEEmployment(EEEmployment other) : base(other) { }

    public EmployeeShort GetRoot() => GetRef<EmployeeShort>("Employee");
    public void SetEmployeeShort(EmployeeShort employee) => Set("Employee", employee.ObjectID);
    public Employment GetEmployment() => new Employment { F = F.Where(f => !sOwnKeys.Contains(f.Key)).ToDictionary(f => f.Key, f => f.Value) };
    public void SetEmployment(Employment employment) { foreach (var f in employment.F.Where(f => !sOwnKeys.Contains(f.Key))) F[f.Key] = f.Value; }
    public VDate GetInternalValidFrom() => GetValidFrom();
    public void GetEffectiveUntil(ref VDate date) => date = GetEffectiveUntil();
    public int GetDifferentPersonnelnumber() => GetInt("DifferentPersonnelnumber");
    public void SetDifferentPersonnelnumber(int number) => Set("DifferentPersonnelnumber", number);
    /// <summary>Takes the other record's fields; the different personnel number, an order to the next save, stays.</summary>
    public override void Assign(BWBoInterface other) { int number = GetDifferentPersonnelnumber(); base.Assign(other); SetDifferentPersonnelnumber(number); }
    public List<Error> GetErrors() => mErrors;
    public int GetErrorCount() => mErrors.Count;

    /// <summary>The employee's employment in force at both dates.</summary>
    public static EEEmployment GetObjectFromObjectId(string oidEmployee, VDate effective, VDate valid) =>
      Store.Active<EEEmployment>(effective, valid).FirstOrDefault(e => e.Get("Employee") == oidEmployee) ?? throw new VException("EEEmployment", "Keine Beschäftigung des Mitarbeiters am " + valid + ".", 1);

    public static EEEmploymentCallback GetActiveEEEmploymentsCB(List<EEEmploymentFilter> filters, Sortierung sortierung, int maxHits) =>
      new EEEmploymentCallback(Store.Active<EEEmployment>().Where(e => filters.All(f => f.Matches(e))).OrderBy(e => e.GetRoot().GetPersonnelNumber()), maxHits);

    public static EEEmploymentCallback GetEEEmploymentHistoryCB(string oid) => new EEEmploymentCallback(Store.History<EEEmployment>(oid));

    /// <summary>The versions of the employee's employment in force at the date on both axes.</summary>
    public static EEEmploymentCallback GetEffectiveEEEmploymentsCB(string oidEmployee, VDate date) =>
      new EEEmploymentCallback(Store.Active<EEEmployment>(date, date).Where(e => e.Get("Employee") == oidEmployee));

    /// <summary>
    /// The server's save: a valid-from before the employee's entry is refused (Exc stays set), as
    /// is one that the store refuses; a different personnel number is given to the employee,
    /// unless another employee of the company has it. The record takes back the stored end.
    /// </summary>
    public override void Save()
    {
      Exc = true;
      EmployeeShort employee = GetRoot();
      int number = GetDifferentPersonnelnumber();
      if (!GetValidFrom().IsEmpty() && GetValidFrom().op_LessThan(employee.GetDateOfEntry()))
        throw new VException("EEEmployment", "Das Gültig-ab-Datum liegt vor dem Eintritt des Mitarbeiters (" + employee.GetDateOfEntry() + ").", 2);
      if (number > 0 && Store.All<EmployeeShort>().Any(e => e.ObjectID != employee.ObjectID && e.GetOidPCompany() == employee.GetOidPCompany() && e.GetPersonnelNumber() == number))
        throw new VException("EEEmployment", "Die Personalnummer " + number + " ist bereits vergeben.", 3);
      EEEmployment stored = new EEEmployment(this);
      stored.F.Remove("DifferentPersonnelnumber");
      Store.Save(stored);
      if (number > 0)
      {
        employee.Set("PersonnelNumber", number);
        Store.Save(employee);
      }
      ObjectID = stored.ObjectID;
      Set("ValidUntil", stored.Get("ValidUntil"));
      Exc = false;
    }

    /// <summary>
    /// Migrates the employment into a DBT employment as of today: every assignment that no longer
    /// exists today is dropped and reported as an error.
    /// </summary>
    public void GetMigrationEmployee()
    {
      VDate today = new VDate();
      mErrors = new List<Error>();
      foreach (string key in F.Keys.Where(k => k.StartsWith("Oid") && F[k] != "").ToList())
        if (!Store.Exists(F[key], today, today))
        {
          mErrors.Add(new Error(key, "Zuordnung " + F[key] + " ist am " + today + " nicht vorhanden und wurde nicht übernommen."));
          F[key] = "";
        }
      Set("Dbt", true);
      if (GetDate("DateOfApplication").IsEmpty()) Set("DateOfApplication", today);
    }
  }

  /// <summary>The server's callback of employment records.</summary>
  public class EEEmploymentCallback : VCallback<EEEmployment>
  {
    public EEEmploymentCallback(IEnumerable<EEEmployment> hits, int maxHits = int.MaxValue) : base(hits, maxHits) { }
  }

  /// <summary>A filter of the employment list: company, personnel number, surname.</summary>
  public class EEEmploymentFilter
  {
    private string mOidPCompany = "";
    private int mPnr;
    private string mSurname = "";

    public void SetOidPCompany(string oid) => mOidPCompany = oid;
    public void SetPnr(int pnr) => mPnr = pnr;
    public void SetSurname(string surname) => mSurname = surname ?? "";

    public bool Matches(EEEmployment e)
    {
      EmployeeShort employee = e.GetRoot();
      return employee.GetOidPCompany() == mOidPCompany && (mPnr == 0 || employee.GetPersonnelNumber() == mPnr)
        && employee.GetSurname().StartsWith(mSurname, System.StringComparison.OrdinalIgnoreCase);
    }
  }
}
