// Stand-in for XLSExporter: the additional lines a grid's Excel export writes above its rows.
using System.Collections.Generic;

namespace XLSExporter
{
  public class AdditionalExcelInfo
  {
    public List<string> Lines = new List<string>();
  }
}
