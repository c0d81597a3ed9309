// Stand-in for the application server's callback: hands the hits of a query one at a time; a
// hit past the maximum number of hits throws VException (the list is incomplete).
using System.Collections.Generic;
using BaseWrapper;

namespace BaseComponents
{
  public class Callback<T> : System.IDisposable where T : class
  {
    private readonly Queue<T> mHits;
    private readonly int mMaxHits;
    private int mRead;

    public Callback(IEnumerable<T> hits, int maxHits)
    {
      mHits = new Queue<T>(hits);
      mMaxHits = maxHits;
    }

    /// <summary>The next hit, null when there is none left.</summary>
    public T PopFront()
    {
      if (mHits.Count == 0) return null;
      if (mRead++ == mMaxHits) throw new VException("Server", "Es gibt mehr als " + mMaxHits + " Treffer; nur die ersten " + mMaxHits + " werden angezeigt.", 2);
      return mHits.Dequeue();
    }

    public void Dispose() { }
  }
}
