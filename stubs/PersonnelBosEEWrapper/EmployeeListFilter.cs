// Stand-in for the employee criteria that the personnel list filters share: company, personnel
// number, surname, key date of withdrawal, present / all / withdrawn employees, extended filter.
using System;
using BaseComponents;
using PersonnelGui;
using PersonnelStringLists;

namespace PersonnelBosEEWrapper
{
  public class EmployeeListFilter : VRecord
  {
    private EmployeeExtendedFilter mExtendedFilter;

    public void SetOidPCompany(string oid) => Set("Company", oid);
    public void SetPnr(int pnr) => Set("Pnr", pnr);
    public void SetSurname(string surname) => Set("Surname", surname);
    public void SetFixedDateOfWithDrawal(BaseWrapper.VDate date) => Set("FixedDateOfWithDrawal", date);
    public void SetListDisplayOfEmployeeEnum(ListDisplayOfEmployeeEnum display) => Set("ListDisplay", display);
    public void SetExtendedFilter(EmployeeExtendedFilter filter) => mExtendedFilter = filter;

    /// <summary>The employee of the company meets every criterion; withdrawn means withdrawn before the key date (today when it is empty).</summary>
    public bool Matches(EmployeeShort employee, string oidCompany)
    {
      EmployeeShort es = employee ?? new EmployeeShort();
      DateTime at = Get("FixedDateOfWithDrawal") == "" ? DateTime.Today : GetDate("FixedDateOfWithDrawal").Value;
      bool withdrawn = !es.GetDateOfWithDrawal().IsEmpty() && es.GetDateOfWithDrawal().Value < at;
      ListDisplayOfEmployeeEnum display = GetEnum<ListDisplayOfEmployeeEnum>("ListDisplay");
      return oidCompany == Get("Company") && (Get("Pnr") == "" || es.GetPersonnelNumber() == GetInt("Pnr"))
        && es.GetSurname().StartsWith(Get("Surname"), StringComparison.OrdinalIgnoreCase)
        && (display == ListDisplayOfEmployeeEnum.LDoE_ALL || withdrawn == (display == ListDisplayOfEmployeeEnum.LDoE_WITHDRAWN))
        && (mExtendedFilter == null || mExtendedFilter.Matches(es));
    }
  }
}
