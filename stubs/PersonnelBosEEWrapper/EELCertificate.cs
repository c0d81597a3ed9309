// Stand-in for PersonnelBosEEWrapper.EELCertificate: an employee's certificate of wage replacement
// benefits (EEL) with its reason of delivery and advice state, and the filtered load of a list.
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;
using PersonnelStringLists;

namespace PersonnelBosEEWrapper
{
  public class EELCertificate : VRecord
  {
    public EmployeeShort GetEmployee() => GetRef<EmployeeShort>("Employee");
    public VDate GetCreationDate() => GetDate("CreationDate");
    public string GetInsuranceNumber() => Get("InsuranceNumber");
    public VDate GetPeriodFrom() => GetDate("PeriodFrom");
    public VDate GetPeriodUntil() => GetDate("PeriodUntil");
    public ReasonOfDeliveryEnum GetReasonOfDelivery() => GetEnum<ReasonOfDeliveryEnum>("ReasonOfDelivery");
    public AdviceStateEnum GetAdviceState() => GetEnum<AdviceStateEnum>("AdviceState");
    public int GetFileNumber() => GetInt("FileNumber");
    public bool IsCancelled() => GetBool("Cancelled");
    public string GetErrorMessage() => Get("ErrorMessage");

    /// <summary>The certificates matching every criterion of any of the filters, by creation date.</summary>
    public static List<EELCertificate> GetEELCertificates(List<EELCertificateFilter> filters) =>
      Store.Active<EELCertificate>().Where(c => filters.Any(f => f.Matches(c))).OrderBy(c => c.GetCreationDate().Value).ToList();
  }

  /// <summary>The criteria of a certificate list; a criterion not set does not filter.</summary>
  public class EELCertificateFilter : VRecord
  {
    public void SetOidPCompany(string oid) => Set("Company", oid);
    public void SetOidEmployee(string oid) => Set("Employee", oid);
    public void SetOidPlant(string oid) => Set("Plant", oid);
    public void SetCreatedFrom(VDate date) => Set("CreatedFrom", date);
    public void SetCreatedUntil(VDate date) => Set("CreatedUntil", date);
    public void SetReasonOfDelivery(ReasonOfDeliveryEnum reason) => Set("ReasonOfDelivery", reason);
    public void SetAdviceState(AdviceStateEnum state) => Set("AdviceState", state);

    public bool Matches(EELCertificate c) => F.Where(kv => kv.Value != "").All(kv =>
      kv.Key == "CreatedFrom" ? !GetDate(kv.Key).op_GreaterThan(c.GetCreationDate()) :
      kv.Key == "CreatedUntil" ? !c.GetCreationDate().op_GreaterThan(GetDate(kv.Key)) :
      c.Get(kv.Key) == kv.Value);
  }
}
