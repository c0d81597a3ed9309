// Stand-in for PersonnelStringLists' reason of delivery of a certificate (EEL) and its display strings.
using VarCom10;

namespace PersonnelStringLists
{
  public enum ReasonOfDeliveryEnum { RoD_SICKNESS_BENEFIT, RoD_CHILD_SICKNESS_BENEFIT, RoD_MATERNITY_BENEFIT, RoD_INJURY_BENEFIT }

  public class ReasonOfDeliveryEnumStringList : VEnumStringList<ReasonOfDeliveryEnum>
  {
    public ReasonOfDeliveryEnumStringList() : base("Krankengeld", "Kinderkrankengeld", "Mutterschaftsgeld", "Verletztengeld") { }
  }
}
