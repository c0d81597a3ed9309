// Stand-in for BaseWrapper.Sortierung: the sort order of a query, a list of fields (an empty
// list keeps the query's own order).
using System;
using System.Collections.Generic;
using System.Linq;

namespace BaseWrapper
{
  public class SortierungElement
  {
    public string Field;
    public bool Descending;
  }

  public class Sortierung : IDisposable
  {
    private List<SortierungElement> mElements = new List<SortierungElement>();

    public Sortierung() { }
    public Sortierung(Sortierung other) { mElements = new List<SortierungElement>(other.mElements); }

    public void SetSortierungElements(List<SortierungElement> elements) => mElements = elements ?? new List<SortierungElement>();

    /// <summary>Sorts by the elements' fields, read with the given accessor, after the query's own order.</summary>
    public List<T> Sort<T>(IEnumerable<T> items, Func<T, string, string> field)
    {
      List<T> rv = items.ToList();
      foreach (SortierungElement e in Enumerable.Reverse(mElements))
        rv = (e.Descending ? rv.OrderByDescending(i => field(i, e.Field)) : rv.OrderBy(i => field(i, e.Field))).ToList();
      return rv;
    }

    public void Dispose() { }
  }
}
