// Stand-in for PersonnelStringLists' advice state of a certificate (EEL) and its display strings.
using VarCom10;

namespace PersonnelStringLists
{
  public enum AdviceStateEnum { AS_CREATED, AS_SENT, AS_ACKNOWLEDGED, AS_FAULTY }

  public class AdviceStateEnumStringList : VEnumStringList<AdviceStateEnum>
  {
    public AdviceStateEnumStringList() : base("erstellt", "gesendet", "quittiert", "fehlerhaft") { }
  }
}
