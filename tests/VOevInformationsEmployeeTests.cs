/*
 * Tests the list form for public-service employee information. It covers filtering, new records
 * made through the employee search, saves that split a record into versions from ValidFrom, the
 * save question when a changed row is left, the history and effective views, deleting, the filter
 * panel and the withdrawal mark. Columns are addressed through the GRID_COLUMN enum, imported as
 * C. Cells are read through FormattedValue, so expected values are display texts such as
 * descriptions and dates with a decimal comma, not stored codes. Type, Select and the grid helpers
 * act on the list frame; State reaches the list state of the first MDI child.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseComponents;
using OevWrapper;
using ForwardSoftware.Windows.Forms.SharedImageLists.SharedImageListVarcom;
using PersonnelGui;
using PForms;
using VarCom10;
using VOevInformationsEmployee;
using Xunit;
using C = VOevInformationsEmployee.GRID_COLUMN;

namespace Tests
{
  public class VOevInformationsEmployeeTests
  {
    private static TVOevInformationsEmployeeListFrame Open(Ui ui) => ui.Open<TVOevInformationsEmployeeForm>("VOevInformationsEmployee").VOevInformationsEmployeeListFrame1;
    private static string Cell(TVOevInformationsEmployeeListFrame f, C col, int row) => Convert.ToString(f.Grid[(int)col, row].FormattedValue);
    private static string[] Pnrs(TVOevInformationsEmployeeListFrame f) => Enumerable.Range(0, f.Grid.RowCount).Select(r => Cell(f, C.PNR, r)).ToArray();
    /// <summary>
    /// Gives -1 when the personnel number is not listed.
    /// </summary>
    private static int Row(TVOevInformationsEmployeeListFrame f, string pnr) => Array.IndexOf(Pnrs(f), pnr);
    private static void Select(TVOevInformationsEmployeeListFrame f, C col, int row) => f.Grid.CurrentCell = f.Grid[(int)col, row];
    /// <summary>
    /// Assumes the information form is the host's first MDI child.
    /// </summary>
    private static OevInformationsEmployeeListState State(Ui ui) => ((TVOevInformationsEmployeeForm)ui.Main.MdiChildren[0]).mOevInformationsEmployeeListState;
    private static string[] Col(TVOevInformationsEmployeeListFrame f, C col) => Enumerable.Range(0, f.Grid.RowCount).Select(r => Cell(f, col, r)).ToArray();

    /// <summary>Types into a cell as a user does; false when the cell does not open for editing.</summary>
    internal static bool Type(TVOevInformationsEmployeeListFrame f, C col, int row, string text)
    {
      Select(f, col, row);
      // BeginEdit(true) selects the editor's text, so the typed text replaces it. A cell that
      // refuses to open returns false and is left unchanged.
      if (!f.Grid.BeginEdit(true)) return false;
      f.Grid.EditingControl.Text = text;
      // EndEdit commits at once, unlike leaving the cell; its result tells whether the value was
      // accepted.
      return f.Grid.EndEdit();
    }

    [Fact]
    public void FilterAndListShowsPresentOrAllEmployeesWithFormattedFields()
    {
      using Ui ui = new Ui();
      var f = Open(ui);
      ui.Run("ReloadAction");
      Assert.Contains("1001", Pnrs(f));
      // The default display shows present employees of the first company; the withdrawn 1004 and
      // the other company's 2001 are left out.
      Assert.DoesNotContain("1004", Pnrs(f));
      Assert.DoesNotContain("2001", Pnrs(f));
      int row = Row(f, "1001");
      Assert.Equal("Becker, Anna", Cell(f, C.SURNAME, row));
      // Stored codes appear as descriptions, the factor with a decimal comma, and dates as
      // day.month.year.
      Assert.Equal(new[] { "Gehobener Dienst", "Teilzeit", "Sonstige Teilzeit", "Zusatzversorgung", "Unbefristet", "0,75", "01.01.2024", "01.04.2015" },
        new[] { C.EF6, C.EF10, C.EF11, C.EF18, C.EF43, C.EF47, C.LDGVALIDFROM, C.DATEOFENTRY }.Select(c => Cell(f, c, row)));
      // Display choice 1 also lists withdrawn employees.
      f.ListDisplayForFilterVComboBox.SelectedIndex = 1;
      ui.Run("ReloadAction");
      Assert.Contains("1004", Pnrs(f));
      f.SurnameVEdit.Text = "al";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1002" }, Pnrs(f));
      // At the key date of withdrawal 30.06.2025 the withdrawn employee was still present.
      f.SurnameVEdit.Text = "";
      f.ListDisplayForFilterVComboBox.SelectedIndex = 0;
      f.FixedDateOfWithDrawalVDateField.Text = "30.06.2025";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1001", "1002", "1004" }, Pnrs(f));
      State(ui).ClearFilterFields();
      f.MoreFilterVCheckBox.Checked = true;
      f.TPEmployeeExtendedFilterPanel1.SexVComboBox.SelectedIndex = 1;
      f.TPEmployeeExtendedFilterPanel1.DateOfEntryFromVDateField.Text = "01.01.2015";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1002" }, Pnrs(f));
      // A personnel number finds a withdrawn employee too: it switches the display to "all".
      State(ui).ClearFilterFields();
      f.PersNumberVNumberField.Text = "1004";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1004" }, Pnrs(f));
      Assert.Equal(1, f.ListDisplayForFilterVComboBox.SelectedIndex);
    }

    [Fact]
    public void NewRecordTakesTheSearchedEmployeeOnlyEditableCellsAndIsStored()
    {
      using Ui ui = new Ui();
      var f = Open(ui);
      ui.Run("ReloadAction");
      ui.Run("NewAction");
      int row = f.Grid.RowCount - 1;
      Select(f, C.PNR, row);
      // Picks the third hit in the employee search.
      ui.Answer(w => { ((TVEmployeeSearchForm)w).HitsListBox.SelectedIndex = 2; return Ui.Close(w, DialogResult.OK); });
      f.DetailAction.DoExecute();
      Assert.Equal(new[] { "1003", "Clausen, Maria" }, new[] { Cell(f, C.PNR, row), Cell(f, C.SURNAME, row) });
      // The name and ValidTo never open for editing in a new row; ValidFrom, EF6 and EF13 do.
      Assert.False(Type(f, C.SURNAME, row, "X"));
      Assert.False(Type(f, C.LDGVALIDTO, row, "01.01.2030"));
      Assert.True(Type(f, C.LDGVALIDFROM, row, "01.11.2026"));
      Assert.True(Type(f, C.EF6, row, "Höherer Dienst"));
      Assert.True(Type(f, C.EF13, row, "20"));
      ui.Run("SaveAction");
      Assert.Empty(ui.Messages);
      // The description chosen for EF6 is stored as its code, together with the employee, company
      // and personnel number taken from the search.
      Assert.Contains(Store.All<OevInformationsEmployeeWrapper>(), r => r.Get("Employee") == "E3" && r.Get("EF6") == "PS_EF6_4" && r.Get("EF13") == "20" && r.Get("Company") == "C1" && r.Get("PersNr") == "1003");
      ui.Run("ReloadAction");
      Assert.Equal("Höherer Dienst", Cell(f, C.EF6, Row(f, "1003")));
    }

    [Fact]
    public void ChangedRecordIsStoredAsVersionFromItsValidFrom()
    {
      using Ui ui = new Ui();
      var f = Open(ui);
      ui.Run("ReloadAction");
      int row = Row(f, "1002");
      Type(f, C.LDGVALIDFROM, row, "01.12.2026");
      Select(f, C.EF6, row);
      f.Grid.BeginEdit(true);
      // Picks the fourth EF6 item in the opened combo editor; it is stored as a different code.
      Ui.Pick((ComboBox)f.Grid.EditingControl, 3);
      ui.Run("SaveAction");
      // The old version ends the day before the new ValidFrom, and the new version stays open.
      Assert.Equal(new[] { "2019-01-01 2026-11-30 PS_EF6_4", "2026-12-01  PS_EF6_3" },
        Store.History<OevInformationsEmployeeWrapper>("OEV2").Select(v => v.Get("ValidFrom") + " " + v.Get("ValidUntil") + " " + v.Get("EF6")));
      // A version before the later one ends the day before it.
      Type(f, C.LDGVALIDFROM, row, "01.06.2026");
      ui.Run("SaveAction");
      Assert.Equal(new[] { "2019-01-01 2026-05-31", "2026-06-01 2026-11-30", "2026-12-01 " },
        Store.History<OevInformationsEmployeeWrapper>("OEV2").Select(v => v.Get("ValidFrom") + " " + v.Get("ValidUntil")));
      ui.Run("ReloadAction");
      // After a reload the row shows its latest version.
      Assert.Equal("01.12.2026", Cell(f, C.LDGVALIDFROM, Row(f, "1002")));
    }

    [Fact]
    public void LeavingAChangedRowAsksWhetherToSaveYesStoresItNoRestoresIt()
    {
      using Ui ui = new Ui();
      var f = Open(ui);
      ui.Run("ReloadAction");
      // Row 1 changes, and moving to row 0 asks the save question; Yes stores the change.
      Type(f, C.EF13, 1, "20");
      ui.Answer(DialogResult.Yes);
      Select(f, C.EF13, 0);
      Assert.Equal("20", Store.History<OevInformationsEmployeeWrapper>("OEV2").Single().Get("EF13"));
      Type(f, C.EF13, 0, "33");
      // No on the next question restores row 0 to its stored value and puts the cursor on row 1.
      ui.Answer(DialogResult.No);
      Select(f, C.EF13, 1);
      Assert.Equal(new[] { "30", "20" }, Col(f, C.EF13));
      Assert.Equal(1, f.Grid.CurrentCell.RowIndex);
      Assert.Equal(2, ui.Messages.Count(m => m == "Sollen die Änderungen gespeichert werden?"));
    }

    [Fact]
    public void MistypedValidFromIsRefusedByTheStoreAndASaveOnLeavingKeepsTheRow()
    {
      using Ui ui = new Ui();
      var f = Open(ui);
      ui.Run("ReloadAction");
      int count = Store.Records.Count;
      Type(f, C.LDGVALIDFROM, 1, "32.13.2026");
      // The save is refused with a message, because the store does not take the impossible date.
      ui.Run("SaveAction");
      ui.Answer(DialogResult.Yes);
      Select(f, C.EF13, 0);
      // Leaving the row with Yes tries the save again and gets the same refusal; the row stays
      // current.
      Assert.Equal(new[] { "Bitte ein gültiges Gültig-ab-Datum eingeben.", "Sollen die Änderungen gespeichert werden?", "Bitte ein gültiges Gültig-ab-Datum eingeben." }, ui.Messages);
      Assert.Equal(1, f.Grid.CurrentCell.RowIndex);
      Assert.Equal(count, Store.Records.Count);
      // No record was added, and the stored ValidFrom is unchanged.
      Assert.Equal("2019-01-01", Store.History<OevInformationsEmployeeWrapper>("OEV2").Single().Get("ValidFrom"));
    }

    [Fact]
    public void HistoryAllEffectiveAndEffectiveAtDateOfSelectedRecord()
    {
      using Ui ui = new Ui();
      var form = ui.Open<TVOevInformationsEmployeeForm>("VOevInformationsEmployee");
      var f = form.VOevInformationsEmployeeListFrame1;
      var h = form.VOevInformationsEmployeeListFrame2;
      ui.Run("ReloadAction");
      Select(f, C.PNR, Row(f, "1001"));
      f.HistoryAction.DoExecute();
      // The history lists both versions of the selected record, and the earlier one is closed.
      Assert.Equal(new[] { "01.01.2020", "01.01.2024" }, Col(h, C.LDGVALIDFROM));
      Assert.Equal(new[] { "31.12.2023", "" }, Col(h, C.LDGVALIDTO));
      // OK with no date entered lists every effective record: three rows.
      ui.Answer(w => Ui.Close(w, DialogResult.OK));
      h.EffectiveAction.DoExecute();
      Assert.Equal(3, h.Grid.RowCount);
      ui.Answer(w => { w.Controls.OfType<TVDateField>().Single().Text = "01.06.2022"; return Ui.Close(w, DialogResult.OK); });
      h.EffectiveAction.DoExecute();
      // With a date, only the version in effect then is listed.
      Assert.Equal(new[] { "01.01.2020 31.12.2023 Mittlerer Dienst" }, Enumerable.Range(0, h.Grid.RowCount).Select(r => Cell(h, C.LDGVALIDFROM, r) + " " + Cell(h, C.REVALIDTO, r) + " " + Cell(h, C.EF6, r)));
      Assert.Equal("Wirksam am 01.06.2022", h.PTopPanel1.DateLabel.Text);
      // History rows are read-only, and BackAction returns to the list page.
      Assert.False(form.mOevInformationsEmployeeHistoryState.GridIsCellEditable((int)C.EF6, 0));
      ui.Run("BackAction");
      Assert.Equal(0, form.VPageControlWithoutTabs1.ActivePageIndex);
    }

    [Fact]
    public void DeleteRemovesTheSelectedRecordAfterConfirmation()
    {
      using Ui ui = new Ui();
      var form = ui.Open<TVOevInformationsEmployeeForm>("VOevInformationsEmployee");
      var f = form.VOevInformationsEmployeeListFrame1;
      // The second company has only 2001. A confirmed delete removes it from the grid and its
      // history from the store.
      form.FirmaComboBox.SelectedIndex = 1;
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "2001" }, Pnrs(f));
      ui.Answer(DialogResult.Yes);
      f.DeleteAction.DoExecute();
      Assert.Empty(Pnrs(f));
      Assert.Empty(Store.History<OevInformationsEmployeeWrapper>("OEV5"));
    }

    [Fact]
    public void FilterPanelClearsSwitchesExtendedFilterAndFollowsCompany()
    {
      using Ui ui = new Ui();
      var form = ui.Open<TVOevInformationsEmployeeForm>("VOevInformationsEmployee");
      var f = form.VOevInformationsEmployeeListFrame1;
      var ext = f.TPEmployeeExtendedFilterPanel1;
      f.MoreFilterVCheckBox.Checked = true;
      // The extended filter gives a height of 230, and 109 without it.
      Assert.Equal(230, f.PageControl1.Height);
      f.PersNumberVNumberField.Text = "1001";
      f.SurnameVEdit.Text = "B";
      f.FixedDateOfWithDrawalVDateField.Text = "30.06.2025";
      f.ListDisplayForFilterVComboBox.SelectedIndex = 1;
      ext.SexVComboBox.SelectedIndex = 1;
      f.ClearFilterButton.PerformClick();
      Assert.Equal(new[] { "", "", "" }, new[] { f.PersNumberVNumberField.Text, f.SurnameVEdit.Text, f.FixedDateOfWithDrawalVDateField.Text });
      // Clearing resets the display to choice 0 and the sex choice to -1, in addition to the text
      // fields.
      Assert.Equal(new[] { 0, -1 }, new[] { f.ListDisplayForFilterVComboBox.SelectedIndex, ext.SexVComboBox.SelectedIndex });
      ext.DateOfEntryFromVDateField.Text = "01.01.2015";
      f.MoreFilterVCheckBox.Checked = false;
      Assert.Equal(109, f.PageControl1.Height);
      // Switching the extended filter off also empties its fields.
      Assert.Equal("", ext.DateOfEntryFromVDateField.Text);
      ui.Run("ReloadAction");
      Assert.NotEmpty(Pnrs(f));
      form.FirmaComboBox.SelectedIndex = 1;
      // A company change empties the list before any reload and moves the filter to C2.
      Assert.Empty(Pnrs(f));
      Assert.Equal("C2", ext.GetFilter().OidCompany);
    }

    [Fact]
    public void WithdrawnEmployeesNumberCellIsMarked()
    {
      using Ui ui = new Ui();
      var f = Open(ui);
      f.ListDisplayForFilterVComboBox.SelectedIndex = 1;
      ui.Run("ReloadAction");
      // Moving the current cell to EF6 keeps the PNR cells out of the selection colour while the
      // grid is drawn.
      Select(f, C.EF6, 0);
      using Bitmap b = new Bitmap(f.Grid.Width, f.Grid.Height);
      f.Grid.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
      // Samples a pixel 4 px inside the top right of the PNR cell. The check compares ToArgb
      // values, because Color equality also compares names.
      Color Mark(string pnr) { Rectangle r = f.Grid.GetCellDisplayRectangle((int)C.PNR, Row(f, pnr), false); return b.GetPixel(r.Right - 4, r.Top + 4); }
      Assert.Equal(VarcomMarks.WithDrawal.ToArgb(), Mark("1004").ToArgb());
      Assert.NotEqual(VarcomMarks.WithDrawal.ToArgb(), Mark("1002").ToArgb());
    }

    [Fact]
    public void SaveWarnsOfAValidFromInTheJournalizedPeriod()
    {
      // During an entry the warning is skipped (WorkflowTests: the entry's save shows only the end message).
      using Ui ui = new Ui();
      var form = ui.Open<TVOevInformationsEmployeeForm>("VOevInformationsEmployee");
      ui.Run("ReloadAction");
      var f = form.VOevInformationsEmployeeListFrame1;
      // A ValidFrom inside the settled period gives a single warning on save that names the
      // settled-until date.
      Type(f, C.LDGVALIDFROM, Row(f, "1001"), "01.10.2026");
      ui.Run("SaveAction");
      Assert.Contains("abgerechnet bis 31.10.2026", Assert.Single(ui.Messages));
    }
  }
}
