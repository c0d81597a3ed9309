// Stand-in for VarCom10.NetHelpers: finds an action of a form's action lists by its ID.
using System.Linq;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VarCom10.NullStrings
{
  public static class NetHelpers
  {
    public static TTntAction FindActionByName(Control parent, string name)
    {
      foreach (Control c in parent.Controls)
      {
        TTntAction found = c is TTntActionList list ? list.Actions.FirstOrDefault(a => a.ID == name) : FindActionByName(c, name);
        if (found != null) return found;
      }
      return null;
    }
  }
}
