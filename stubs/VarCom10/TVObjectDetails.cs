// Stand-in for VarCom10.TVObjectDetails: opens another package's form by package and form class
// name (loaded from bin/) and hands messages to it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PersonnelBosEEWrapper;

namespace VarCom10
{
  public enum EnumModuleType { mtList, mtDetail, EMT_Main }

  public class TVObjectDetails : Panel
  {
    public string FormClassName { get; set; }
    public string ListStateGridName { get; set; }
    public EnumModuleType ModuleType { get; set; }
    public string ObjectID { get; set; }
    public string OIDCompany { get; set; }
    public string PackageName { get; set; }
    public string Parameter { get; set; }
    public string SlaveComponentName { get; set; }
    public bool SwitchToDetail { get; set; }
    public bool DoNotShowInWindow { get; set; }
    public bool UseExisting { get; set; }
    public event MasterMessageEvent OnReceiveMessage;

    /// <summary>Opens the named form, or brings it to the front when it is open.</summary>
    public TVDocument ShowObjectDetails()
    {
      string typeName = PackageName + "." + FormClassName;
      TVDocument doc = Application.OpenForms.Cast<Form>().SelectMany(f => f.MdiChildren.Append(f)).OfType<TVDocument>().FirstOrDefault(f => !f.IsDisposed && (f.GetType().FullName == typeName || f.ID == typeName));
      string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PackageName + ".dll");
      if (doc == null && !File.Exists(file))
      {
        doc = new TVMissingPackageForm(typeName);
        doc.Show();
      }
      if (doc == null)
      {
        Assembly assembly = Assembly.LoadFrom(file);
        doc = (TVDocument)Activator.CreateInstance(assembly.GetType(typeName, true));
        // The parent is set before Show: setting it inside Load would run Load once more under Mono.
        doc.MdiParent = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer);
        doc.Show();
        doc.Initialize();
      }
      doc.BringToFront();
      return doc;
    }

    /// <summary>Hands the object to the form opened by ShowObjectDetails.</summary>
    public void SendMsg(int messageId, object obj) => ShowObjectDetails().ReceiveMessage(messageId, obj);

    public void Receive(int messageId, object obj) => OnReceiveMessage?.Invoke(messageId, obj);
  }

  /// <summary>The plain window the host shows for a package that is not in this project: its name and the messages sent to it.</summary>
  public class TVMissingPackageForm : TVDocument
  {
    public readonly TextBox MessagesBox = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };

    public TVMissingPackageForm(string typeName)
    {
      ID = typeName;
      Text = typeName + " (nicht in diesem Projekt)";
      MdiParent = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer);
      Controls.Add(MessagesBox);
    }

    public override void ReceiveMessage(int messageId, object obj) =>
      MessagesBox.AppendText("Nachricht " + messageId + ": " + (obj is BaseComponents.VRecord r ? r.Type + " " + string.Join(", ", r.F.Select(f => f.Key + "=" + f.Value)) : obj) + Environment.NewLine);
  }
}
