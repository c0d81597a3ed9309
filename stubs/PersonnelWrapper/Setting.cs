// Stand-in for PersonnelWrapper.Setting: a stored user setting (application, group, section,
// ident, value).
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;

namespace PersonnelWrapper
{
  public class Setting : VRecord
  {
    public string GetSection() => Get("Section");
    public string GetValue() => Get("Value");
    public void SetSection(string section) => Set("Section", section);
    public void SetIdent(string ident) => Set("Ident", ident);
    public void SetValue(VString value) => Set("Value", value);

    public static List<Setting> GetSettings(string application, string group) =>
      Store.All<Setting>().Where(s => s.Get("Application") == application && s.Get("Group") == group).ToList();

    /// <summary>Replaces the group's settings with the given ones.</summary>
    public static void Save(List<Setting> settings, string application, string group)
    {
      foreach (Setting old in GetSettings(application, group)) Store.Delete(old);
      foreach (Setting s in settings)
      {
        s.Set("Application", application);
        s.Set("Group", group);
        Store.Save(s);
      }
    }
  }
}
