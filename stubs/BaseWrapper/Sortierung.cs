// Stand-in for BaseWrapper.Sortierung: the sort order handed to the server's queries.
using System;
using System.Collections.Generic;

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
    public List<SortierungElement> GetSortierungElements() => mElements;
    public void Dispose() { }
  }
}
