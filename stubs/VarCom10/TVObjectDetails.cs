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
      TVDocument doc = Application.OpenForms.OfType<TVDocument>().FirstOrDefault(f => f.GetType().FullName == typeName);
      if (doc == null)
      {
        Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PackageName + ".dll"));
        doc = (TVDocument)Activator.CreateInstance(assembly.GetType(typeName, true));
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
}
