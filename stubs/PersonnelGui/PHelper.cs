// Stand-in for PersonnelGui.PHelper: display helpers of the personnel GUI.
using System;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PersonnelGui
{
  public static class PHelper
  {
    /// <summary>The month of the date, two digits.</summary>
    public static string GetViewDateD(VDate date) => date.GetMonth().ToString("00");

    /// <summary>Paints the cell of an employee withdrawn before today in the withdrawal colour.</summary>
    public static void MarkWithDrawalEE(DataGridViewCellPaintingEventArgs e, EmployeeShort employee, DataGridView grid)
    {
      if (!employee.GetDateOfWithDrawal().IsEmpty() && employee.GetDateOfWithDrawal().Value < DateTime.Today) e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = PersonnelConsts.PColors.WithDrawalEE;
    }
  }
}
