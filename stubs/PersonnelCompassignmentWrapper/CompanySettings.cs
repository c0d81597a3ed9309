// Stand-in for PersonnelCompassignmentWrapper.CompanySettings / CCompanySettings: which assignments a
// company uses, in versions (CCompanySettings) of the company's history.
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;

namespace PersonnelCompassignmentWrapper
{
  public class CompanySettings : VRecord
  {
    public CompanySettings() { }
    public CompanySettings(CompanySettings other) : base(other) { }

    public bool GetUsePlants() => GetBool("UsePlants");
    public bool GetUseEmployeeCircle() => GetBool("UseEmployeeCircle");
    public bool GetUseEmployeeGroup() => GetBool("UseEmployeeGroup");
    public bool GetUseEmployeeFunction() => GetBool("UseEmployeeFunction");
    public bool GetUseCostCenter() => GetBool("UseCostCenter");
    public bool GetUseCostUnit() => GetBool("UseCostUnit");
    public bool GetUseDepartment() => GetBool("UseDepartment");
    public bool GetUseOrgUnit() => GetBool("UseOrgUnit");
    public bool GetUsePersonInCharge1() => GetBool("UsePersonInCharge1");
    public bool GetUsePersonInCharge2() => GetBool("UsePersonInCharge2");
  }

  /// <summary>One version of a company's settings.</summary>
  public class CCompanySettings : VRecord
  {
    public CompanySettings GetCompanySettings() => new CompanySettings { F = new Dictionary<string, string>(F) };
    public void GetEffectiveUntil(ref VDate date) => date = GetEffectiveUntil();

    /// <summary>The versions of the company's settings; a company without any cannot be read.</summary>
    public static List<CCompanySettings> GetActiveEffectiveCompanySettingsHistory(string oidCompany)
    {
      List<CCompanySettings> history = Store.All<CCompanySettings>().Where(s => s.Get("Company") == oidCompany).OrderBy(s => s.GetValidFrom().Value).ToList();
      return history.Count > 0 ? history : throw new VException("CCompanySettings", "Für die Firma sind keine Firmeneinstellungen vorhanden.", 1);
    }
  }
}
