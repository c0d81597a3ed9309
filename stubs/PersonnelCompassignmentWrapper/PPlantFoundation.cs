// Stand-in for PersonnelCompassignmentWrapper.PPlantFoundation (a plant of the company) and
// PlantPlace (a place of employment with its address); root and history are the same version.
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
    public string GetPlantKey() => Get("PlantKey");
    public string GetLongDescription() => Get("LongDescription");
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
    public string GetStreet() => Get("Street");
    public string GetCity() => Get("City");
  }
}
