// Stand-in for the GUI framework's state base: one page of a document, with the flags the
// controller asks and the previous / next state it navigates to.
using System;
using BaseWrapper;

namespace VarCom10
{
  public static class StateNavigation
  {
    public const int PREVIOUS_STATE = 0;
    public const int NEXT_STATE = 1;
  }

  public abstract class VState : IDisposable
  {
    protected VDocumentController mDocumentController;
    public VState mPreviousState;
    public VState mNextState;
    protected int mPageIndex;

    protected VState(VDocumentController controller, VState previous)
    {
      mDocumentController = controller;
      mPreviousState = previous;
      if (previous != null) previous.mNextState = this;
    }

    public void SetPageIndex(int index) => mPageIndex = index;
    public int GetPageIndex() => mPageIndex;

    public abstract string GetId();
    public virtual void Initialize() { }
    public virtual void FillData() { }
    public virtual void RetrieveData() { }
    public virtual void Reload() { }
    public virtual void Save() { }
    public virtual void PerformOnExit() { }
    public virtual void CheckValues() { }
    /// <summary>Creates the record of a workflow that reached the document, or loads an employee copy's records.</summary>
    public virtual void StartWorkflow() { }
    public virtual void Create() { }
    public virtual void Delete() { }
    public virtual void Print() { }
    public virtual void CompanySelectionChanged(int index) { }
    public virtual bool IsValid() => false;
    public virtual bool IsCreateable() => false;
    public virtual bool IsDeleteable() => false;
    public virtual bool IsSaveable() => false;
    public virtual bool IsPrintable() => false;
    public virtual bool IsReloadable() => false;
    public virtual bool IsCompanySelectable() => true;
    public virtual bool IsFirstItem() => true;
    public virtual bool IsLastItem() => true;
    public virtual void First() { }
    public virtual void Previous() { }
    public virtual void Next() { }
    public virtual void Last() { }
    public virtual TVTranslator GetTranslator() => null;

    public virtual bool IsStateEnabled(int direction) =>
      direction == StateNavigation.PREVIOUS_STATE ? mPreviousState != null : mNextState != null && IsValid();

    /// <summary>Moves the document to the previous or next state.</summary>
    public virtual void NextState(int id)
    {
      VState target = id == StateNavigation.PREVIOUS_STATE ? mPreviousState : mNextState;
      if (target != null) mDocumentController.SetState(target);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) { }
  }
}
