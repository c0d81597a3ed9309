// Stand-in for VarCom10.TTntStringList: a list of display strings; VEnumStringList maps an
// enum's values to their strings.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VarCom10
{
  public class TTntStringList : IDisposable
  {
    public List<string> Strings = new List<string>();

    public TTntStringList(params string[] strings) { Strings.AddRange(strings); }

    public void Dispose() { }
  }

  public class VEnumStringList<E> : TTntStringList where E : struct
  {
    protected readonly E[] mValues;

    /// <summary>The strings in the order of the enum's values (names sharing a value count once).</summary>
    public VEnumStringList(params string[] strings) : base(strings) { mValues = ((E[])Enum.GetValues(typeof(E))).Distinct().ToArray(); }

    public E GetEnum(int index) => index >= 0 ? mValues[index] : default;
    public E GetEnum(string text) => mValues[Strings.IndexOf(text)];
    public int GetIndex(E value) => Array.IndexOf(mValues, value);
    public string GetString(E value) => GetIndex(value) >= 0 ? Strings[GetIndex(value)] : "";
  }
}
