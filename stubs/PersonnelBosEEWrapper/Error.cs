// Stand-in for PersonnelBosEEWrapper.Error (an error the server reports on a business object:
// field and text) and PartEmployeeGroup (a group of an employee's parts).
using BaseComponents;

namespace PersonnelBosEEWrapper
{
  public class Error : VRecord
  {
    public Error() { }
    public Error(string field, string text) { Set("Field", field); Set("Text", text); }

    public string GetField() => Get("Field");
    public string GetText() => Get("Text");
  }

  /// <summary>A group of an employee's parts (held by the employment's detail).</summary>
  public class PartEmployeeGroup : VRecord { }
}
