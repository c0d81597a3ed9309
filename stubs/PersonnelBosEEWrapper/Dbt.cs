// Stand-in for PersonnelBosEEWrapper.Dbt: the DBT data of an employment (virtual withdrawal, date
// of application).
using BaseComponents;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
  public class Dbt : VRecord
  {
    public Dbt() { }
    public Dbt(Dbt other) : base(other) { }

    public VDate GetVirtualWithdrawal() => GetDate("VirtualWithdrawal");
    public void SetVirtualWithdrawal(VDate date) => Set("VirtualWithdrawal", date);
    public VDate GetDateOfApplication() => GetDate("DateOfApplication");
    public void SetDateOfApplication(VDate date) => Set("DateOfApplication", date);
  }
}
