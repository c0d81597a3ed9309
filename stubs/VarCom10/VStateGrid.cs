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

    public XLSExporter.AdditionalExcelInfo AdditionalExcelInfo { get; set; }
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
      CellBeginEdit += (s, e) => e.Cancel = mState == null || !mState.GridIsCellEditable(e.ColumnIndex, e.RowIndex);
      CellDoubleClick += (s, e) => PressDetail(e.ColumnIndex, e.RowIndex);
      CellFormatting += (s, e) =>
      {
        VCellFormatter f = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? mState?.GridGetCellFormatter(e.ColumnIndex, e.RowIndex) : null;
        if (f != null) { e.Value = f.Format(e.Value); e.FormattingApplied = true; }
      };
    }

    /// <summary>The detail button of an editable cell whose formatter has one: the state handles it.</summary>
    public void PressDetail(int col, int row)
    {
      if (mState == null || row < 0 || col < 0 || mState.GridGetCellFormatter(col, row)?.HasDetail != true || !mState.GridIsCellEditable(col, row)) return;
      string s = GetCellValueAsString(col, row);
      mState.GridDetailInvoked(col, row, ref s, true);
    }

    public int CellToDataRowIndex(int row) => row;
    public int CellToDataColumnIndex(int col) => col;
    public bool IsRowIndexValid(int row) => row >= 0 && row < RowCount;
    public void HideInplaceEdit() => EndEdit();
    public void SelectRow(int row) { if (IsRowIndexValid(row) && ColumnCount > 0) CurrentCell = this[CurrentCell?.ColumnIndex ?? 0, row]; }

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
