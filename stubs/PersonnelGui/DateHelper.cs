// Stand-in for PersonnelGui.DateHelper: dates as the personnel GUI shows them.
using BaseWrapper;

namespace PersonnelGui
{
  public static class DateHelper
  {
    /// <summary>The date as dd.MM.yyyy, empty for an empty date.</summary>
    public static string GetViewDate(VDate date) => date == null ? "" : date.ToString();
  }
}
