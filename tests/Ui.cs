using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Host;
using VarCom10;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  /// <summary>Opens packages in the stand-in host, and answers modal dialogs as a user would.</summary>
  public sealed class Ui : IDisposable
  {
    public readonly MainForm Main = new MainForm();
    public readonly List<string> Messages = new List<string>();
    private readonly List<BaseComponents.VRecord> mStored = BaseComponents.Store.Records.Select(r => new BaseComponents.VRecord { F = new Dictionary<string, string>(r.F) }).ToList();
    private readonly Timer mTimer = new Timer { Interval = 50 };
    private readonly Queue<Func<Form, bool>> mAnswers = new Queue<Func<Form, bool>>();

    public Ui()
    {
      Main.Show();
      mTimer.Tick += (s, e) =>
      {
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
        {
          if (f is TVMessageForm m) Messages.Add(m.Message);
          if (mAnswers.Count > 0 ? mAnswers.Dequeue()(f) : Close(f, DialogResult.OK)) return;
        }
      };
      mTimer.Start();
    }

    public static bool Close(Form f, DialogResult result)
    {
      f.DialogResult = result;
      return true;
    }

    /// <summary>The next modal dialog is answered by this callback (filled and closed).</summary>
    public void Answer(Func<Form, bool> answer) => mAnswers.Enqueue(answer);
    public void Answer(DialogResult result) => Answer(f => Close(f, result));

    /// <summary>Opens a package's form as the host does and lets it be shown (its window created).</summary>
    public T Open<T>(string package) where T : TVDocument
    {
      T form = (T)Main.Open(package);
      Application.DoEvents();
      return form;
    }

    /// <summary>Picks an item of a combo box as a user does (raises SelectionChangeCommitted).</summary>
    public static void Pick(ComboBox box, int index)
    {
      box.SelectedIndex = index;
      typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
    }

    public void Run(string actionId) => Main.ActionList.Actions.First(a => a.ID == actionId).DoExecute();

    public void Dispose()
    {
      foreach (Form f in Main.MdiChildren) f.Close();
      mTimer.Dispose();
      Main.Close();
      Main.Dispose();
      BaseComponents.Store.Records.Clear();
      BaseComponents.Store.Records.AddRange(mStored);
    }
  }
}
