// Stand-in for DBTPReportsWrapper.F15z, the report engine's F15z: lists the company's payments
// of the month and writes the F15z transfer file. The payments message's payment object ids come
// as paymentOids (the caller keeps them in its mPaymentSessionOids), its session ids after them.
// The list type decides whether the file is written and whether the list is put out.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BaseComponents;
using BaseWrapper;
using DBTPReportsWrapper;
using PersonnelWrapper;
using DBTReadersWrapper;
using DBTWrapper;
using VarCom10;

namespace DBTPReportsWrapper
{
  public static class F15z
  {
    public static VPrintCallback Execute(string companyOid, VDate forValid, string password, VDate settlementDate, uint documentNumber, string department,
      string bookingNote, string reason, F15zListTypeEnum listType, string filePath, VString paymentOids, VString paymentSessionOids,
      F15zSortTypeEnum sortType, bool storno, ReportExportFormatEnum format)
    {
      Company company = Store.Active<Company>().FirstOrDefault(c => c.ObjectID == companyOid) ?? throw new VException("F15z", "Firma " + companyOid + " nicht gefunden.", 1);
      HashSet<string> only = new HashSet<string>(paymentOids.Value.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries));
      IEnumerable<Payment> payments = Store.All<Payment>().Where(p => p.GetCompany() == companyOid && p.GetDate().GetYear() == forValid.GetYear()
        && p.GetDate().GetMonth() == forValid.GetMonth() && (only.Count == 0 || only.Contains(p.ObjectID)));
      List<Payment> sorted = (sortType == F15zSortTypeEnum.Name ? payments.OrderBy(p => p.GetName()) : payments.OrderBy(p => p.GetPersonnelNumber())).ToList();
      string month = forValid.GetYear() + "-" + forValid.GetMonth().ToString("00");
      if (sorted.Count == 0) throw new VException("F15z", "Keine Zahlungen für " + month + ".", 2);

      VPrintCallback report = new VPrintCallback("F15Z " + company.GetCode() + " " + month) { ArchiveKey = "SOCF15Z " + company.GetCode() + " " + month };
      foreach (Payment p in sorted)
        report.Lines.Add(string.Format(CultureInfo.InvariantCulture, "{0,8} {1,-30} {2,12:0.00} {3}", p.GetPersonnelNumber(), p.GetName(), p.GetAmount(), p.GetBookingText()));
      report.Lines.Add(string.Format(CultureInfo.InvariantCulture, "Summe {0:0.00}", sorted.Sum(p => p.GetAmount())));

      if (listType != F15zListTypeEnum.ListOnly)
      {
        List<string> file = new List<string>
        {
          string.Join(";", new object[] { "F15Z", department, documentNumber, settlementDate.ToIso(), reason, bookingNote, storno ? "S" : "U" }.Select(Field)),
        };
        file.AddRange(sorted.Select(p => string.Join(";", new object[] { p.GetPersonnelNumber(), p.GetName(), p.GetAmount().ToString("0.00", CultureInfo.InvariantCulture), p.GetBookingText() }.Select(Field))));
        try { File.WriteAllLines(filePath, file); }
        catch (System.SystemException e) { throw new VException("F15z", "Die F15Z-Datei " + filePath + " kann nicht geschrieben werden: " + e.Message, 3); }
      }
      return listType == F15zListTypeEnum.File ? null : report;
    }

    /// <summary>A field of the file; one that holds the separator or a quote is quoted.</summary>
    private static string Field(object value)
    {
      string text = System.Convert.ToString(value, CultureInfo.InvariantCulture);
      return text.IndexOfAny(new[] { ';', '"' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
    }
  }
}
