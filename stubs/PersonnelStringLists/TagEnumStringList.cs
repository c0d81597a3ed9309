// Stand-in for PersonnelStringLists.TagEnumStringList: the display strings of the wage factors' tags.
using PersonnelWrapper;
using VarCom10;

namespace PersonnelStringLists
{
  public class TagEnumStringList : VEnumStringList<TagEnum>
  {
    public TagEnumStringList() : base("Betrag", "Anzahl/Menge", "Lohnsatz", "Prozentsatz") { }
  }
}
