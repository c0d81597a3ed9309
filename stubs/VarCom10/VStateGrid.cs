// Stand-in for VarCom10.VStateGrid: the list states' grid; cells hold the values the state sets,
// and the grid reports the selected row back to its state.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10.Attributes;

namespace VarCom10
{
  public class VStateGrid : DataGridView
  {
    private IGridState mState;
    private object mEditValue;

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

    private Point mLastCell = new Point(-1, -1);
    /// <summary>The current cell moves: old row, old column, new row, new column.</summary>
    public event Action<int, int, int, int> CellChanging;

    public VStateGrid()
    {
      AllowUserToAddRows = false;
      CurrentCellChanged += (s, e) =>
      {
        if (CurrentCell == null) return;
        if (mState != null) mState.SetSelected(CurrentCell.RowIndex);
        CellChanging?.Invoke(mLastCell.Y, mLastCell.X, CurrentCell.RowIndex, CurrentCell.ColumnIndex);
        mLastCell = new Point(CurrentCell.ColumnIndex, CurrentCell.RowIndex);
      };
      CellBeginEdit += (s, e) => { e.Cancel = mState != null && !mState.GridIsCellEditable(e.ColumnIndex, e.RowIndex); mEditValue = this[e.ColumnIndex, e.RowIndex].Value; };
      // A text typed into a detail cell is handed to the state's search as the cell is left (mustShow false).
      CellEndEdit += (s, e) =>
      {
        string text = GetCellValueAsString(e.ColumnIndex, e.RowIndex);
        if (mState != null && text.Trim() != "" && text != Convert.ToString(mEditValue) && mState.GridGetCellFormatter(e.ColumnIndex, e.RowIndex) is VDetailCellFormatter)
          mState.GridDetailInvoked(e.ColumnIndex, e.RowIndex, ref text, false);
      };
      // A check box cell shows its value itself; other cells show the formatter's text, a required empty one marked.
      CellFormatting += (s, e) =>
      {
        VCellFormatter formatter = mState?.GridGetCellFormatter(e.ColumnIndex, e.RowIndex);
        if (formatter == null || this[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell) return;
        e.Value = formatter.Format(e.Value);
        e.FormattingApplied = true;
        if (formatter.IsInputRequired() && (string)e.Value == "") e.CellStyle.BackColor = Color.LightYellow;
      };
      CellDoubleClick += (s, e) => InvokeDetail();
    }

    /// <summary>The detail button of the current cell (F4 or a double click): the state's search for a detail cell.</summary>
    public void InvokeDetail()
    {
      if (mState == null || CurrentCell == null) return;
      int col = CurrentCell.ColumnIndex, row = CurrentCell.RowIndex;
      if (!(mState.GridGetCellFormatter(col, row) is VDetailCellFormatter) || !mState.GridIsCellEditable(col, row)) return;
      EndEdit();
      string s = GetCellValueAsString(col, row);
      mState.GridDetailInvoked(col, row, ref s, true);
    }

    /// <summary>A click whose row change closed the document (a save that ended a workflow) ends with the grid disposed.</summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      try { base.OnMouseDown(e); }
      catch (ArgumentOutOfRangeException) when (IsDisposed) { }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F4) InvokeDetail();
      base.OnKeyDown(e);
    }

    /// <summary>The current cell goes to another row only once its edit ends and the state lets its row go (SetSelected true).</summary>
    protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick) =>
      (mState == null || CurrentCell == null || rowIndex < 0 || rowIndex == CurrentCell.RowIndex || EndEdit() && mState.SetSelected(rowIndex))
      && base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);

    /// <summary>A typed value stays the text typed (not parsed as the type of the value before); the state reads it back with GetCellValueAs....</summary>
    private class TypedTextCell : DataGridViewTextBoxCell
    {
      public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) => formattedValue;
    }

    protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
    {
      if (e.Column is DataGridViewTextBoxColumn) e.Column.CellTemplate = new TypedTextCell();
      base.OnColumnAdded(e);
    }

    public void HideInplaceEdit() => EndEdit();
    public void SelectCellAt(int col, int row) => CurrentCell = this[col, row];
    public void SelectRow(int row) => CurrentCell = this[0, row];
    public int CellToDataColumnIndex(int col) => col;
    public int CellToDataRowIndex(int row) => row;
    public bool IsRowIndexValid(int row) => row >= 0 && row < RowCount;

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
    public double GetCellValueAsFixed(int col, int row) => GetCellValue(col, row) is double d ? d : double.TryParse(GetCellValueAsString(col, row), NumberStyles.Number, VCellFormatter.NumberCulture, out double v) ? v : 0;
    public VDate GetCellValueAsVDate(int col, int row) => GetCellValue(col, row) is VDate d ? new VDate(d) : VDate.ParseTyped(GetCellValueAsString(col, row));
  }
}
