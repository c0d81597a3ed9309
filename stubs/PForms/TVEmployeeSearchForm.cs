// Stand-in for PForms.TVEmployeeSearchForm: the modal search of a company's employees by
// personnel number and surname (the hits start with what is given).
using System.Linq;
using BaseComponents;
using PersonnelBosEEWrapper;

namespace PForms
{
  public class TVEmployeeSearchForm : TVSearchForm<EmployeeExtended>
  {
    public TVEmployeeSearchForm() : base("Mitarbeitersuche") { }

    public void Search(string oidCompany, string pnr, string surname) =>
      ShowHits(Store.Active<EmployeeShort>().Where(e => e.GetOidPCompany() == oidCompany && e.GetPersonnelNumber().ToString().StartsWith(pnr ?? "")
        && e.GetSurname().StartsWith(surname ?? "", System.StringComparison.OrdinalIgnoreCase)).OrderBy(e => e.GetPersonnelNumber()).Select(e => e.Copy<EmployeeExtended>()),
        e => e.GetRoot().GetPersonnelNumber() + "  " + e.GetRoot().GetSurname() + ", " + e.GetRoot().GetFirstname());
  }
}
