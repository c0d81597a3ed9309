// Stand-in for PersonnelGui.PWorkflow: a workflow (entry of a new employee or copy of an
// employee) that another part of the program starts and hands to a package's form; its queues
// name the packages that follow.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PersonnelBosEEWrapper;
using PersonnelConsts;
using VarCom10;

namespace PersonnelGui
{
  public class PWorkflow
  {
    public bool Entry = true;
    public EEEmployment WfEmployment { get; set; }
    /// <summary>The employee whose records an employee copy takes, and the date they are taken at.</summary>
    public string ReferenceEmployee = "";
    public DateTime ReferenceDate = DateTime.Today;

    public VDocumentController PreviousController { get; set; }
    private List<WorkflowQueue> mWorkflowQueues = new List<WorkflowQueue>();

    public bool IsEntry() => Entry;
    public List<WorkflowQueue> GetWorkflowQueues() => mWorkflowQueues;
    public void SetWorkflowQueues(List<WorkflowQueue> queues) => mWorkflowQueues = queues;
    public string GetEndString() => IsEntry() ? "Die Erfassung des Mitarbeiters ist abgeschlossen." : "Die Kopie des Mitarbeiters ist abgeschlossen.";

    /// <summary>
    /// The current step is done; each following step whose licence holds is offered in turn, and
    /// the first accepted one is opened and gets the workflow. Without one the workflow ends: its
    /// end message shows and the document closes (unless it is closing already).
    /// </summary>
    public void AskNext(VPWfDocumentController controller, bool fromFormCloseQuery)
    {
      int current = mWorkflowQueues.FindIndex(q => !q.Done);
      for (int i = current < 0 ? mWorkflowQueues.Count : current; i < mWorkflowQueues.Count; i++)
      {
        WorkflowQueue queue = mWorkflowQueues[i];
        if (i > current && queue.CheckLicense() && TVMessageDialog.MessageDlg(queue.GetQuestion(), MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          controller.IsWorkflowEnd = true;
          PreviousController = controller;
          new TVObjectDetails { PackageName = queue.GetPackageName(), FormClassName = queue.GetFormClassName() }.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, this);
          return;
        }
        queue.Done = true;
      }
      TVMessageDialog.MessageDlg(GetEndString(), MessageBoxIcon.Question, MessageBoxButtons.OK);
      controller.IsFromEntry = false;
      controller.IsWorkflowEnd = true;
      if (!fromFormCloseQuery) controller.GetVDocument().Close();
    }
  }
}
