// Stand-in for PersonnelBosEEWrapper.EmployeeExtended: an employee with his extended data; its
// root is the employee's short form.
using BaseComponents;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
  public class EmployeeExtended : EmployeeShort
  {
    public EmployeeShort GetRoot() => new EmployeeShort(this);
  }
}
