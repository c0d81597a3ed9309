// Stand-in for OevWrapper.OevInformationsEmployeeFilter: the criteria of the public-service
// information list (company, personnel number, surname, withdrawal date, present, all or
// withdrawn employees, extended employee filter); Matches applies every criterion set.
using System;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelGui;
using PersonnelStringLists;

namespace OevWrapper
{
  public class OevInformationsEmployeeFilter
  {
    private string mOidPCompany = "";
    private int? mPnr;
    private string mSurname = "";
    private VDate mFixedDateOfWithDrawal = VDate.Parse("");
    private EmployeeExtendedFilter mExtendedFilter;
    private ListDisplayOfEmployeeEnum mListDisplay;

    public void SetOidPCompany(string oid) => mOidPCompany = oid;
    public void SetPnr(int pnr) => mPnr = pnr;
    public void ClearPnr() => mPnr = null;
    public void SetSurnameEmployee(string surname) => mSurname = surname ?? "";
    public void SetFixedDateOfWithDrawal(VDate date) => mFixedDateOfWithDrawal = date;
    public void SetExtendedFilter(EmployeeExtendedFilter filter) => mExtendedFilter = filter;
    public void SetListDisplayOfEmployeeEnum(ListDisplayOfEmployeeEnum display) => mListDisplay = display;

    /// <summary>The record's company and employee meet every criterion; withdrawn means withdrawn before today.</summary>
    public bool Matches(OevInformationsEmployeeWrapper record)
    {
      EmployeeShort e = record.GetRoot();
      VDate withdrawal = e.GetDateOfWithDrawal();
      return record.Get("Company") == mOidPCompany && (mPnr == null || e.GetPersonnelNumber() == mPnr)
        && e.GetSurname().StartsWith(mSurname, StringComparison.OrdinalIgnoreCase)
        && (mFixedDateOfWithDrawal.IsEmpty() || (!withdrawal.IsEmpty() && withdrawal.op_Equality(mFixedDateOfWithDrawal)))
        && (mListDisplay == ListDisplayOfEmployeeEnum.LDoE_ALL || (mListDisplay == ListDisplayOfEmployeeEnum.LDoE_WITHDRAWN) == (!withdrawal.IsEmpty() && withdrawal.Value < DateTime.Today))
        && (mExtendedFilter == null || mExtendedFilter.Matches(e));
    }
  }
}
