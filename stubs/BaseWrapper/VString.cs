// Stand-in for BaseWrapper.VString: a mutable string value.
using System;

namespace BaseWrapper
{
  public class VString : IDisposable
  {
    public string Value = "";

    public VString() { }
    public VString(string value) { Value = value ?? ""; }

    public void op_Assign(VString other) { Value = other.Value; }
    public int size() => Value.Length;
    public override string ToString() => Value;
    public void Dispose() { }
  }
}
