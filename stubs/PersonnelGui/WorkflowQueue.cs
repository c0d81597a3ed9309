// Stand-in for PersonnelGui.WorkflowQueue and IPWfState: one step of a workflow (the package and
// form it opens, the question asking for it, whether it is done), and a state that runs in one.
// A step's licence is always refused.
namespace PersonnelGui
{
  public class WorkflowQueue
  {
    public bool Done;
    public string PackageName = "";
    public string FormClassName = "";
    public string Question = "";

    public bool CheckLicense() => false;
    public string GetQuestion() => Question;
    public string GetPackageName() => PackageName;
    public string GetFormClassName() => FormClassName;
  }

  public interface IPWfState
  {
    void AskNextDialog(bool fromFormCloseQuery);
  }
}
