// Stand-in for PersonnelBosEEWrapper.EmployeeShort: the short form of an employee (number, name,
// sex, entry, withdrawal, journalized-until date).
using BaseComponents;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
  public enum SexEnum { MALE, FEMALE }

  public class EmployeeShort : VRecord
  {
    public EmployeeShort() { }
    public EmployeeShort(EmployeeShort other) { if (other != null) F = new System.Collections.Generic.Dictionary<string, string>(other.F); }

    public void Assign(EmployeeShort other) => F = new System.Collections.Generic.Dictionary<string, string>(other.F);
    public string GetObjectID() => ObjectID;
    public string GetOidPCompany() => Get("Company");
    public void SetOidPCompany(string oid) => Set("Company", oid);
    public int GetPersonnelNumber() => GetInt("PersonnelNumber");
    public string GetSurname() => Get("Surname");
    public string GetFirstname() => Get("Firstname");
    public SexEnum GetSexEnum() => GetEnum<SexEnum>("Sex");
    public VDate GetDateOfEntry() => GetDate("DateOfEntry");
    public VDate GetDateOfWithDrawal() => GetDate("DateOfWithDrawal");
    public VDate GetJournalizedUntil() => GetDate("JournalizedUntil");
  }
}
