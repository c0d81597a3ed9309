// Stand-in for PersonnelBosEEWrapper.EEEmployment: an employee's employment record, its root the
// employee.
using BaseComponents;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
  public class EEEmployment : VRecord
  {
    public EmployeeShort GetRoot() => GetRef<EmployeeShort>("Employee");
  }
}
