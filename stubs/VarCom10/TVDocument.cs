// Stand-in for VarCom10.TVDocument: a package's form, shown as an MDI child of the host; its
// Set... calls switch the host's actions of the same name.
using System.Linq;
using VarCom10.NullStrings;
using System.Windows.Forms;

namespace VarCom10
{
  public class TVDocument : Form
  {
    public string ID { get; set; }

    public virtual VDocumentController GetDocumentController() => null;

    /// <summary>Mono still routes the pointer's messages to a closed document under it; they are dropped.</summary>
    protected override void WndProc(ref Message m) { if (!IsDisposed) base.WndProc(ref m); }
    public virtual void Initialize() { }
    public virtual void UpdateVActions() { }
    public virtual void SetActivePageIndex(int index) { }

    /// <summary>Hands a message from another package to this form's controller and object-details components.</summary>
    public virtual void ReceiveMessage(int messageId, object obj)
    {
      GetDocumentController()?.ReceiveMessage(messageId, obj);
      foreach (TVObjectDetails details in FindAll(this).ToList()) details.Receive(messageId, obj);
    }

    private static System.Collections.Generic.IEnumerable<TVObjectDetails> FindAll(Control parent) =>
      parent.Controls.Cast<Control>().SelectMany(c => c is TVObjectDetails d ? new[] { d } : FindAll(c));

    private void SetHostAction(string name, bool enabled)
    {
      Form host = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
      if (host == null || host == this || (host.ActiveMdiChild != null && host.ActiveMdiChild != this)) return;
      Burkovsky.Controls.TTntAction action = NetHelpers.FindActionByName(host, name);
      if (action != null) action.Enabled = enabled;
    }

    public void SetReload(bool enabled) => SetHostAction("ReloadAction", enabled);
    public void SetBack(bool enabled) => SetHostAction("BackAction", enabled);
    public void SetDetail(bool enabled) => SetHostAction("DetailAction", enabled);
    public void SetNext(bool enabled) => SetHostAction("NextAction", enabled);
    public void SetPrevious(bool enabled) => SetHostAction("PreviousAction", enabled);
    public void SetLast(bool enabled) => SetHostAction("LastAction", enabled);
    public void SetFirst(bool enabled) => SetHostAction("FirstAction", enabled);
    public void SetSave(bool enabled) => SetHostAction("SaveAction", enabled);
    public void SetNew(bool enabled) => SetHostAction("NewAction", enabled);
    public void SetDelete(bool enabled) => SetHostAction("DeleteAction", enabled);
    public void SetPrint(bool enabled) => SetHostAction("PrintAction", enabled);
  }
}
