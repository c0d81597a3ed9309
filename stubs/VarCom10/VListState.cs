// Stand-in for the GUI framework's list state: the business objects of a list, the grid that
// shows them row by row through FillData, the selected position and printing.
using System.Collections.Generic;
using BaseWrapper;
using VarCom10.Attributes;

namespace VarCom10
{
  public abstract class VListState<T, F> : VState, IGridState where T : class
  {
    protected List<T> mBos = new List<T>();
    protected int mPos = -1;
    protected VStateGrid mGrid;
    protected VPrintHelper mPrintHelper = new VPrintHelper();
    /// <summary>Whether the running detail search must show its dialog (false for a text typed into the cell).</summary>
    protected bool mMustShow = true;

    protected VListState(VDocumentController controller, VStateGrid grid, VState previous) : base(controller, previous)
    {
      mGrid = grid;
    }

    public T GetPos(int pos) => pos >= 0 && pos < mBos.Count ? mBos[pos] : null;
    public T GetSelected() => GetPos(mPos);
    public override bool IsValid() => mPos >= 0 && mPos < mBos.Count;
    public void ClearBos()
    {
      mBos.Clear();
      mPos = -1;
      mGrid.RowsCount = 0;
    }

    /// <summary>Writes every business object into its grid row and selects the first.</summary>
    public virtual void FillAndSelect()
    {
      mGrid.RowsCount = mBos.Count;
      for (mPos = 0; mPos < mBos.Count; mPos++) FillData();
      SetSelected(mBos.Count > 0 ? 0 : -1);
    }

    public virtual void GridDetailInvoked(int col, int row, ref string s, bool mustShow) { }

    void IGridState.GridDetailInvoked(int col, int row, ref string s, bool mustShow)
    {
      mMustShow = mustShow;
      GridDetailInvoked(col, row, ref s, mustShow);
    }

    public virtual bool SetSelected(int pos)
    {
      mPos = pos;
      return true;
    }

    public virtual VCellFormatter GridGetCellFormatter(int col, int row) => null;
    public virtual bool GridIsCellEditable(int col, int row) => true;

    public override bool IsFirstItem() => mPos <= 0;
    public override bool IsLastItem() => mPos >= mBos.Count - 1;
    public override void First() => Select(0);
    public override void Previous() => Select(mPos - 1);
    public override void Next() => Select(mPos + 1);
    public override void Last() => Select(mBos.Count - 1);

    /// <summary>The grid selects the row through SetSelected as its current cell moves; a grid without cells leaves it to Select.</summary>
    private void Select(int pos)
    {
      if (pos < 0 || pos >= mBos.Count) return;
      if (pos < mGrid.RowCount && mGrid.ColumnCount > 0) mGrid.CurrentCell = mGrid[0, pos];
      else SetSelected(pos);
      mDocumentController.UpdateActions();
    }

    public virtual VPrintCallback GetPrintCallback() => null;
    public bool IsPrintStopActionEnabled() => mPrintHelper.IsPrinting();

    public override void Print()
    {
      mPrintHelper.Print(GetPrintCallback());
    }
  }
}
