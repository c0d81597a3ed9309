// Stand-in for VarCom10.TVCompanyComboBox: the toolbar box of the companies.
using System.Collections.Generic;
using System.Windows.Forms;
using PersonnelWrapper;

namespace VarCom10
{
  public class TVCompanyComboBox : ToolStripComboBox
  {
    public List<Company> Companies = new List<Company>();

    public void Fill(List<Company> companies)
    {
      Companies = companies;
      Items.Clear();
      foreach (Company c in companies) Items.Add(c.GetCode() + " " + c.GetName());
      if (Items.Count > 0) SelectedIndex = 0;
    }

    public Company GetSelectedCompany() => SelectedIndex >= 0 && SelectedIndex < Companies.Count ? Companies[SelectedIndex] : null;
  }
}
