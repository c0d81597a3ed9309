// Stand-in for PersonnelBosEEWrapper.EEWageFactorFilter: the criteria of a wage factor list
// query: the employee's (see EmployeeListFilter) and the wage factor code.
using System;

namespace PersonnelBosEEWrapper
{
  public class EEWageFactorFilter : EmployeeListFilter
  {
    public void SetWageFactor(string code) => Set("WageFactor", code);

    public bool Matches(EEWageFactor entry)
    {
      EmployeeShort es = entry.GetRoot().GetEmployeeShort();
      return Matches(es, es?.GetOidPCompany()) && entry.GetRoot().GetWageFactorCode().StartsWith(Get("WageFactor"), StringComparison.OrdinalIgnoreCase);
    }
  }
}
