// Stand-in for PersonnelGui.VPWfCBListState: a list state inside a workflow document that loads its
// business objects from a server callback (PopFront until it is empty, then Finished); a stop ends
// the load early.
using System.Collections.Generic;
using System.Windows.Forms;
using VarCom10;

namespace PersonnelGui
{
  /// <summary>The server's callback: hands out the hits one by one.</summary>
  public class VCallback<T> where T : class
  {
    private readonly Queue<T> mHits;
    public VCallback(IEnumerable<T> hits) { mHits = new Queue<T>(hits); }
    public T PopFront() => mHits.Count > 0 ? mHits.Dequeue() : null;
  }

  public abstract class VPWfCBListState<T, CB, F> : VListState<T, F> where T : class where CB : VCallback<T>
  {
    protected bool mLoading;
    private bool mStop;

    protected VPWfCBListState(VDocumentController controller, VStateGrid grid, VState previous) : base(controller, grid, previous) { }

    public abstract CB GetCallback();
    public virtual T PopFront(CB callback) => callback.PopFront();
    public virtual void SetGridFormat() { }
    public virtual void UpdateActions() { }
    public bool IsLoading() => mLoading;
    public override bool IsReloadable() => !mLoading;

    /// <summary>Fills the list from a new callback; the user's events are served between hits.</summary>
    public override void Reload()
    {
      ClearBos();
      mLoading = true;
      mStop = false;
      mDocumentController.UpdateActions();
      CB callback = GetCallback();
      for (T bo = PopFront(callback); bo != null && !mStop; bo = PopFront(callback))
      {
        mBos.Add(bo);
        mGrid.RowsCount = mBos.Count;
        mPos = mBos.Count - 1;
        FillData();
        Application.DoEvents();
      }
      Finished();
    }

    public void StopCallback() => mStop = true;

    public virtual void Finished()
    {
      mLoading = false;
      mPos = -1;
      FillAndSelect();
      SetGridFormat();
      UpdateActions();
      mDocumentController.UpdateActions();
    }
  }
}
