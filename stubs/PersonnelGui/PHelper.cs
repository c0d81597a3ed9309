// Stand-in for PersonnelGui.PHelper: display helpers of the personnel GUI (month, withdrawn-employee mark).
using System;
using System.Windows.Forms;
using BaseWrapper;
using ForwardSoftware.Windows.Forms.SharedImageLists.SharedImageListVarcom;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui
{
  public static class PHelper
  {
    /// <summary>The month of the date, two digits.</summary>
    public static string GetViewDateD(VDate date) => date.GetMonth().ToString("00");

    /// <summary>Marks the painted cell when the employee has withdrawn (before today).</summary>
    public static void MarkWithDrawalEE(DataGridViewCellPaintingEventArgs e, EmployeeShort employee, VStateGrid grid)
    {
      if (employee.GetDateOfWithDrawal().IsEmpty() || employee.GetDateOfWithDrawal().Value >= DateTime.Today) return;
      e.CellStyle.BackColor = VarcomMarks.WithDrawal;
      if (grid[e.ColumnIndex, e.RowIndex].Style.BackColor != VarcomMarks.WithDrawal) grid[e.ColumnIndex, e.RowIndex].Style.BackColor = VarcomMarks.WithDrawal;
    }
  }
}
