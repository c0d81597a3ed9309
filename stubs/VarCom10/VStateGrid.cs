// Stand-in for VarCom10.VStateGrid: the list states' grid; cells hold the values the state sets,
// and the grid reports the selected row back to its state.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10.Attributes;

namespace VarCom10
{
  public class VStateGrid : DataGridView
  {
    private IGridState mState;

    public object AdditionalExcelInfo { get; set; }
    public bool AdvanceOnEnter { get; set; }
    public StringCollection ColumnHidden { get; set; }
    public StringCollection ColumnHide { get; set; }
    public bool EditorMode { get; set; }
    public int FixedCols { get; set; }
    public ImageList GridImages { get; set; }
    public bool ShowMaxMinDate { get; set; }
    public bool ShowZero { get; set; }
    public int VFixedColumns { get; set; }
    public bool VRowSelection { get; set; }

    public VStateGrid()
    {
      AllowUserToAddRows = false;
      CurrentCellChanged += (s, e) => { if (mState != null && CurrentCell != null) mState.SetSelected(CurrentCell.RowIndex); };
      CellBeginEdit += (s, e) => e.Cancel = mState != null && !mState.GridIsCellEditable(e.ColumnIndex, e.RowIndex);
      CellFormatting += (s, e) =>
      {
        VCellFormatter formatter = mState?.GridGetCellFormatter(e.ColumnIndex, e.RowIndex);
        if (formatter == null) return;
        e.Value = formatter.Format(e.Value);
        e.FormattingApplied = true;
      };
    }

    public void SetState(IGridState state) => mState = state;

    public int RowsCount
    {
      get => RowCount;
      set
      {
        if (ColumnCount == 0 && value > 0) ColumnCount = 1;
        Rows.Clear();
        if (value > 0) Rows.Add(value);
      }
    }

    public int GetRowCount() => RowCount;

    public void SetCellValue(int col, int row, object value)
    {
      if (col >= ColumnCount) ColumnCount = col + 1;
      if (row >= RowCount) Rows.Add(row + 1 - RowCount);
      this[col, row].Value = value;
    }

    public object GetCellValue(int col, int row) => col < ColumnCount && row >= 0 && row < RowCount ? this[col, row].Value : null;
    public string GetCellValueAsString(int col, int row) => Convert.ToString(GetCellValue(col, row)) ?? "";
    public VString GetCellValueAsVString(int col, int row) => new VString(GetCellValueAsString(col, row));
    public bool GetCellValueAsBool(int col, int row) => GetCellValue(col, row) is bool b ? b : GetCellValueAsString(col, row) == "True";
    public int GetCellValueAsInt(int col, int row) => int.TryParse(GetCellValueAsString(col, row), out int v) ? v : 0;
    public double GetCellValueAsFixed(int col, int row) => double.TryParse(GetCellValueAsString(col, row), out double v) ? v : 0;
    public VDate GetCellValueAsVDate(int col, int row) => GetCellValue(col, row) is VDate d ? new VDate(d) : VDate.Parse(GetCellValueAsString(col, row));
  }
}
