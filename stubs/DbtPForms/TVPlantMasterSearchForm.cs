// Stand-in for DbtPForms.TVPlantMasterSearchForm: the modal list of the DBT plant master data.
using PersonnelCompassignmentWrapper;
using PForms;

namespace DbtPForms
{
  public class TVPlantMasterSearchForm : TVSearchForm<PPlantFoundation>
  {
    public TVPlantMasterSearchForm() : base("Betriebsstammdaten") { }
  }
}
