// Stand-in for the library's grid-state contract: what a VStateGrid asks of the state it shows.
using VarCom10;

namespace VarCom10.Attributes
{
  public interface IGridState
  {
    bool SetSelected(int pos);
    VCellFormatter GridGetCellFormatter(int col, int row);
    bool GridIsCellEditable(int col, int row);
    void GridDetailInvoked(int col, int row, ref string s, bool mustShow);
  }
}
