// Stand-in for PersonnelGui.PWorkflow: a workflow (entry of a new employee or copy of an
// employee) that another part of the program starts and hands to a package's form.
using PersonnelBosEEWrapper;

namespace PersonnelGui
{
  public class PWorkflow
  {
    public bool Entry = true;
    public EEEmployment WfEmployment { get; set; }

    public bool IsEntry() => Entry;
  }
}
