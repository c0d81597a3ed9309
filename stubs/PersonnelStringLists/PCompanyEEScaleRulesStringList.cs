// Stand-in for PersonnelStringLists.PCompanyEEScaleRulesStringList: the scale rules (designations)
// of the company in force at the dates, optionally after an empty first entry.
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;
using PersonnelWrapper;
using VarCom10;

namespace PersonnelStringLists
{
  public class PCompanyEEScaleRulesStringList : TTntStringList
  {
    private readonly List<Designation> mObjects;

    public PCompanyEEScaleRulesStringList(string oidEmployee, string oidPCompany, VDate effective, VDate valid, bool withEmpty)
    {
      mObjects = Store.Active<Designation>(effective, valid).Where(d => d.Get("Company") == oidPCompany && d.GetEnum<TypeOfDesignationEnum>("TypeOfDesignation") == TypeOfDesignationEnum.TOD_SCALERULE).OrderBy(d => d.GetDesignation()).ToList();
      if (withEmpty) mObjects.Insert(0, null);
      Strings.AddRange(mObjects.Select(d => d == null ? "" : d.GetDesignation() + " " + d.GetLongDescription()));
    }

    public int GetIndexByOid(string oid)
    {
      int index = mObjects.FindIndex(d => d != null && d.ObjectID == oid);
      return index >= 0 ? index : throw new VException("VObjectStringList", "VObjectStringList::GetIndexByOid(): Object not available", 1);
    }

    public Designation GetObject(ref int index) => mObjects[index];
  }
}
