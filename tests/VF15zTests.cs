/*
 * Tests the F15Z form, which writes a transfer file and, for most list types, a PDF report whose
 * text form is written next to it as a .pdf.txt file. The report path is built from the company
 * number and month. Fill puts valid November input into the frame and deletes any old transfer
 * file, so that each test can check whether printing created one. PrintAction validates the fields
 * in a fixed order and stops at the first problem, showing a message and focusing that field.
 * Payment messages sent through TVObjectDetails fill the form and limit printing to the payments
 * they name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PersonnelConsts;
using VarCom10;
using VF15z;
using Xunit;

namespace Tests
{
  public class VF15zTests
  {
    [Fact]
    public void FormOpensInHostWithListsAndCompaniesAndClosesCleanly()
    {
      using Ui ui = new Ui();
      TVF15zForm form = ui.Open<TVF15zForm>("VF15z");
      Assert.Same(ui.Main, form.MdiParent);
      TVF15zListFrame frame = form.VF15zListFrame1;
      // Three list types and two sort orders are offered, and the first of each is preselected.
      Assert.Equal(3, frame.F15zListTypeVComboBox.Items.Count);
      Assert.Equal(0, frame.F15zListTypeVComboBox.SelectedIndex);
      Assert.Equal(2, frame.F15zSortTypeVComboBox.Items.Count);
      Assert.Equal(0, frame.F15zSortTypeVComboBox.SelectedIndex);
      Assert.Equal(new[] { "1000 Stadtwerke Musterstadt", "2000 Kreisverwaltung Beispiel" }, form.FirmaComboBox.Items.Cast<string>());
      Assert.True(ui.Main.ActionList.Actions.First(a => a.ID == "PrintAction").Enabled);
      // Closing disposes the form and removes it from the host's MDI children; the host itself
      // stays open.
      form.Close();
      Assert.True(form.IsDisposed);
      Assert.Empty(ui.Main.MdiChildren);
      Assert.False(ui.Main.IsDisposed);
    }

    [Fact]
    public void OneClickOnTheFormsPrintButtonPrintsOnce()
    {
      using Ui ui = new Ui();
      ui.Open<TVF15zForm>("VF15z").PrintButton.PerformClick();
      // Exactly one message appears, so one click runs the print only once. With no date entered,
      // the first check fails.
      Assert.Equal(new[] { "Bitte ein Datum eingeben." }, ui.Messages);
    }

    /// <summary>
    /// The report's text form lies in a reports folder below the base directory, named by company
    /// number 1000 and the month in yyyy-MM form.
    /// </summary>
    private static string Report(string month) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports", "F15Z 1000 " + month + ".pdf.txt");

    /// <summary>Types valid input for November 2026 into the frame; returns the new transfer file's path.</summary>
    private static string Fill(TVF15zListFrame f, string settlement = "05.11.2026")
    {
      string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "F15Z.txt");
      // The old transfer file is removed, so a File.Exists check shows whether this print wrote
      // it.
      File.Delete(file);
      f.ForValidDateVDateField.Text = "01.11.2026";
      f.FilePathVEdit.Text = file;
      f.DepartmentnameVEdit.Text = "Amt 10";
      f.SettlementdateVDateField.Text = settlement;
      f.DocumentnumberVNumberField.Text = "42";
      f.ReasonVEdit.Text = "Grund";
      f.BookingnoteVEdit.Text = "Text";
      return file;
    }

    private static void Send(string message) => new TVObjectDetails { PackageName = "VF15z", FormClassName = "TVF15zForm" }.SendMsg(ObjectDetailsMsg.ODMSG_USER, message);

    [Fact]
    public void SettingsAreSavedOnCloseAndBackOnOpen()
    {
      using Ui ui = new Ui();
      TVF15zForm form = ui.Open<TVF15zForm>("VF15z");
      string file = Fill(form.VF15zListFrame1);
      form.Close();
      TVF15zListFrame f = ui.Open<TVF15zForm>("VF15z").VF15zListFrame1;
      // These five fields survive closing and reopening; the date field and the document number
      // are not part of the check.
      Assert.Equal(new[] { file, "Amt 10", "05.11.2026", "Grund", "Text" },
        new[] { f.FilePathVEdit.Text, f.DepartmentnameVEdit.Text, f.SettlementdateVDateField.Text, f.ReasonVEdit.Text, f.BookingnoteVEdit.Text });
    }

    [Fact]
    public void PrintWritesTransferFileAndPdfReportInSortOrder()
    {
      using Ui ui = new Ui();
      TVF15zListFrame f = ui.Open<TVF15zForm>("VF15z").VF15zListFrame1;
      string file = Fill(f);
      // Sort choice 1 orders by name, which puts 1002 before 1001.
      f.F15zSortTypeVComboBox.SelectedIndex = 1;
      File.Delete(Report("2026-11"));
      ui.Run("PrintAction");
      Assert.Empty(ui.Messages);
      // The header holds department, document number, ISO settlement date, reason and booking note
      // between F15Z and U. Each payment line holds number, name, amount with a decimal point and
      // text.
      Assert.Equal(new[] { "F15Z;Amt 10;42;2026-11-05;Grund;Text;U", "1002;Albers, Jonas;120.50;Erstattung", "1001;Becker, Anna;250.00;Nachzahlung 0" }, File.ReadAllLines(file));
      string[] report = File.ReadAllLines(Report("2026-11"));
      Assert.StartsWith("    1002 Albers", report[1]);
      // The report ends with the total 120.50 + 250.00 = 370.50.
      Assert.Equal("Summe 370.50", report.Last());
    }

    [Fact]
    public void HeaderQuotesAFieldWithTheSeparatorAndFileOnlyPutsOutNoList()
    {
      using Ui ui = new Ui();
      TVF15zListFrame f = ui.Open<TVF15zForm>("VF15z").VF15zListFrame1;
      string file = Fill(f);
      f.ReasonVEdit.Text = "Erstattung;Zuschuss";
      Ui.Pick(f.F15zListTypeVComboBox, 1);
      File.Delete(Report("2026-11"));
      ui.Run("PrintAction");
      // A header field that contains the ; separator is wrapped in double quotes.
      Assert.Equal("F15Z;Amt 10;42;2026-11-05;\"Erstattung;Zuschuss\";Text;U", File.ReadLines(file).First());
      // List type 1 writes only the transfer file and no report.
      Assert.False(File.Exists(Report("2026-11")));
    }

    [Fact]
    public void PrintChecksRunInOrderShowTheirMessageAndFocusTheirField()
    {
      using Ui ui = new Ui();
      TVF15zListFrame f = ui.Open<TVF15zForm>("VF15z").VF15zListFrame1;
      string file = Fill(f);
      f.ForValidDateVDateField.Text = f.FilePathVEdit.Text = f.DepartmentnameVEdit.Text = f.SettlementdateVDateField.Text = f.DocumentnumberVNumberField.Text = "";
      // The password is set without a matching repeat, so the password check fails first, before
      // the emptied fields.
      f.PasswordVEdit.Text = "geheim";
      (TextBox field, string value, string message)[] checks =
      {
        (f.PasswordVEdit, "", "Die Passwörter stimmen nicht überein."),
        (f.ForValidDateVDateField, "01.11.2026", "Bitte ein Datum eingeben."),
        (f.FilePathVEdit, file, "Bitte einen Ausgabepfad eingeben."),
        (f.DepartmentnameVEdit, "Amt 10", "Bitte eine Dienststellen-Bezeichnung eingeben."),
        (f.SettlementdateVDateField, "05.11.2026", "Bitte eine Fälligkeit eingeben."),
        (f.DocumentnumberVNumberField, "42", "Bitte eine Belegnummer eingeben."),
      };
      // Each print shows the next check's message and focuses its field. Filling in that field
      // then lets the following check surface.
      foreach ((TextBox field, string value, string message) in checks)
      {
        ui.Run("PrintAction");
        Assert.Equal(message, ui.Messages.Last());
        Assert.Same(field, f.ActiveControl);
        field.Text = value;
      }
      Assert.False(File.Exists(file));
      ui.Run("PrintAction");
      // The final print adds no message and is the first one to write the file.
      Assert.Equal(checks.Length, ui.Messages.Count);
      Assert.True(File.Exists(file));
    }

    [Theory]
    [InlineData(false, "Bitte eine Fälligkeit eingeben.")]
    [InlineData(true, "Bitte ein Datum eingeben.")]
    public void AWrongDateStillInItsFieldReadsAsNoneOnPrint(bool forValid, string message)
    {
      using Ui ui = new Ui();
      TVF15zForm form = ui.Open<TVF15zForm>("VF15z");
      TVF15zListFrame f = form.VF15zListFrame1;
      string file = Fill(f);
      TVDateField field = forValid ? f.ForValidDateVDateField : f.SettlementdateVDateField;
      field.Focus();
      // An impossible day left in the focused field counts as empty at print, so the message is
      // the one for the empty field and nothing is written.
      field.Text = "31.02.2026";
      form.PrintButton.PerformClick();
      Assert.Equal(message, ui.Messages.Single());
      Assert.False(File.Exists(file));
    }

    [Fact]
    public void FutureSettlementAsksFirstEngineErrorIsShownAndListOnlyNeedsNoFileFields()
    {
      using Ui ui = new Ui();
      TVF15zListFrame f = ui.Open<TVF15zForm>("VF15z").VF15zListFrame1;
      string file = Fill(f, "01.01.2099");
      // Cancel on the future-date question stops the print before any file is written.
      ui.Answer(DialogResult.Cancel);
      ui.Run("PrintAction");
      Assert.Equal("Vorgegebenes Wertstellungsdatum liegt in der Zukunft.", ui.Messages.Single());
      Assert.False(File.Exists(file));
      // With no Cancel queued, the question shows again and the print goes on to write the file.
      ui.Run("PrintAction");
      Assert.True(File.Exists(file));
      // A path below an existing file cannot be written, and the message names the F15Z file.
      f.FilePathVEdit.Text = Path.Combine(file, "x");
      ui.Run("PrintAction");
      Assert.StartsWith("Die F15Z-Datei", ui.Messages.Last());
      f.ForValidDateVDateField.Text = "01.01.2020";
      f.SettlementdateVDateField.Text = "05.01.2020";
      ui.Run("PrintAction");
      // A month with no payments is reported by month and writes nothing.
      Assert.Equal("Keine Zahlungen für 2020-01.", ui.Messages.Last());
      Ui.Pick(f.F15zListTypeVComboBox, 2);
      f.ForValidDateVDateField.Text = "01.12.2026";
      f.FilePathVEdit.Text = f.DepartmentnameVEdit.Text = f.SettlementdateVDateField.Text = f.DocumentnumberVNumberField.Text = "";
      File.Delete(Report("2026-12"));
      ui.Run("PrintAction");
      // Five messages: three questions, the write error and the no-payments message. The count
      // stays at five, so the list-only type 2 needs none of the emptied file fields and still
      // writes its report.
      Assert.Equal(5, ui.Messages.Count);
      Assert.Contains("Clausen, Maria", File.ReadAllText(Report("2026-12")));
    }

    [Fact]
    public void ArchiveKeepsTheLastReportAndTheJumpShowsTheMonthsDocuments()
    {
      using Ui ui = new Ui();
      TVF15zForm form = ui.Open<TVF15zForm>("VF15z");
      Fill(form.VF15zListFrame1);
      ui.Run("PrintAction");
      // Archiving keeps the report of the last print; the jump message then names the archive key,
      // the month and the report file.
      form.ArchivAction.DoExecute();
      form.ActionCallArchive.DoExecute();
      Assert.Contains("SOCF15Z 1000 2026-11 " + Path.GetFileName(Report("2026-11")), ui.Messages.Last());
      form.VF15zListFrame1.ForValidDateVDateField.Text = "";
      // With no date entered, the jump falls back to the current month.
      form.ActionCallArchive.DoExecute();
      Assert.StartsWith("Archiv SOCF15Z 1000 " + DateTime.Today.ToString("yyyy-MM") + ":", ui.Messages.Last());
    }

    [Fact]
    public void ArchiveAfterAFileOnlyPrintStoresNoReport()
    {
      using Ui ui = new Ui();
      TVF15zForm form = ui.Open<TVF15zForm>("VF15z");
      Fill(form.VF15zListFrame1);
      ui.Run("PrintAction");
      // The jump before any archiving gives the reference message.
      form.ActionCallArchive.DoExecute();
      Ui.Pick(form.VF15zListFrame1.F15zListTypeVComboBox, 1);
      ui.Run("PrintAction");
      form.ArchivAction.DoExecute();
      form.ActionCallArchive.DoExecute();
      // After a file-only print, archiving leaves the jump message unchanged, so no report was
      // stored.
      Assert.Equal(ui.Messages[0], ui.Messages[1]);
    }

    [Fact]
    public void PaymentsMessageFillsTheFormAndPrintUsesOnlyItsPayments()
    {
      using Ui ui = new Ui();
      TVF15zForm form = ui.Open<TVF15zForm>("VF15z");
      TVF15zListFrame f = form.VF15zListFrame1;
      string file = Fill(f);
      // The payment message sets the title, reason, settlement date and the first of the
      // settlement month. Its session and payment oids are collected, each ending with ";".
      Send("1;0;P2;Erstattung;2026-11-20;1;S7;2026-11-30");
      F15zController c = (F15zController)form.GetDocumentController();
      Assert.Equal(new[] { "Übermittlung", "Erstattung", "30.11.2026", "01.11.2026", "P2;", "S7;" },
        new[] { f.TitleVLabel.Text, f.ReasonVEdit.Text, f.SettlementdateVDateField.Text, f.ForValidDateVDateField.Text, c.mPaymentSessionOids.Value, c.mPaymentOids.Value });
      ui.Run("PrintAction");
      // Printing after the message writes only the payment that the message named.
      Assert.Equal(new[] { "F15Z;Amt 10;42;2026-11-30;Erstattung;Text;U", "1002;Albers, Jonas;120.50;Erstattung" }, File.ReadAllLines(file));
    }

    [Theory]
    [InlineData("1;1;P1;Nachzahlung 0;2026-11-15;0;2026-11-30", "Aufhebung", true, "Nachzahlung")]
    [InlineData("2;0;P1;Zahlung   ;2026-11-15;P2;Erstattung 10;2026-11-20;0;2026-11-30", "Übermittlung", false, "Zahlung;Erstattung 10")]
    [InlineData("1;2;P1; 0 0;2026-11-15;0;2026-11-30", "Übermittlung", false, " 0")]
    public void PaymentsMessageCutsBookingTextsAndTitleOneIsCancellation(string message, string title, bool storno, string reason)
    {
      using Ui ui = new Ui();
      TVF15zForm form = ui.Open<TVF15zForm>("VF15z");
      Send(message);
      // A title field of 1 marks a cancellation ("Aufhebung") and sets mStorno; 2 does not. In the
      // texts a trailing number and trailing spaces are cut, and several texts are joined with
      // ";". For example, " 0 0" loses only its last " 0".
      Assert.Equal((title, storno, reason), (form.VF15zListFrame1.TitleVLabel.Text, ((F15zController)form.GetDocumentController()).mStorno, form.VF15zListFrame1.ReasonVEdit.Text));
    }

    [Fact]
    public void ListTypeTwoHidesAndDisablesTheFilePanelOthersShowIt()
    {
      using Ui ui = new Ui();
      TVF15zListFrame f = ui.Open<TVF15zForm>("VF15z").VF15zListFrame1;
      Ui.Pick(f.F15zListTypeVComboBox, 2);
      // List type 2 hides and disables the file panel VPanel2, and type 1 brings it back.
      Assert.False(f.VPanel2.Visible || f.VPanel2.Enabled);
      Ui.Pick(f.F15zListTypeVComboBox, 1);
      Assert.True(f.VPanel2.Visible && f.VPanel2.Enabled);
    }

    [Fact]
    public void ResetSelectUnchecksEveryRow()
    {
      using Ui ui = new Ui();
      TVF15zForm form = ui.Open<TVF15zForm>("VF15z");
      form.VF15zListFrame1.Grid.SetCellValue(0, 0, true);
      form.VF15zListFrame1.Grid.SetCellValue(0, 1, false);
      // ResetSelect clears the check cell in column 0 on every row, whatever its value was before.
      form.mF15zListState.ResetSelect();
      Assert.False(form.VF15zListFrame1.Grid.GetCellValueAsBool(0, 0) || form.VF15zListFrame1.Grid.GetCellValueAsBool(0, 1));
    }
  }
}
