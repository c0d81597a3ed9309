// Stand-in for PForms.TVPlantSearchForm: the search of a company's plants by key.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PersonnelCompassignmentWrapper;

namespace PForms
{
  public class TVPlantSearchForm : TVSearchForm<PPlantFoundation>
  {
    public TVPlantSearchForm() : base("Betriebsstätten") { }

    /// <summary>The company's plants whose key starts with the given text.</summary>
    public List<PPlantFoundation> Find(string oidCompany, string plantKey) =>
      PPlantFoundation.GetActivePlants(oidCompany).Where(p => p.GetPlantKey().StartsWith(plantKey)).ToList();

    public DialogResult Execute(List<PPlantFoundation> hits) => ShowHits(hits, p => p.GetPlantKey() + "  " + p.GetLongDescription());
  }
}
