// Stand-in for PersonnelBosEEWrapper.EEWageFactorFilter: the criteria of a wage factor list
// query (company, personnel number, surname, wage factor code, withdrawal date, list display,
// extended employee filter); Matches applies every criterion set.
using System;
using BaseComponents;
using BaseWrapper;
using PersonnelGui;
using PersonnelStringLists;

namespace PersonnelBosEEWrapper
{
  public class EEWageFactorFilter : VRecord
  {
    private EmployeeExtendedFilter mExtendedFilter;

    public void SetOidPCompany(string oid) => Set("Company", oid);
    public void SetPnr(int pnr) => Set("Pnr", pnr);
    public void SetSurname(string surname) => Set("Surname", surname);
    public void SetWageFactor(string code) => Set("WageFactor", code);
    public void SetFixedDateOfWithDrawal(VDate date) => Set("FixedDateOfWithDrawal", date);
    public void SetListDisplayOfEmployeeEnum(ListDisplayOfEmployeeEnum display) => Set("ListDisplay", display);
    public void SetExtendedFilter(EmployeeExtendedFilter filter) => mExtendedFilter = filter;

    public bool Matches(EEWageFactor entry)
    {
      EmployeeShort es = entry.GetRoot().GetEmployeeShort() ?? new EmployeeShort();
      DateTime at = Get("FixedDateOfWithDrawal") == "" ? DateTime.Today : GetDate("FixedDateOfWithDrawal").Value;
      bool withdrawn = !es.GetDateOfWithDrawal().IsEmpty() && es.GetDateOfWithDrawal().Value < at;
      ListDisplayOfEmployeeEnum display = GetEnum<ListDisplayOfEmployeeEnum>("ListDisplay");
      return es.GetOidPCompany() == Get("Company")
        && (Get("Pnr") == "" || es.GetPersonnelNumber() == GetInt("Pnr"))
        && es.GetSurname().StartsWith(Get("Surname"), StringComparison.OrdinalIgnoreCase)
        && entry.GetRoot().GetWageFactorCode().StartsWith(Get("WageFactor"), StringComparison.OrdinalIgnoreCase)
        && (display == ListDisplayOfEmployeeEnum.LDoE_ALL || withdrawn == (display == ListDisplayOfEmployeeEnum.LDoE_WITHDRAWN))
        && (mExtendedFilter == null || mExtendedFilter.Matches(es));
    }
  }
}
