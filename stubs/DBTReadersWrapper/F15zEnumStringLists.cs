// Stand-in for DBTReadersWrapper's F15z enums and their string lists (list type, sort order).
using VarCom10;

namespace DBTReadersWrapper
{
  public enum F15zListTypeEnum { FileAndList, File, ListOnly }

  public enum F15zSortTypeEnum { PersonnelNumber, Name }

  public class F15zListTypeEnumStringList : VEnumStringList<F15zListTypeEnum>
  {
    public F15zListTypeEnumStringList() : base("F15Z-Datei und Liste", "Nur F15Z-Datei", "Nur Liste") { }
  }

  public class F15zSortTypeEnumStringList : VEnumStringList<F15zSortTypeEnum>
  {
    public F15zSortTypeEnumStringList() : base("Personalnummer", "Name") { }
  }
}
