// Stand-in for the employment's enums of PersonnelBosEEWrapper.
namespace PersonnelBosEEWrapper
{
  public enum DsmRgnOnPartOfEnum { DSMRGN_NONE, DSMRGN_EMPLOYER, DSMRGN_EMPLOYEE }
  public enum EmploymentCategoryEnum { EC_NONE, EC_WORKER, EC_EMPLOYEE, EC_CIVILSERVANT, EC_TRAINEE }
  public enum TypeOfEmploymentEnum { TOE_NONE, TOE_FULLTIME, TOE_PARTTIME, TOE_MARGINAL }
  public enum GroupOfPerformanceEnum { GOP_NONE, GOP_1, GOP_2, GOP_3, GOP_4, GOP_5 }
  public enum TypeOfEarnedIncomEnum { TOEI_NONE, TOEI_WAGE, TOEI_INCOME }
  public enum TypeOfTimeOffEnum { TOTO_NONE, TOTO_MATERNITY, TOTO_PARENTAL, TOTO_CARE }
}
