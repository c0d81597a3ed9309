// Stand-in for the library's cell formatters: how a grid cell shows the value its state set
// (dates, fixed-point numbers with decimal places, yes/no), whether input is required, and
// whether the cell has a detail button (a search).
using System;
using System.Globalization;
using BaseWrapper;

namespace VarCom10
{
  public class VCellFormatter
  {
    /// <summary>How the users write numbers: with the German decimal comma, on any machine.</summary>
    public static readonly CultureInfo NumberCulture = CultureInfo.GetCultureInfo("de-DE");
    protected bool mInputRequired;
    public void SetInputRequired(bool required) => mInputRequired = required;
    public bool IsInputRequired() => mInputRequired;
    public virtual string Format(object value) => Convert.ToString(value);
  }

  public class VDateCellFormatter : VCellFormatter
  {
    public override string Format(object value) => value is VDate d ? d.ToString() : base.Format(value);
  }

  public class VBoolCellFormatter : VCellFormatter
  {
    public override string Format(object value) => value is bool b && b ? "ja" : "nein";
  }

  public class VFixedCellFormatter : VCellFormatter
  {
    private int mDecimalPlaces = 2;
    public void SetDecimalPlaces(int places) => mDecimalPlaces = places;
    public override string Format(object value) => value is double d ? d.ToString("F" + mDecimalPlaces, NumberCulture) : base.Format(value);
  }

  public class VDetailCellFormatter : VCellFormatter { }

  public class VIntDetailCellFormatter : VDetailCellFormatter { }
}
