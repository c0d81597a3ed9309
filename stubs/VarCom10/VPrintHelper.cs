// Stand-in for the library's print helper and print callback: the report engine's result is a
// plain text report, put out as a file under bin/reports (a stand-in for the renderer).
using System;
using System.Collections.Generic;
using System.IO;
using DBTPReportsWrapper;
using Le.ReportService;

namespace VarCom10
{
  public class VPrintCallback
  {
    public string Title;
    public string ArchiveKey = "";
    public List<string> Lines = new List<string>();

    public VPrintCallback(string title) { Title = title; }
  }

  public class VPrintHelper
  {
    private ReportExportFormatEnum mFormat = ReportExportFormatEnum.PDF;
    private VPrintCallback mLastReport;
    private string mLastFile;
    public static List<string> sArchive = new List<string>();

    public void ChangeReportExportFormat(ReportExportFormatEnum format) => mFormat = format;
    public ReportExportFormatEnum GetReportExportFormat() => mFormat;
    public bool IsPrinting() => false;

    public void Print(VPrintCallback callback)
    {
      mLastReport = callback;
      if (callback == null) return;
      string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports");
      Directory.CreateDirectory(dir);
      mLastFile = Path.Combine(dir, callback.Title + "." + mFormat.ToString().ToLowerInvariant() + ".txt");
      ReportRenderer.Render(callback, mLastFile);
    }

    /// <summary>Archives the report of the last print under its archive key; a print that put out none leaves nothing to archive.</summary>
    public void Archive()
    {
      if (mLastReport != null) sArchive.Add(mLastReport.ArchiveKey + " " + Path.GetFileName(mLastFile));
    }
  }
}
