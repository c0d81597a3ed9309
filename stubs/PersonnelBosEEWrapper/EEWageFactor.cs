// Stand-in for PersonnelBosEEWrapper.EEWageFactor: an employee's wage factor (root: employee and
// wage factor; time portion: dues, print flag, no automatic increase, DBT salary group), its
// queries and the callback that hands the hits of a list query.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;
using PersonnelGui;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
  public class EEWageFactor : VRecord, IPDetailBo
  {
    private static readonly string[] RootKeys = { "ObjectID", "Employee", "WageFactor" };
    private static readonly string[] TPKeys = { "Dues", "PrintOnStatementOfEarnings", "NoAutomaticIncrease", "Dbt", "SalaryGroup" };
    private WageFactor mWageFactor;

    public EEWageFactor() { }
    public EEWageFactor(EEWageFactor other) { F = new Dictionary<string, string>(other.F); mWageFactor = other.mWageFactor; }

    private void Take(VRecord part, string[] keys) { foreach (string key in keys) F[key] = part.Get(key); }
    public EEWageFactorRoot GetRoot() => Copy<EEWageFactorRoot>();
    public void SetRoot(EEWageFactorRoot root) => Take(root, RootKeys);
    public EEWageFactorTP GetHistory() => Copy<EEWageFactorTP>();
    public void SetHistory(EEWageFactorTP tp) => Take(tp, TPKeys);
    public string GetObjectID() => ObjectID;
    public string GetObjectid() => ObjectID;
    public VDate GetInternalValidFrom() => GetValidFrom();
    public void SetInternalValidFrom(VDate date) => SetValidFrom(date);
    public void GetEffectiveUntil(ref VDate date) => date = GetEffectiveUntil();
    public WageFactor GetWageFactor() => mWageFactor ?? new WageFactor();
    public void SetWageFactor(WageFactor wageFactor) => mWageFactor = wageFactor;

    /// <summary>Column 0 takes an employee, column 2 a wage factor.</summary>
    public Type GetDetailType(int column) => column == 0 ? typeof(EmployeeShort) : column == 2 ? typeof(WageFactor) : null;
    public void SetDetail(int column, VRecord picked)
    {
      EEWageFactorRoot root = GetRoot();
      if (column == 0) root.SetEmployeeShort((EmployeeShort)picked);
      else root.SetOidWageFactor(picked.ObjectID);
      SetRoot(root);
    }

    /// <summary>The entries in force today that every filter admits, by personnel number and code, then in the given order.</summary>
    public static List<EEWageFactor> GetActiveEEWageFactors(List<EEWageFactorFilter> filters, Sortierung sortierung) =>
      sortierung.Sort(Store.Active<EEWageFactor>().Where(w => filters.All(f => f.Matches(w))).OrderBy(w => w.GetRoot().GetEmployeeShort()?.GetPersonnelNumber()).ThenBy(w => w.GetRoot().GetWageFactorCode()), (w, field) => w.Get(field));
    public static EEWageFactorCallback GetActiveEEWageFactorsCB(List<EEWageFactorFilter> filters, Sortierung sortierung, int maxHits) => new EEWageFactorCallback(GetActiveEEWageFactors(filters, sortierung), maxHits);
    public static List<EEWageFactor> GetActiveEffectiveEEWageFactorHistory(string oid) => Store.History<EEWageFactor>(oid, new VDate());
    public static List<EEWageFactor> GetAllEEWageFactorHistory(string oid) => Store.History<EEWageFactor>(oid);
    public static List<EEWageFactor> GetEffectiveEEWageFactorHistory(string oid, VDate effective) => Store.History<EEWageFactor>(oid, effective);
    /// <summary>The employee's wage factors in force at the date, as new records for the copy.</summary>
    public static List<EEWageFactor> GetWageFactorsForEmployeeCopy(string oidEmployee, DateTime validFrom) =>
      Store.Active<EEWageFactor>(null, new VDate(validFrom)).Where(w => w.Get("Employee") == oidEmployee).Select(w => { w.ObjectID = ""; w.F.Remove("ValidUntil"); return w; }).ToList();
  }

  public class EEWageFactorRoot : VRecord
  {
    public EEWageFactorRoot() { }
    public EEWageFactorRoot(EEWageFactorRoot other) { F = new Dictionary<string, string>(other.F); }

    public string GetObjectID() => ObjectID;
    public EmployeeShort GetEmployeeShort() => GetRef<EmployeeShort>("Employee");
    public void SetEmployeeShort(EmployeeShort employee) => Set("Employee", employee?.ObjectID ?? "");
    public string GetOidWageFactor() => Get("WageFactor");
    public void SetOidWageFactor(string oid) => Set("WageFactor", oid);
    public string GetWageFactorCode() => GetOidWageFactor() == "" ? "" : WageFactor.GetObjectFromObjectId(GetOidWageFactor(), GetEffectiveFrom(), GetValidFrom()).GetWageFactorRoot().GetWageFactor();
  }

  public class EEWageFactorTP : VRecord
  {
    public EEWageFactorTP() { }
    public EEWageFactorTP(EEWageFactorTP other) { F = new Dictionary<string, string>(other.F); }

    public double GetDues() => GetDouble("Dues");
    public void SetDues(double dues) => Set("Dues", dues);
    public bool GetPrintOnStatementOfEarnings() => GetBool("PrintOnStatementOfEarnings");
    public void SetPrintOnStatementOfEarnings(bool print) => Set("PrintOnStatementOfEarnings", print);
    public bool GetNoAutomaticIncrease() => GetBool("NoAutomaticIncrease");
    public void SetNoAutomaticIncrease(bool value) => Set("NoAutomaticIncrease", value);
    public bool IsDBT() => GetBool("Dbt");
    public void ClearIsDBT() => Set("Dbt", false);
    public int GetSalaryGroup() => GetInt("SalaryGroup");
    public void SetSalaryGroup(int group) => Set("SalaryGroup", group);
  }

  public class EEWageFactorCallback : VCallback<EEWageFactor>
  {
    public EEWageFactorCallback(IEnumerable<EEWageFactor> hits, int maxHits) : base(hits, maxHits) { }
  }
}
