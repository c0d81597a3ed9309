// Stand-in for PersonnelStringLists.ListDisplayOfEmployeeEnum and its string list: which
// employees a list shows (present ones, all, withdrawn ones). Names meaning the same share a value.
using VarCom10;

namespace PersonnelStringLists
{
  public enum ListDisplayOfEmployeeEnum
  {
    LDoE_PRESENT = 0, LiDisplayOfEmployee_empty = 0,
    LDoE_ALL = 1, LiDisplayOfEmployee_all = 1,
    LDoE_WITHDRAWN = 2,
  }

  public class ListDisplayOfEmployeeEnumStringList : VEnumStringList<ListDisplayOfEmployeeEnum>
  {
    public ListDisplayOfEmployeeEnumStringList() : base("Aktive", "Alle", "Ausgetretene") { }
  }
}
