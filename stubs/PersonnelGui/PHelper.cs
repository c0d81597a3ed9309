// Stand-in for PersonnelGui.PHelper: display helpers of the personnel GUI.
using BaseWrapper;

namespace PersonnelGui
{
  public static class PHelper
  {
    /// <summary>The month of the date, two digits.</summary>
    public static string GetViewDateD(VDate date) => date.GetMonth().ToString("00");
  }
}
