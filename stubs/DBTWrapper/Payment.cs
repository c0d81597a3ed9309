// Stand-in for DBTWrapper.Payment: a payment to an employee, as the F15z lists it.
using BaseComponents;
using BaseWrapper;

namespace DBTWrapper
{
  public class Payment : VRecord
  {
    public string GetCompany() => Get("Company");
    public int GetPersonnelNumber() => GetInt("PersonnelNumber");
    public string GetName() => Get("Name");
    public double GetAmount() => GetDouble("Amount");
    public VDate GetDate() => GetDate("Date");
    public string GetBookingText() => Get("BookingText");
  }
}
