// Stand-in for PersonnelCompassignmentWrapper.CompanySettings: the settings of a company.
using BaseComponents;

namespace PersonnelCompassignmentWrapper
{
  public class CompanySettings : VRecord { }
}
