// Stand-in for VarCom10.VWaitCursor: shows the wait cursor while it lives.
using System;
using System.Windows.Forms;

namespace VarCom10
{
  public sealed class VWaitCursor : IDisposable
  {
    private readonly Cursor mOld = Cursor.Current;
    public VWaitCursor() { Cursor.Current = Cursors.WaitCursor; }
    public void Dispose() => Cursor.Current = mOld;
  }
}
