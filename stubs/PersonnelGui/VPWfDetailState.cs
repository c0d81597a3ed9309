// Stand-in for PersonnelGui.VPWfDetailState: the detail page of one business object inside a
// document that may run in a workflow; it holds the object, notes edits and saves it.
using BaseComponents;
using VarCom10;

namespace PersonnelGui
{
  public abstract class VPWfDetailState<T, F> : VState, IPWfState where T : VRecord, new()
  {
    protected T mBo;
    protected bool mChanged;

    protected VPWfDetailState(VDocumentController controller, VState previous) : base(controller, previous) { }

    public void SetBo(T bo) => mBo = bo;
    public bool IsCurrentState() => mDocumentController.GetState() == this;
    public override bool IsValid() => mBo != null;
    public override bool IsSaveable() => IsCurrentState() && IsValid() && mChanged;
    public override bool IsCompanySelectable() => false;

    /// <summary>Shows the object; an employee copy's object takes the copied assignments and counts as changed.</summary>
    public override void Initialize()
    {
      bool copy = mDocumentController is VPWfDocumentController wf && wf.IsEmployeeCopy && !wf.IsWorkflowEnd;
      if (copy) EmployeeCopyAssignments();
      FillData();
      mChanged = copy;
    }

    /// <summary>An edit of the frame marks the object changed (not while the state fills it).</summary>
    public void Changed()
    {
      if (mDocumentController.IsInUpdate() || mChanged) return;
      mChanged = true;
      mDocumentController.UpdateActions();
    }

    /// <summary>
    /// Checks the frame, takes it into the object and stores it; inside an entry workflow the
    /// controller has checked and retrieved it already.
    /// </summary>
    public override void Save()
    {
      if (!(mDocumentController is VPWfDocumentController wf && wf.IsFromEntry))
      {
        PerformOnExit();
        CheckValues();
        RetrieveData();
      }
      mBo.Save();
      mChanged = false;
    }

    /// <summary>Takes the assignments of a copied employee.</summary>
    protected virtual void EmployeeCopyAssignments() { }

    /// <summary>Offers the workflow's next step, or ends the workflow.</summary>
    public virtual void AskNextDialog(bool fromFormCloseQuery) => ((VPWfDocumentController)mDocumentController).Workflow.AskNext((VPWfDocumentController)mDocumentController, fromFormCloseQuery);
  }
}
