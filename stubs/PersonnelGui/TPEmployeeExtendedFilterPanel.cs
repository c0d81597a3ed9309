// Stand-in for PersonnelGui.TPEmployeeExtendedFilterPanel: the extended employee filter of a
// list's filter page (sex, entry from a date), for the company set, and the filter it makes.
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui
{
  public class EmployeeExtendedFilter
  {
    public string OidCompany = "";
    public int Sex = -1;
    public VDate EntryFrom;

    public bool Matches(EmployeeShort employee) =>
      (OidCompany == "" || employee.GetOidPCompany() == OidCompany) && (Sex < 0 || (int)employee.GetSexEnum() == Sex)
      && (EntryFrom.IsEmpty() || !employee.GetDateOfEntry().op_LessThan(EntryFrom));
  }

  public class TPEmployeeExtendedFilterPanel : UserControl
  {
    public readonly TVComboBox SexVComboBox = new TVComboBox { Location = new Point(110, 4), DropDownStyle = ComboBoxStyle.DropDownList };
    public readonly TVDateField DateOfEntryFromVDateField = new TVDateField { Location = new Point(110, 30) };
    private string mOidCompany = "";

    public TPEmployeeExtendedFilterPanel()
    {
      SexVComboBox.Items.AddRange(new object[] { "", "männlich", "weiblich" });
      Controls.Add(new Label { Text = "Geschlecht", Location = new Point(4, 7), AutoSize = true });
      Controls.Add(SexVComboBox);
      Controls.Add(new Label { Text = "Eintritt ab", Location = new Point(4, 33), AutoSize = true });
      Controls.Add(DateOfEntryFromVDateField);
    }

    public void SetCompany(string oidCompany) => mOidCompany = oidCompany;
    public EmployeeExtendedFilter GetFilter() => new EmployeeExtendedFilter { OidCompany = mOidCompany, Sex = SexVComboBox.SelectedIndex - 1, EntryFrom = DateOfEntryFromVDateField.GetVDate() };

    public void ClearFilterFields()
    {
      SexVComboBox.SelectedIndex = -1;
      DateOfEntryFromVDateField.Text = "";
    }
  }
}
