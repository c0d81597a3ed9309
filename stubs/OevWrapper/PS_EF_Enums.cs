// Stand-in for the OevWrapper enums of the public-service statistics fields (EF6, EF10, EF11,
// EF12, EF18, EF43) and their string lists (display string of each value; empty for none).
using VarCom10;

namespace OevWrapper
{
  public enum PS_EF6_ENUM { PS_EF6_NONE, PS_EF6_1, PS_EF6_2, PS_EF6_3, PS_EF6_4 }
  public enum PS_EF10_ENUM { PS_EF10_NONE, PS_EF10_1, PS_EF10_2 }
  public enum PS_EF11_ENUM { PS_EF11_NONE, PS_EF11_1, PS_EF11_2 }
  public enum PS_EF12_ENUM { PS_EF12_NONE, PS_EF12_1, PS_EF12_2 }
  public enum PS_EF18_ENUM { PS_EF18_NONE, PS_EF18_1, PS_EF18_2 }
  public enum PS_EF43_ENUM { PS_EF43_NONE, PS_EF43_1, PS_EF43_2 }

  public class PS_EF6_ENUMStringList : VEnumStringList<PS_EF6_ENUM> { public PS_EF6_ENUMStringList() : base("", "Einfacher Dienst", "Mittlerer Dienst", "Gehobener Dienst", "Höherer Dienst") { } }
  public class PS_EF10_ENUMStringList : VEnumStringList<PS_EF10_ENUM> { public PS_EF10_ENUMStringList() : base("", "Vollzeit", "Teilzeit") { } }
  public class PS_EF11_ENUMStringList : VEnumStringList<PS_EF11_ENUM> { public PS_EF11_ENUMStringList() : base("", "Altersteilzeit", "Sonstige Teilzeit") { } }
  public class PS_EF12_ENUMStringList : VEnumStringList<PS_EF12_ENUM> { public PS_EF12_ENUMStringList() : base("", "Nicht beurlaubt", "Beurlaubt") { } }
  public class PS_EF18_ENUMStringList : VEnumStringList<PS_EF18_ENUM> { public PS_EF18_ENUMStringList() : base("", "Zusatzversorgung", "Keine Zusatzversorgung") { } }
  public class PS_EF43_ENUMStringList : VEnumStringList<PS_EF43_ENUM> { public PS_EF43_ENUMStringList() : base("", "Unbefristet", "Befristet") { } }
}
