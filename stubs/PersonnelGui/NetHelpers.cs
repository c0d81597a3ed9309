// Stand-in for the library's NetHelpers.delVec: releases a list of wrappers and drops it.
using System;
using System.Collections.Generic;

namespace PersonnelGui
{
  public static class NetHelpers
  {
    public static void delVec<T>(ref List<T> list)
    {
      if (list != null) foreach (T item in list) (item as IDisposable)?.Dispose();
      list = null;
    }

    /// <summary>Disposes the object when it is disposable (null is left alone).</summary>
    public static void SafeCastAndDispose(this object obj) => (obj as IDisposable)?.Dispose();
  }
}
