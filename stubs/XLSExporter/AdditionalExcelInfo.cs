// Stand-in for XLSExporter.AdditionalExcelInfo: what a grid's Excel export writes above its rows;
// the grids' designers set none, so it holds nothing.
namespace XLSExporter
{
  public class AdditionalExcelInfo { }
}
