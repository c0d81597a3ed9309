// Stand-in for PersonnelWrapper.Company: a company of the server.
using BaseComponents;
using BaseWrapper;

namespace PersonnelWrapper
{
  public class Company : VRecord
  {
    public string Code => Get("Code");
    public string GetCode() => Get("Code");
    public string GetName() => Get("Name");
  }
}
