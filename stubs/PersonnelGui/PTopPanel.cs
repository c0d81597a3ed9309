// Stand-in for PersonnelGui.PTopPanel: the panel above a history list naming the employee (or
// the record's description and key) and the date the list shows.
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PersonnelGui
{
  public class PTopPanel : Panel
  {
    public readonly Label EmployeeLabel = new Label { Location = new Point(8, 6), AutoSize = true };
    public readonly Label DateLabel = new Label { Location = new Point(360, 6), AutoSize = true };
    public readonly Label KeyLabel = new Label { Location = new Point(560, 6), AutoSize = true };

    public PTopPanel()
    {
      Controls.Add(EmployeeLabel);
      Controls.Add(DateLabel);
      Controls.Add(KeyLabel);
    }

    public void SetEmployeeDetails(EmployeeShort employee) => EmployeeLabel.Text = employee.GetPersonnelNumber() + " " + employee.GetSurname() + ", " + employee.GetFirstname();
    public void SetDescription(string description) => EmployeeLabel.Text = description;
    public void SetKey(string key) => KeyLabel.Text = key;
    public void SetVDate(VDate date) => DateLabel.Text = date == null ? "" : "Wirksam am " + date;
  }
}
