// Stand-in for PersonnelBosEEWrapper.EmployeeExtended: an employee with his extended data.
using BaseComponents;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
  public class EmployeeExtended : VRecord { }
}
