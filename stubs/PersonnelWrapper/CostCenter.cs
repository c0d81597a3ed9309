// Stand-in for PersonnelWrapper.CostCenter, PCostUnit and PersonInCharge (with its filter): the
// company's cost centers, cost units and persons in charge; root and history are the same version.
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;

namespace PersonnelWrapper
{
  public class CostCenter : VRecord
  {
    public CostCenter() { }
    public CostCenter(CostCenter other) : base(other) { }

    public static CostCenter GetObjectFromObjectId(string oid, VDate effective, VDate valid) => Store.GetObjectFromObjectId<CostCenter>(oid, effective, valid);
    public CostCenter GetRoot() => this;
    public CostCenter GetHistory() => this;
    public string GetCostCenter() => Get("CostCenter");
    public static CostCenter GetObjectFromKey(string key, VDate effective, VDate valid) =>
      Store.GetObjectFromKey<CostCenter>(c => c.GetCostCenter() == key, "Kostenstelle", key, effective, valid);
    public string GetLongDescription() => Get("LongDescription");
  }

  public class PCostUnit : VRecord
  {
    public PCostUnit() { }
    public PCostUnit(PCostUnit other) : base(other) { }

    public static PCostUnit GetObjectFromObjectId(string oid, VDate effective, VDate valid) => Store.GetObjectFromObjectId<PCostUnit>(oid, effective, valid);
    public PCostUnit GetRoot() => this;
    public PCostUnit GetHistory() => this;
    public string GetPCostUnit() => Get("PCostUnit");
    public static PCostUnit GetObjectFromKey(string key, VDate effective, VDate valid) =>
      Store.GetObjectFromKey<PCostUnit>(c => c.GetPCostUnit() == key, "Kostenträger", key, effective, valid);
    public string GetLongDescription() => Get("LongDescription");
  }

  public class PersonInCharge : VRecord
  {
    public PersonInCharge() { }
    public PersonInCharge(PersonInCharge other) : base(other) { }

    public static PersonInCharge GetObjectFromObjectId(string oid, VDate effective, VDate valid) => Store.GetObjectFromObjectId<PersonInCharge>(oid, effective, valid);
    public PersonInCharge GetRoot() => this;
    public PersonInCharge GetHistory() => this;
    public string GetPersonInCharge() => Get("PersonInCharge");
    public static PersonInCharge GetObjectFromKey(string key, VDate effective, VDate valid) =>
      Store.GetObjectFromKey<PersonInCharge>(p => p.GetPersonInCharge() == key, "Sachbearbeiter", key, effective, valid);
    public string GetLongDescription() => Get("LongDescription");

    /// <summary>The persons in charge in force at both dates that a filter of the list matches.</summary>
    public static List<PersonInCharge> GetPersonInCharges(List<PersonInChargeFilter> filters, Sortierung sortierung, VDate effective, VDate valid) =>
      Store.Active<PersonInCharge>(effective, valid).Where(p => filters.Any(f => f.GetOidPCompany() == p.Get("Company"))).OrderBy(p => p.GetPersonInCharge()).ToList();
  }

  public class PersonInChargeFilter
  {
    private string mOidPCompany = "";
    public void SetOidPCompany(string oid) => mOidPCompany = oid;
    public string GetOidPCompany() => mOidPCompany;
  }
}
