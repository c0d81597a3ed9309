// Stand-in for the PersonnelStringLists string lists of the employment's enums.
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelStringLists
{
  public class DsmRgnOnPartOfEnumStringList : VEnumStringList<DsmRgnOnPartOfEnum>
  {
    public DsmRgnOnPartOfEnumStringList() : base("", "Arbeitgeber", "Arbeitnehmer") { }
  }

  public class EmploymentCategoryEnumStringList : VEnumStringList<EmploymentCategoryEnum>
  {
    public EmploymentCategoryEnumStringList() : base("", "Arbeiter", "Angestellter", "Beamter", "Auszubildender") { }
  }

  public class TypeOfEmploymentEnumStringList : VEnumStringList<TypeOfEmploymentEnum>
  {
    public TypeOfEmploymentEnumStringList() : base("", "Vollzeit", "Teilzeit", "geringfügig") { }
  }

  public class GroupOfPerformanceEnumStringList : VEnumStringList<GroupOfPerformanceEnum>
  {
    public GroupOfPerformanceEnumStringList() : base("", "Leistungsgruppe 1", "Leistungsgruppe 2", "Leistungsgruppe 3", "Leistungsgruppe 4", "Leistungsgruppe 5") { }
  }

  public class TypeOfEarnedIncomEnumStringList : VEnumStringList<TypeOfEarnedIncomEnum>
  {
    public TypeOfEarnedIncomEnumStringList() : base("", "Arbeitsentgelt", "Arbeitseinkommen") { }
  }

  public class TypeOfTimeOffEnumStringList : VEnumStringList<TypeOfTimeOffEnum>
  {
    public TypeOfTimeOffEnumStringList() : base("", "Mutterschutz", "Elternzeit", "Pflegezeit") { }
  }
}
