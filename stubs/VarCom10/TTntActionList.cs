// Stand-in for VarCom10.TTntActionList: holds actions and binds toolbar, menu and control items
// to them (a click runs the action, the item follows its Enabled).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Burkovsky.Controls;

namespace VarCom10
{
  public class TTntActionList : Control, ISupportInitialize
  {
    public ActionCollection Actions;
    public ImageList ActionImages { get; set; }

    public TTntActionList() { Actions = new ActionCollection(this); }
    public TTntActionList(IContainer container) : this() { }

    public class ActionCollection : List<TTntAction>
    {
      private readonly TTntActionList mOwner;
      public ActionCollection(TTntActionList owner) { mOwner = owner; }
      public new void Add(TTntAction action) { action.ActionList = mOwner; base.Add(action); }
    }

    public void SetAction(object item, TTntAction action)
    {
      if (action == null) return;
      if (action.ActionList == null) action.ActionList = this;
      switch (item)
      {
        case ToolStripItem t:
          t.Click += (s, e) => action.DoExecute();
          action.Changed += (s, e) => { t.Enabled = action.Enabled; };
          t.Enabled = action.Enabled;
          break;
        case Control c:
          c.Click += (s, e) => action.DoExecute();
          action.Changed += (s, e) => { c.Enabled = action.Enabled; };
          c.Enabled = action.Enabled;
          break;
      }
    }

    public void BeginInit() { }
    public void EndInit() { }
  }
}
