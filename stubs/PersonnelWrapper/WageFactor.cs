// Stand-in for PersonnelWrapper.WageFactor: a wage factor of the payroll (root: code; time
// portion: description, tag, decimal places, print flag) and its tag.
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;

namespace PersonnelWrapper
{
  public enum TagEnum { TAG_AMOUNT, TAG_QUANTITY, TAG_RATE, TAG_PERCENT }

  public class WageFactor : VRecord
  {
    public WageFactorRoot GetWageFactorRoot() => Copy<WageFactorRoot>();
    public WageFactorTP GetWageFactorTP() => Copy<WageFactorTP>();

    /// <summary>The version in force at both dates; an empty date means today.</summary>
    public static WageFactor GetObjectFromObjectId(string oid, VDate effective, VDate valid) =>
      Store.GetObjectFromObjectId<WageFactor>(oid, effective.IsEmpty() ? new VDate() : effective, valid.IsEmpty() ? new VDate() : valid);
    public static List<WageFactor> GetActiveWageFactors() => Store.Active<WageFactor>().OrderBy(w => w.Get("Code")).ToList();
  }

  public class WageFactorRoot : VRecord
  {
    public string GetWageFactor() => Get("Code");
  }

  public class WageFactorTP : VRecord
  {
    public string GetLongDescription() => Get("LongDescription");
    public TagEnum GetTag() => GetEnum<TagEnum>("Tag");
    public int GetNumberDecimalPlaces() => GetInt("NumberDecimalPlaces");
    public bool GetPrintOnStatementOfEarnings() => GetBool("PrintOnStatementOfEarnings");
  }
}
