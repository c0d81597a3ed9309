// Stand-in for PersonnelBosEEWrapper.PartCostCenter / PartCostUnit: the shares of an employment's
// cost split, kept inside the employment as "oid:share;oid:share".
using System.Collections.Generic;
using System.Linq;
using BaseComponents;

namespace PersonnelBosEEWrapper
{
  public class PartCostCenter : VRecord
  {
    public string GetOidCostCenter() => Get("Oid");
    public void SetOidCostCenter(string oid) => Set("Oid", oid);
    public double GetShare() => GetDouble("Share");
    public void SetShare(double share) => Set("Share", share);

    public static List<T> Parse<T>(string text) where T : VRecord, new() =>
      text.Split(';').Where(p => p.Contains(':')).Select(p => { T t = new T(); t.Set("Oid", p.Split(':')[0]); t.Set("Share", p.Split(':')[1]); return t; }).ToList();
    public static string Join<T>(List<T> parts) where T : VRecord => string.Join(";", (parts ?? new List<T>()).Select(p => p.Get("Oid") + ":" + p.Get("Share")));
  }

  public class PartCostUnit : VRecord
  {
    public string GetOidCostUnit() => Get("Oid");
    public void SetOidCostUnit(string oid) => Set("Oid", oid);
    public double GetShare() => GetDouble("Share");
    public void SetShare(double share) => Set("Share", share);
  }
}
