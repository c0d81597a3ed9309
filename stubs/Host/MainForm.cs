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
      ToolStrip bar = new ToolStrip();
      AddAction("PrintAction", "Drucken", c => c.Print(), bar);
      AddAction("FirstAction", "Erster", c => c.First(), bar);
      AddAction("PreviousAction", "Voriger", c => c.Previous(), bar);
      AddAction("NextAction", "Nächster", c => c.Next(), bar);
      AddAction("LastAction", "Letzter", c => c.Last(), bar);
      AddAction("ReloadAction", "Laden", c => c.Reload(), bar);
      AddAction("SaveAction", "Speichern", c => c.Save(), bar);
      AddAction("NewAction", "Neu", c => c.Create(), bar);
      AddAction("DeleteAction", "Löschen", c => c.Delete(), bar);
      AddAction("DetailAction", "Detail", c => c.NextPage(), bar);
      AddAction("BackAction", "Zurück", c => c.PreviousPage(), bar);
      menu.Items.Add(modules);
      Controls.Add(ActionList);
      Controls.Add(bar);
      Controls.Add(menu);
      MainMenuStrip = menu;
      MdiChildActivate += (s, e) => (ActiveMdiChild as TVDocument)?.UpdateVActions();
    }

    private void AddAction(string id, string text, Action<VDocumentController> run, ToolStrip bar)
    {
      TTntAction action = new TTntAction { ID = id, Text = text };
      action.Execute += (s, e) =>
      {
        VDocumentController controller = ((ActiveMdiChild ?? MdiChildren.LastOrDefault()) as TVDocument)?.GetDocumentController();
        if (controller != null) run(controller);
      };
      ActionList.Actions.Add(action);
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
