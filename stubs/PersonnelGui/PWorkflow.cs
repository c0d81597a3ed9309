// Stand-in for PersonnelGui.PWorkflow: a workflow (entry of a new employee or copy of an
// employee) that another part of the program starts and hands to a package's form.
using System.Collections.Generic;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui
{
  public class PWorkflow
  {
    public bool Entry = true;
    public EEEmployment WfEmployment { get; set; }

    public VDocumentController PreviousController { get; set; }
    private List<WorkflowQueue> mWorkflowQueues = new List<WorkflowQueue>();

    public bool IsEntry() => Entry;
    public List<WorkflowQueue> GetWorkflowQueues() => mWorkflowQueues;
    public void SetWorkflowQueues(List<WorkflowQueue> queues) => mWorkflowQueues = queues;
    public string GetEndString() => IsEntry() ? "Die Erfassung des Mitarbeiters ist abgeschlossen." : "Die Kopie des Mitarbeiters ist abgeschlossen.";
  }
}
