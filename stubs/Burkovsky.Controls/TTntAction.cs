// Stand-in for Burkovsky.Controls.TTntAction: a named command that the items bound to it run;
// they follow its Enabled.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Burkovsky.Controls
{
  public class TTntAction : Component
  {
    private bool mEnabled = true;

    public string ID { get; set; } = "";
    public string Category { get; set; }
    public bool Checked { get; set; }
    public int ImageIndex { get; set; }
    public Keys ShortcutKeys { get; set; }
    public string Text { get; set; }
    public string ToolTipText { get; set; }
    public object ActionList { get; set; }
    public event EventHandler Execute;
    public event EventHandler Changed;

    public bool Enabled { get => mEnabled; set { mEnabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
    public bool Visible { get; set; }

    /// <summary>Runs the action's handler when it is enabled, as a click on a bound item does; the active form's fields are validated first.</summary>
    public void DoExecute()
    {
      Form form = (ActionList as Control)?.FindForm();
      (form?.ActiveMdiChild ?? form)?.ValidateChildren();
      if (mEnabled) Execute?.Invoke(this, EventArgs.Empty);
    }
  }
}
