// Stand-in for the wrappers' NetHelpers: releases a list of wrapper objects.
using System;
using System.Collections.Generic;

namespace BaseWrapper
{
  public static class NetHelpers
  {
    public static void delVec<T>(ref List<T> list)
    {
      if (list != null) foreach (T item in list) (item as IDisposable)?.Dispose();
      list = null;
    }
  }
}
