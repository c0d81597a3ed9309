// Stand-in for the report service's renderer: puts a report out as a plain text file.
using System.IO;
using System.Linq;
using VarCom10;

namespace Le.ReportService
{
  public static class ReportRenderer
  {
    public static void Render(VPrintCallback report, string file) => File.WriteAllLines(file, new[] { report.Title }.Concat(report.Lines));
  }
}
