// Stand-in for PForms.TVEmployeeSearchForm: the modal list of employees to pick one from.
using PersonnelBosEEWrapper;

namespace PForms
{
  public class TVEmployeeSearchForm : TVSearchForm<EmployeeShort>
  {
    public TVEmployeeSearchForm() : base("Mitarbeiter") { }
  }
}
