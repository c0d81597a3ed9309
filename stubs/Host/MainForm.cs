// Stand-in for the host program: the MDI main window whose action list holds the actions the
// packages' forms look up by name; each action works on the active form's document controller.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace Host
{
  public class MainForm : Form
  {
    public static readonly string[][] Packages =
    {
      new[] { "VEEEmploymentDBT", "TVEEEmploymentDBTForm" },
      new[] { "VEEL", "TVEELForm" },
      new[] { "VEEWageFactorDBT", "TVEEWageFactorDBTForm" },
      new[] { "VF15z", "TVF15zForm" },
      new[] { "VOevInformationsEmployee", "TVOevInformationsEmployeeForm" },
    };

    public readonly TTntActionList ActionList = new TTntActionList { Visible = false };

    public MainForm()
    {
      Text = "Personal";
      IsMdiContainer = true;
      ClientSize = new Size(1100, 720);
      MenuStrip menu = new MenuStrip();
      ToolStripMenuItem modules = new ToolStripMenuItem("Module");
      foreach (string[] p in Packages)
        modules.DropDownItems.Add(p[0], null, (s, e) => Open(p[0]));
      ToolStripMenuItem edit = new ToolStripMenuItem("Bearbeiten");
      ToolStrip bar = new ToolStrip();
      AddAction("PrintAction", "Drucken", c => c.Print(), edit, bar);
      AddAction("FirstAction", "Erster", c => c.First(), edit, bar);
      AddAction("PreviousAction", "Voriger", c => c.Previous(), edit, bar);
      AddAction("NextAction", "Nächster", c => c.Next(), edit, bar);
      AddAction("LastAction", "Letzter", c => c.Last(), edit, bar);
      AddAction("ReloadAction", "Laden", c => c.Reload(), edit, bar);
      AddAction("SaveAction", "Speichern", c => c.Save(), edit, bar);
      AddAction("NewAction", "Neu", c => c.Create(), edit, bar);
      AddAction("DeleteAction", "Löschen", c => c.Delete(), edit, bar);
      AddAction("DetailAction", "Detail", c => c.NextPage(), edit, bar);
      AddAction("BackAction", "Zurück", c => c.PreviousPage(), edit, bar);
      menu.Items.Add(modules);
      menu.Items.Add(edit);
      Controls.Add(ActionList);
      Controls.Add(bar);
      Controls.Add(menu);
      MainMenuStrip = menu;
      MdiChildActivate += (s, e) => (ActiveMdiChild as TVDocument)?.UpdateVActions();
    }

    private void AddAction(string id, string text, Action<VDocumentController> run, ToolStripMenuItem menu, ToolStrip bar)
    {
      TTntAction action = new TTntAction { ID = id, Text = text };
      action.Execute += (s, e) =>
      {
        VDocumentController controller = ((ActiveMdiChild ?? MdiChildren.LastOrDefault()) as TVDocument)?.GetDocumentController();
        if (controller != null) run(controller);
      };
      ActionList.Actions.Add(action);
      ToolStripMenuItem item = new ToolStripMenuItem(text);
      menu.DropDownItems.Add(item);
      ActionList.SetAction(item, action);
      ToolStripButton button = new ToolStripButton(text);
      bar.Items.Add(button);
      ActionList.SetAction(button, action);
    }

    /// <summary>Opens a package's form the way a package opens another one.</summary>
    public TVDocument Open(string package)
    {
      string[] p = Packages.First(x => x[0] == package);
      return new TVObjectDetails { PackageName = p[0], FormClassName = p[1] }.ShowObjectDetails();
    }
  }
}
