// Stand-in for PersonnelGlobalWrapper.Occupation, OccupationGroup and State: the global catalogues
// of occupations (male and female descriptions) and federal states; root and history are one version.
using BaseComponents;
using BaseWrapper;

namespace PersonnelGlobalWrapper
{
  public class Occupation : VRecord
  {
    public Occupation() { }
    public Occupation(Occupation other) : base(other) { }

    public static Occupation GetObjectFromObjectId(string oid, VDate effective, VDate valid) => Store.GetObjectFromObjectId<Occupation>(oid, effective, valid);
    public Occupation GetRoot() => this;
    public Occupation GetHistory() => this;
    public string GetAKey() => Get("AKey");
    public static Occupation GetObjectFromKey(string key, VDate effective, VDate valid) =>
      Store.GetObjectFromKey<Occupation>(o => o.GetAKey() == key, "Tätigkeit", key, effective, valid);
    public string GetMLongDescription() => Get("MLongDescription");
    public string GetFLongDescription() => Get("FLongDescription");
  }

  public class OccupationGroup : VRecord
  {
    public OccupationGroup() { }
    public OccupationGroup(OccupationGroup other) : base(other) { }

    public static OccupationGroup GetObjectFromObjectId(string oid, VDate effective, VDate valid) => Store.GetObjectFromObjectId<OccupationGroup>(oid, effective, valid);
    public OccupationGroup GetRoot() => this;
    public OccupationGroup GetHistory() => this;
    public string GetAKey() => Get("AKey");
    public static OccupationGroup GetObjectFromKey(string key, VDate effective, VDate valid) =>
      Store.GetObjectFromKey<OccupationGroup>(o => o.GetAKey() == key, "Tätigkeitsgruppe", key, effective, valid);
    public string GetMLongDescription() => Get("MLongDescription");
    public string GetFLongDescription() => Get("FLongDescription");
  }

  public class State : VRecord
  {
    public State() { }
    public State(State other) : base(other) { }

    public static State GetObjectFromObjectId(string oid, VDate effective, VDate valid) => Store.GetObjectFromObjectId<State>(oid, effective, valid);
    public State GetHistory() => this;
    public string GetStateTag() => Get("StateTag");
    public static State GetObjectFromKey(string key, VDate effective, VDate valid) =>
      Store.GetObjectFromKey<State>(s => s.GetStateTag() == key, "Bundesland", key, effective, valid);
    public string GetLongDescription() => Get("LongDescription");
  }
}
