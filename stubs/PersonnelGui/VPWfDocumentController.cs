// Stand-in for PersonnelGui.VPWfDocumentController: a document controller that may run inside a
// workflow (entry of a new employee or copy of an employee) handed to its form.
using BaseWrapper;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui
{
  public class VPWfDocumentController : VDocumentController
  {
    public PWorkflow Workflow { get; set; }
    public bool IsFromEntry { get; set; }
    public bool IsEmployeeCopy { get; set; }
    public bool IsWorkflowEnd { get; set; }
    public EEEmployment WfEmployment { get; set; }

    public VPWfDocumentController(TVDocument document) : base(document) { }

    public virtual PForms.TVEmployeeSearchForm GetEmployeeSearchForm() => null;

    /// <summary>An entry or employee copy runs in the document and has not ended.</summary>
    public bool IsInWorkflow() => Workflow != null && !IsWorkflowEnd;

    /// <summary>A workflow sent to the form: the controller runs inside it, and its list state (shown first) creates its record.</summary>
    public override void ReceiveMessage(int messageId, object obj)
    {
      if (messageId != PersonnelConsts.ObjectDetailsMsg.ODMSG_USER + 1 || !(obj is PWorkflow workflow)) return;
      Workflow = workflow;
      IsFromEntry = workflow.IsEntry();
      IsEmployeeCopy = !workflow.IsEntry();
      IsWorkflowEnd = false;
      WfEmployment = workflow.WfEmployment;
      while (mState?.mPreviousState != null) SetState(mState.mPreviousState);
      mState?.StartWorkflow();
      UpdateActions();
    }

    /// <summary>Closing the document of a running workflow asks its state (or the workflow state it follows) for the next step; the closing goes on.</summary>
    public override bool OnClose()
    {
      for (VState state = mState; IsInWorkflow() && state != null; state = state.mPreviousState)
        if (state is IPWfState wfState) { wfState.AskNextDialog(true); break; }
      return base.OnClose();
    }

    /// <summary>Warns when the valid-from date lies in an already journalized period.</summary>
    public void GetWarning(VDate validFrom, VDate journalizedUntil)
    {
      if (!validFrom.IsEmpty() && !journalizedUntil.IsEmpty() && !validFrom.op_GreaterThan(journalizedUntil))
        TVMessageDialog.ShowMessage("Das Gültig-ab-Datum liegt vor dem abgerechneten Zeitraum (abgerechnet bis " + journalizedUntil + ").");
    }
  }
}
