// Stand-in for PersonnelGui.VPWfCBListState: a personnel list state (inside a document that may
// run a workflow) whose rows come from a server callback: read with PopFront until it is empty,
// then Finished; an error of the reading reaches the callback listener once the list is finished.
using System;
using System.Collections.Generic;
using BaseComponents;
using BaseWrapper;
using VarCom10;

namespace PersonnelGui
{
  /// <summary>A business object whose detail cells (searches) it takes over itself.</summary>
  public interface IPDetailBo
  {
    /// <summary>Searches the object of the column and takes it; false when nothing was taken.</summary>
    bool SearchDetail(int column, string text, string oidCompany);
  }

  public abstract class VPWfCBListState<T, C, F> : VPListState<T> where T : VRecord, new() where C : Callback<T>
  {
    private readonly TVCallbackListener mCallbackListener;

    protected VPWfCBListState(VDocumentController controller, VStateGrid grid, TVCallbackListener listener, VState previous) : base(controller, grid, previous)
    {
      mCallbackListener = listener;
    }

    public abstract C GetCallback();
    public virtual T PopFront(C callback) => callback.PopFront();
    public virtual void SetGridFormat() { }
    public virtual void SetmPos() { }
    public virtual void LoadPnr(int pnr) { }
    public virtual void CreateFromWorkflow() { }
    protected virtual List<T> GetEmployeeCopyData(string oidEmployee, DateTime validFrom) => new List<T>();
    protected virtual string GetFurtherDataQuestion() => "";

    public override void Reload()
    {
      ClearBos();
      VException error = null;
      using (C callback = GetCallback())
      {
        try
        {
          for (T bo = PopFront(callback); bo != null; bo = PopFront(callback)) mBos.Add(bo);
        }
        catch (InternalException) { }
        catch (VException e) { error = e; }
      }
      Finished();
      if (error != null) mCallbackListener?.RaiseException(error);
    }

    /// <summary>Shows the rows read and selects the one SetmPos finds (else the first).</summary>
    public virtual void Finished()
    {
      FillAndSelect();
      SetmPos();
      if (IsValid()) mGrid.SelectRow(mPos);
      SetGridFormat();
      mChanged = false;
      mDocumentController.UpdateActions();
    }

    /// <summary>
    /// Checks, takes over and stores the selected row; the list is read again with the stored row
    /// selected (added at the end when the query does not find it, e.g. valid only later).
    /// </summary>
    public override void Save()
    {
      CheckValues();
      RetrieveData();
      T saved = GetSelected();
      Store.Save(saved);
      Reload();
      if (mBos.FindIndex(b => b.ObjectID == saved.ObjectID) < 0)
      {
        mBos.Add(saved);
        FillAndSelect();
      }
      mGrid.SelectRow(mBos.FindIndex(b => b.ObjectID == saved.ObjectID));
    }

    /// <summary>Deletes the selected row (from the store when it was stored).</summary>
    public override void Delete()
    {
      if (!GetSelected().IsNew()) Store.Delete(GetSelected());
      mBos.RemoveAt(mPos);
      FillAndSelect();
      mChanged = false;
    }

    /// <summary>The detail button of a cell: the row's business object searches the column's object.</summary>
    public override void GridDetailInvoked(int col, int row, ref string s, bool mustShow)
    {
      if (!(GetPos(row) is IPDetailBo bo) || !bo.SearchDetail(col, s, mDocumentController.GetCurrentCompany().ObjectID)) return;
      mPos = row;
      FillData();
      mChanged = true;
      mDocumentController.UpdateActions();
    }
  }
}
