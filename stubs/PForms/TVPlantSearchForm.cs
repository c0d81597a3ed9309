// Stand-in for PForms.TVPlantSearchForm: the modal list of the company's plants to pick one from.
using PersonnelCompassignmentWrapper;

namespace PForms
{
  public class TVPlantSearchForm : TVSearchForm<PPlantFoundation>
  {
    public TVPlantSearchForm() : base("Betriebe") { }
  }
}
