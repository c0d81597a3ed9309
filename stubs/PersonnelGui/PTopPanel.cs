// Stand-in for PersonnelGui.PTopPanel: the panel above a list that names the shown record (its
// description and key) and the effective date the list is shown for.
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PersonnelGui
{
  public class PTopPanel : Panel
  {
    public readonly Label DescriptionLabel = new Label { Location = new Point(4, 4), AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
    public readonly Label KeyLabel = new Label { Location = new Point(300, 4), AutoSize = true };
    public readonly Label DateLabel = new Label { Location = new Point(450, 4), AutoSize = true };

    public PTopPanel()
    {
      Height = 24;
      Controls.AddRange(new Control[] { DescriptionLabel, KeyLabel, DateLabel });
    }

    public void SetDescription(string description) => DescriptionLabel.Text = description;
    public void SetKey(string key) => KeyLabel.Text = key;
    public void SetVDate(VDate date) => DateLabel.Text = date == null || date.IsEmpty() ? "" : "Wirksam am " + date;
    public void SetEmployeeDetails(EmployeeShort employee) => SetDescription(employee.GetPersonnelNumber() + " - " + employee.GetSurname() + ", " + employee.GetFirstname());
  }
}
