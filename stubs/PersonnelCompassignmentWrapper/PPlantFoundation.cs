// Stand-in for PersonnelCompassignmentWrapper.PPlantFoundation (a plant (Betriebsstaette) of a
// company, with its key and description) and PlantPlace (a place of employment with its address);
// root and history are the same version.
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
  public class PPlantFoundation : VRecord
  {
    public PPlantFoundation() { }
    public PPlantFoundation(PPlantFoundation other) : base(other) { }

    public static PPlantFoundation GetObjectFromObjectId(string oid, VDate effective, VDate valid) => Store.GetObjectFromObjectId<PPlantFoundation>(oid, effective, valid);
    public PPlantFoundation GetPlant() => this;
    public string GetOidPCompany() => Get("Company");
    public string GetPlantKey() => Get("PlantKey");
    public static PPlantFoundation GetObjectFromKey(string oidCompany, string key, VDate effective, VDate valid) =>
      Store.GetObjectFromKey<PPlantFoundation>(p => p.GetOidPCompany() == oidCompany && p.GetPlantKey() == key, "Betrieb", key, effective, valid);
    public string GetLongDescription() => Get("LongDescription");

    /// <summary>The plants of the company in force today, by key.</summary>
    public static List<PPlantFoundation> GetActivePlants(string oidCompany) =>
      Store.Active<PPlantFoundation>().Where(p => p.GetOidPCompany() == oidCompany).OrderBy(p => p.GetPlantKey()).ToList();
  }

  public class PlantPlace : VRecord
  {
    public PlantPlace() { }
    public PlantPlace(PlantPlace other) : base(other) { }

    public static PlantPlace GetObjectFromObjectId(string oid, VDate effective, VDate valid) => Store.GetObjectFromObjectId<PlantPlace>(oid, effective, valid);
    public PlantPlace GetRoot() => this;
    public PlantPlace GetHistory() => this;
    public PlantPlace GetAddress() => this;
    public string GetStandardCompanyNumber() => Get("StandardCompanyNumber");
    public static PlantPlace GetObjectFromKey(string key, VDate effective, VDate valid) =>
      Store.GetObjectFromKey<PlantPlace>(p => p.GetStandardCompanyNumber() == key, "Beschäftigungsort", key, effective, valid);
    public string GetStreet() => Get("Street");
    public string GetCity() => Get("City");
  }
}
