// Stand-in for the base wrappers' .NET helpers: releasing a list of wrappers and disposing an
// object that may be disposable.
using System;
using System.Collections.Generic;

namespace BaseWrapper
{
  public static class NetHelpers
  {
    /// <summary>Disposes every element of the list and sets the list to null.</summary>
    public static void delVec<T>(ref List<T> list)
    {
      if (list != null) foreach (T item in list) (item as IDisposable)?.Dispose();
      list = null;
    }

    public static void SafeCastAndDispose(this object obj) => (obj as IDisposable)?.Dispose();
  }
}
