// Stand-in for PersonnelStringLists.ListDisplayOfEmployeeEnum and its string list: which
// employees a list shows (present ones only, or all including withdrawn ones). The packages name
// the values differently; names of one meaning share one value.
using VarCom10;

namespace PersonnelStringLists
{
  public enum ListDisplayOfEmployeeEnum
  {
    LDoE_PRESENT = 0,
    LiDisplayOfEmployee_empty = 0,
    LDoE_ALL = 1,
    LiDisplayOfEmployee_all = 1,
  }

  public class ListDisplayOfEmployeeEnumStringList : VEnumStringList<ListDisplayOfEmployeeEnum>
  {
    public ListDisplayOfEmployeeEnumStringList() : base("Aktuelle Mitarbeiter", "Alle Mitarbeiter") { }
  }
}
