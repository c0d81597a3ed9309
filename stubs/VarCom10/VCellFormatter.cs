// Stand-in for the library's cell formatters: how a grid cell shows the value its state set.
using System;
using BaseWrapper;

namespace VarCom10
{
  public class VCellFormatter
  {
    protected bool mInputRequired;
    public void SetInputRequired(bool required) => mInputRequired = required;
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
}
