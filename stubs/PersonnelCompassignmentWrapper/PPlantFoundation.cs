// Stand-in for PersonnelCompassignmentWrapper.PPlantFoundation: a plant (Betriebsstaette) of a
// company, with its key and description.
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
  public class PPlantFoundation : VRecord
  {
    public string GetOidPCompany() => Get("Company");
    public string GetPlantKey() => Get("PlantKey");
    public string GetLongDescription() => Get("LongDescription");

    /// <summary>The plants of the company in force today, by key.</summary>
    public static List<PPlantFoundation> GetActivePlants(string oidCompany) =>
      Store.Active<PPlantFoundation>().Where(p => p.GetOidPCompany() == oidCompany).OrderBy(p => p.GetPlantKey()).ToList();
  }
}
