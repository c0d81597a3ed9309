// Stand-in for the VarCom10 cell formatters: how a grid cell shows its value (dates, fixed-point
// numbers with decimal places, check boxes), whether input is required, and whether the cell has
// a detail button (a search).
using System;
using BaseWrapper;

namespace VarCom10
{
  public class VCellFormatter
  {
    protected bool mInputRequired;

    public void SetInputRequired(bool required) => mInputRequired = required;
    public bool IsInputRequired() => mInputRequired;
    public virtual object Format(object value) => value;
  }

  public class VDateCellFormatter : VCellFormatter
  {
    public override object Format(object value) => value is VDate d ? d.ToString() : value;
  }

  public class VFixedCellFormatter : VCellFormatter
  {
    private int mDecimalPlaces = 2;

    public void SetDecimalPlaces(int places) => mDecimalPlaces = places;
    public override object Format(object value) => value is double d ? d.ToString("F" + mDecimalPlaces) : value;
  }

  public class VBoolCellFormatter : VCellFormatter { }

  public class VDetailCellFormatter : VCellFormatter { }

  public class VIntDetailCellFormatter : VDetailCellFormatter { }
}
