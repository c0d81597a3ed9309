// Stand-ins for the PForms search forms of the employment's assignments: modal lists of the
// designations, cost centers, cost units, persons in charge, occupations, occupation groups, states,
// postal codes and plant places to pick one from.
using PersonnelCompassignmentWrapper;
using PersonnelGlobalWrapper;
using PersonnelWrapper;

namespace PForms
{
  public class TVDesignationsSearchForm : TVSearchForm<Designation> { public TVDesignationsSearchForm() : base("Bezeichnungen") { } }
  public class TVCostCenterSearchForm : TVSearchForm<CostCenter> { public TVCostCenterSearchForm() : base("Kostenstellen") { } }
  public class TVCostUnitSearchForm : TVSearchForm<PCostUnit> { public TVCostUnitSearchForm() : base("Kostenträger") { } }
  public class TVPersonInChargeSearchForm : TVSearchForm<PersonInCharge> { public TVPersonInChargeSearchForm() : base("Sachbearbeiter") { } }
  public class TVOccupationSearchForm : TVSearchForm<Occupation> { public TVOccupationSearchForm() : base("Tätigkeiten") { } }
  public class TVOccupationGroupSearchForm : TVSearchForm<OccupationGroup> { public TVOccupationGroupSearchForm() : base("Tätigkeitsgruppen") { } }
  public class TVStateSearchForm : TVSearchForm<State> { public TVStateSearchForm() : base("Bundesländer") { } }
  public class TVPostalCodeSearchForm : TVSearchForm<string> { public TVPostalCodeSearchForm() : base("Postleitzahlen") { } }
  public class TVPlantPlaceSearchForm : TVSearchForm<PlantPlace> { public TVPlantPlaceSearchForm() : base("Beschäftigungsorte") { } }
}
