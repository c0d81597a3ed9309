// Stand-in for VarCom10.TVMessageForm / TVMessageDialog: a modal message box of the library,
// a plain form with the message and its buttons.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10
{
  public class TVMessageForm : Form
  {
    public readonly string Message;

    public TVMessageForm(string message, MessageBoxButtons buttons)
    {
      Message = message;
      Text = Application.ProductName;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterScreen;
      ClientSize = new Size(380, 110);
      Controls.Add(new Label { Text = message, Location = new Point(12, 12), Size = new Size(356, 50) });
      DialogResult[] results = buttons switch
      {
        MessageBoxButtons.OKCancel => new[] { DialogResult.OK, DialogResult.Cancel },
        MessageBoxButtons.YesNo => new[] { DialogResult.Yes, DialogResult.No },
        MessageBoxButtons.YesNoCancel => new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
        _ => new[] { DialogResult.OK },
      };
      for (int i = 0; i < results.Length; i++)
        Controls.Add(new Button { Text = results[i].ToString(), DialogResult = results[i], Location = new Point(12 + i * 90, 72) });
    }

    public static DialogResult Show(string message, MessageBoxButtons buttons)
    {
      using TVMessageForm form = new TVMessageForm(message, buttons);
      return form.ShowDialog();
    }

    public static void ShowException(Exception e) => Show(e.Message + (e is BaseWrapper.VException v && v.Reason() != "" ? "\n" + v.Reason() : ""), MessageBoxButtons.OK);
  }

  public static class TVMessageDialog
  {
    public static DialogResult MessageDlg(string message, MessageBoxIcon icon, MessageBoxButtons buttons, int helpContext = 0) => TVMessageForm.Show(message, buttons);
    public static void ShowMessage(string message) => TVMessageForm.Show(message, MessageBoxButtons.OK);
  }
}
