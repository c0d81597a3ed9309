// Stand-in for the VarCom10 cell formatters: how a grid cell of a list state shows its value
// (dates, integers, fixed-point numbers, yes/no) and whether it has a detail button.
using System;
using BaseWrapper;

namespace VarCom10
{
  public class VCellFormatter
  {
    protected bool mInputRequired;
    public virtual bool HasDetail => false;
    public void SetInputRequired(bool required) => mInputRequired = required;
    public virtual string Format(object value) => Convert.ToString(value) ?? "";
  }

  public class VDetailCellFormatter : VCellFormatter
  {
    public override bool HasDetail => true;
  }

  /// <summary>An integer with a detail button; zero shows as empty.</summary>
  public class VIntDetailCellFormatter : VDetailCellFormatter
  {
    public override string Format(object value) => int.TryParse(Convert.ToString(value), out int v) && v != 0 ? v.ToString() : "";
  }

  public class VDateCellFormatter : VCellFormatter
  {
    public override string Format(object value) => value is VDate d ? d.ToString() : Convert.ToString(value) ?? "";
  }

  public class VFixedCellFormatter : VCellFormatter
  {
    private int mDecimalPlaces = 2;
    public void SetDecimalPlaces(int places) => mDecimalPlaces = places;
    public override string Format(object value) => double.TryParse(Convert.ToString(value), out double v) ? v.ToString("F" + mDecimalPlaces) : "";
  }

  public class VBoolCellFormatter : VCellFormatter
  {
    public override string Format(object value) => value is bool b ? (b ? "Ja" : "Nein") : Convert.ToString(value) ?? "";
  }
}
