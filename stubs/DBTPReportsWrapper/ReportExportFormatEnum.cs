// Stand-in for the report wrapper's output formats.
namespace DBTPReportsWrapper
{
  public enum ReportExportFormatEnum { PDF, Excel, Word }
}
