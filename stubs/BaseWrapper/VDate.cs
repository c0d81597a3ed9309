// Stand-in for BaseWrapper.VDate: a calendar date (empty when unset) that really computes.
using System;
using System.Globalization;
using BaseConsts;

namespace BaseWrapper
{
  public class VDate : IDisposable
  {
    public DateTime Value;
    public bool Empty;

    public VDate() { Value = DateTime.Today; }
    public VDate(VDate other) { Value = other?.Value ?? DateTime.MinValue; Empty = other == null || other.Empty; }
    public VDate(DateTime value) { Value = value.Date; }
    public VDate(int year, int month, int day) { Value = new DateTime(year, month, day); }

    private static readonly string[] Formats = { DateFormats.Iso, DateFormats.View, "d.M.yyyy", "dd.MM.yy", "ddMMyyyy" };

    public static VDate Parse(string text)
    {
      if (string.IsNullOrWhiteSpace(text)) return new VDate { Empty = true, Value = DateTime.MinValue };
      return new VDate(DateTime.ParseExact(text.Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.None));
    }

    /// <summary>A date a user typed: text that is no date reads as no date.</summary>
    public static VDate ParseTyped(string text) => DateTime.TryParseExact(text?.Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? new VDate(d) : Parse("");

    public int GetYear() => Value.Year;
    public int GetMonth() => Value.Month;
    public bool IsEmpty() => Empty;
    public VDate GetFirstDayOfMonth() => new VDate(Value.Year, Value.Month, 1);
    public VDate GetLastDayOfMonth() => new VDate(Value.Year, Value.Month, DateTime.DaysInMonth(Value.Year, Value.Month));
    public VDate AddDays(int days) => new VDate(Value.AddDays(days));
    public VDate AddDay(int days) => AddDays(days);
    /// <summary>The server's open end of a validity.</summary>
    public static VDate MAXDATE => new VDate(9999, 12, 31);
    public bool op_GreaterThanOrEqual(VDate other) => Value >= other.Value;
    public bool op_LessThanOrEqual(VDate other) => Value <= other.Value;
    public bool op_Inequality(VDate other) => Value != other.Value;
    public bool op_GreaterThan(VDate other) => Value > other.Value;
    public bool op_LessThan(VDate other) => Value < other.Value;
    public void op_Assign(VDate other) { Value = other.Value; Empty = other.Empty; }
    public string ToIso() => Empty ? "" : Value.ToString(DateFormats.Iso, CultureInfo.InvariantCulture);
    public override string ToString() => Empty ? "" : Value.ToString(DateFormats.View, CultureInfo.InvariantCulture);
    public void Dispose() { }
  }
}
