// Stand-in for PersonnelGui.TPEmployeeExtendedFilterPanel: the extended employee filter of a list
// (sex, entry from, within the list's company) and the filter it yields.
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui
{
  public class TPEmployeeExtendedFilterPanel : UserControl
  {
    public readonly TVComboBox SexVComboBox = new TVComboBox { Location = new Point(100, 4), Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
    public readonly TVDateField EntryFromVDateField = new TVDateField { Location = new Point(100, 30), Width = 90 };
    private string mOidCompany = "";

    public TPEmployeeExtendedFilterPanel()
    {
      SexVComboBox.Items.AddRange(new object[] { "", "männlich", "weiblich" });
      Controls.AddRange(new Control[] { new Label { Text = "Geschlecht", Location = new Point(4, 7), AutoSize = true }, SexVComboBox,
        new Label { Text = "Eintritt von", Location = new Point(4, 33), AutoSize = true }, EntryFromVDateField });
    }

    public void SetCompany(string oidCompany) => mOidCompany = oidCompany;

    public void ClearFilterFields()
    {
      SexVComboBox.SelectedIndex = -1;
      EntryFromVDateField.Text = "";
    }

    public EmployeeExtendedFilter GetFilter() => new EmployeeExtendedFilter
    {
      OidCompany = mOidCompany,
      Sex = SexVComboBox.SelectedIndex > 0 ? (SexEnum?)(SexVComboBox.SelectedIndex - 1) : null,
      EntryFrom = EntryFromVDateField.GetVDate(),
    };
  }

  /// <summary>The criteria of the extended filter; empty ones match every employee.</summary>
  public class EmployeeExtendedFilter
  {
    public string OidCompany = "";
    public SexEnum? Sex;
    public VDate EntryFrom;

    public bool Matches(EmployeeShort e) =>
      (OidCompany == "" || e.GetOidPCompany() == OidCompany) && (Sex == null || e.GetSexEnum() == Sex) && (EntryFrom.IsEmpty() || !e.GetDateOfEntry().op_LessThan(EntryFrom));
  }
}
