// Stand-in for OevWrapper.OevInformationsEmployeeFilter: the criteria of the public-service
// information list: the record's company and its employee's criteria (see EmployeeListFilter).
using PersonnelBosEEWrapper;

namespace OevWrapper
{
  public class OevInformationsEmployeeFilter : EmployeeListFilter
  {
    public void ClearPnr() => F.Remove("Pnr");
    public void SetSurnameEmployee(string surname) => SetSurname(surname);
    public bool Matches(OevInformationsEmployeeWrapper record) => Matches(record.GetRoot(), record.Get("Company"));
  }
}
