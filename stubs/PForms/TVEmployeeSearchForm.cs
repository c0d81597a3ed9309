// Stand-in for PForms.TVEmployeeSearchForm: the search of a company's employees by personnel
// number and surname.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseComponents;
using PersonnelBosEEWrapper;

namespace PForms
{
  public class TVEmployeeSearchForm : TVSearchForm<EmployeeShort>
  {
    public TVEmployeeSearchForm() : base("Mitarbeiter") { }

    /// <summary>The company's employees whose personnel number and surname start with the given texts.</summary>
    public List<EmployeeShort> Find(string oidCompany, string personnelNumber, string surname) =>
      Store.Active<EmployeeShort>().Where(e => e.GetOidPCompany() == oidCompany && e.GetPersonnelNumber().ToString().StartsWith(personnelNumber)
        && e.GetSurname().StartsWith(surname, StringComparison.CurrentCultureIgnoreCase)).OrderBy(e => e.GetPersonnelNumber()).ToList();

    /// <summary>The chosen employee with his extended data (his root is the employee).</summary>
    public new EmployeeExtended GetSelected() => base.GetSelected()?.Copy<EmployeeExtended>();

    public DialogResult Execute(List<EmployeeShort> hits, bool mustShow = true) => ShowHits(hits, e => e.GetPersonnelNumber() + "  " + e.GetSurname() + ", " + e.GetFirstname(), mustShow);

    /// <summary>Shows the hits (every employee of the company when there are none); a single hit is taken without the dialog unless it must show.</summary>
    public DialogResult Execute(string oidCompany, List<EmployeeShort> hits, bool mustShow) => hits.Count > 0 ? Execute(hits, mustShow) : Execute(Find(oidCompany, "", ""));
  }
}
