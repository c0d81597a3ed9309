/*
 * Drives the wage-factor list form through the Ui host and checks what a user would see. Each test
 * opens the form in a fresh Ui and usually goes through Open, so the grid is already loaded. It
 * then edits filter fields or grid cells, runs named actions and checks three things: grid cells,
 * the texts gathered in ui.Messages, and the EEWageFactor records kept in Store. Dialogs never
 * wait for a user, because ui.Answer queues the reply before the action that opens them. The reply
 * is either a DialogResult or a callback, such as Pick, that fills the dialog and closes it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseComponents;
using PersonnelBosEEWrapper;
using PersonnelConsts;
using ForwardSoftware.Windows.Forms.SharedImageLists.SharedImageListVarcom;
using VarCom10;
using VEEWageFactorDBT;
using Xunit;

namespace Tests
{
  public class VEEWageFactorDBTTests
  {
    /// <summary>
    /// Convert.ToString turns a null cell value into an empty string, so blank cells compare equal
    /// to "".
    /// </summary>
    private static string Cell(VStateGrid grid, int col, int row) => Convert.ToString(grid.GetCellValue(col, row));
    /// <summary>
    /// Reads one column from the first row to the last, so the order of the array is the grid's row
    /// order.
    /// </summary>
    private static string[] Column(VStateGrid grid, int col) => Enumerable.Range(0, grid.RowCount).Select(r => Cell(grid, col, r)).ToArray();

    /// <summary>Picks the hit starting with the text in the open search form.</summary>
    internal static Func<Form, bool> Pick(string text) => f =>
    {
      // The search form's hit list is the first ListBox among its direct controls.
      ListBox hits = f.Controls.OfType<ListBox>().First();
      // The hit is found by a case-sensitive prefix match. With no match, FindIndex gives -1,
      // which leaves nothing selected.
      hits.SelectedIndex = hits.Items.Cast<string>().ToList().FindIndex(h => h.StartsWith(text));
      // Returning the result of Ui.Close lets this callback serve as a queued dialog answer.
      return Ui.Close(f, DialogResult.OK);
    };

    /// <summary>
    /// Opening alone leaves the grid empty; running ReloadAction afterwards fills it with the
    /// unfiltered list.
    /// </summary>
    private static TVEEWageFactorDBTForm Open(Ui ui)
    {
      TVEEWageFactorDBTForm form = ui.Open<TVEEWageFactorDBTForm>("VEEWageFactorDBT");
      ui.Run("ReloadAction");
      return form;
    }

    [Fact]
    public void ReloadFiltersAndShowsTheColumnsAndTheMaximumHitsError()
    {
      using Ui ui = new Ui();
      TVEEWageFactorDBTForm form = Open(ui);
      TVEEWageFactorDBTCBListFrame frame = form.VEEWageFactorDBTCBListFrame1;
      // The first reload lists three employees; 1004 shows up below only when asked for by number
      // or when all records are shown.
      Assert.Equal(new[] { "1001", "1002", "1003" }, Column(frame.Grid, 0));
      // Columns 1 to 14 of the second row appear in grid order, and blank optional cells read as
      // "".
      Assert.Equal(new[] { "Albers, Jonas", "L200", "Überstunden", "True", "01.12.2025", "", "01.01.2026", "", "12.5", "Anzahl/Menge", "01.01.2019", "", "False", "0" },
        Enumerable.Range(1, 14).Select(c => Cell(frame.Grid, c, 1)));
      // Column 14 of the first row holds "5", the value that the version test later keeps on the
      // closed version.
      Assert.Equal("5", Cell(frame.Grid, 14, 0));
      frame.PersNumberVNumberField.Text = "1004";
      ui.Run("ReloadAction");
      // A personnel number finds 1004 even though the first reload left it out, and the display
      // filter then reads "Alle".
      Assert.Equal(new[] { "1004" }, Column(frame.Grid, 0));
      Assert.Equal("Alle", frame.ListDisplayForFilterVComboBox.Text);
      frame.PersNumberVNumberField.Text = "";
      // The lower-case code still matches rows, so the wage-factor filter does not depend on case.
      frame.WageFactorVEditPanel.Text = "l1";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1001", "1004" }, Column(frame.Grid, 0));
      frame.WageFactorVEditPanel.Text = "";
      frame.SurnameVEdit.Text = "cl";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1003" }, Column(frame.Grid, 0));

      // Changing the SystemOptions record in Store is the way the hit limit for the next reload is
      // set.
      VRecord options = Store.Records.First(r => r.F["@Type"] == "SystemOptions");
      frame.SurnameVEdit.Text = "";
      options.F["MaxHitsForCallback"] = "2";
      ui.Run("ReloadAction");
      // With MaxHitsForCallback at 2, only two rows load, and the message names that limit.
      Assert.Equal(2, frame.Grid.RowCount);
      Assert.Contains("mehr als 2 Treffer", ui.Messages.Last());
      // With the options record gone, there is no limit: all four rows load and no message is
      // added.
      Store.Records.Remove(options);
      ui.Messages.Clear();
      ui.Run("ReloadAction");
      Assert.Equal(4, frame.Grid.RowCount);
      Assert.Empty(ui.Messages);
    }
  
    [Fact]
    public void NewEntryTakesEmployeeAndWageFactorFromTheSearchesAndOffersTheFixedPayment()
    {
      using Ui ui = new Ui();
      TVEEWageFactorDBTForm form = Open(ui);
      VStateGrid grid = form.VEEWageFactorDBTCBListFrame1.Grid;
      // NewAction adds a row at the end and makes it the current row.
      ui.Run("NewAction");
      int row = grid.RowCount - 1;
      Assert.Equal(row, grid.CurrentCell.RowIndex);
      ui.Run("SaveAction");
      // Saving with no employee and no wage factor is refused, and the cursor goes to column 0,
      // the first missing field.
      Assert.Equal("Bitte Personalnummer und Lohnfaktor eingeben.", ui.Messages.Last());
      Assert.Equal(0, grid.CurrentCell.ColumnIndex);
      // The search answer is queued first, because InvokeDetail opens the search form for the
      // current cell.
      ui.Answer(Pick("1002"));
      grid.InvokeDetail();
      Assert.Equal("Albers, Jonas", Cell(grid, 1, row));
      ui.Run("SaveAction");
      // Once the employee is filled in, the same refusal moves the cursor to column 2, the
      // wage-factor field still missing.
      Assert.Equal(2, grid.CurrentCell.ColumnIndex);
      ui.Answer(Pick("L300"));
      grid.InvokeDetail();
      // Picking a wage factor also fills its description, the flag in column 4 and the unit text
      // in column 10.
      Assert.Equal(new[] { "L300", "Stundenlohn", "False" }, new[] { 2, 3, 4 }.Select(c => Cell(grid, c, row)));
      Assert.Equal("Lohnsatz", Cell(grid, 10, row));
      grid[9, row].Value = 21.5;
      // Dues show with three decimals and a decimal comma; the number of places comes from the
      // chosen wage factor, as the dues test shows with two places.
      Assert.Equal("21,500", grid[9, row].FormattedValue);
      grid[7, row].Value = "01.11.2026";
      // Yes is queued for the fixed-payment question that the save of a new entry asks.
      ui.Answer(DialogResult.Yes);
      ui.Run("SaveAction");
      Assert.Equal("Soll jetzt eine feste Zahlung zu diesem Lohnfaktor erfasst werden?", ui.Messages.Last());
      // The stored record links the object IDs E2 and WF3, not the personnel number and code shown
      // in the grid.
      EEWageFactor saved = Store.All<EEWageFactor>().Single(w => w.Get("Employee") == "E2" && w.Get("WageFactor") == "WF3");
      Assert.Equal(21.5, saved.GetHistory().GetDues());
      // Answering Yes opens the fixed-payment package as an MDI child; here it is a
      // TVMissingPackageForm whose ID and message text show the target form and the saved entry's
      // ObjectID.
      TVMissingPackageForm payment = ui.Main.MdiChildren.OfType<TVMissingPackageForm>().Single();
      Assert.Equal("VEEFixedPaymentDBT.TVEEFixedPaymentDBTForm", payment.ID);
      Assert.Contains("ObjectID=" + saved.ObjectID, payment.MessagesBox.Text);

      // The payment form is now active, so the wage-factor form is activated again before its
      // actions are run.
      form.Activate();
      ui.Run("NewAction");
      row = grid.RowCount - 1;
      ui.Answer(Pick("1003"));
      // InvokeDetail acts on the current cell, so the cell is selected first; both searches are
      // then answered from their queued picks.
      grid.SelectCellAt(0, row);
      grid.InvokeDetail();
      ui.Answer(Pick("L100"));
      grid.SelectCellAt(2, row);
      grid.InvokeDetail();
      grid[7, row].Value = "01.11.2026";
      ui.Messages.Clear();
      ui.Run("SaveAction");
      // The employee now has two wage-factor entries, and this save added no message at all.
      Assert.Equal(2, Store.All<EEWageFactor>().Count(w => w.Get("Employee") == "E3"));
      Assert.Empty(ui.Messages);
    }
  
    /// <summary>Types the text into the cell's editor as a user does; leaving the cell takes it.</summary>
    internal static void Type(VStateGrid grid, int col, int row, string text)
    {
      // BeginEdit(false) opens the editor without selecting its text. There is no EndEdit, so the
      // typed value is taken only when the current cell moves on, and callers always move it
      // afterwards.
      grid.CurrentCell = grid[col, row];
      grid.BeginEdit(false);
      grid.EditingControl.Text = text;
    }

    [Fact]
    public void TypedPersonnelNumberAndWageFactorCodeAreLookedUpAndSaved()
    {
      using Ui ui = new Ui();
      VStateGrid grid = Open(ui).VEEWageFactorDBTCBListFrame1.Grid;
      ui.Run("NewAction");
      int row = grid.RowCount - 1;
      // Each Type is committed by the next move, and the lookups for the number and the code run
      // at that moment.
      Type(grid, 0, row, "1002");
      Type(grid, 2, row, "l3");
      Type(grid, 7, row, "01.11.2026");
      Assert.Equal(new[] { "Albers, Jonas", "L300", "Stundenlohn" }, new[] { 1, 2, 3 }.Select(c => Cell(grid, c, row)));
      // No is queued so that the fixed-payment question closes without opening the payment form.
      ui.Answer(DialogResult.No);
      ui.Run("SaveAction");
      Assert.Single(Store.All<EEWageFactor>(), w => w.Get("Employee") == "E2" && w.Get("WageFactor") == "WF3");
      ui.Run("NewAction");
      // A partial number that fits several employees opens the search when the cell is left, so
      // the pick is queued before typing.
      ui.Answer(Pick("1003"));
      Type(grid, 0, grid.RowCount - 1, "10");
      grid.CurrentCell = grid[2, grid.RowCount - 1];
      Assert.Equal("Clausen, Maria", Cell(grid, 1, grid.RowCount - 1));
    }

    [Fact]
    public void LookupInARowKeepsWhatIsTypedInItsOtherCells()
    {
      using Ui ui = new Ui();
      VStateGrid grid = Open(ui).VEEWageFactorDBTCBListFrame1.Grid;
      ui.Run("NewAction");
      int row = grid.RowCount - 1;
      // The date and the dues are typed first; the two lookups that follow must leave them
      // unchanged.
      Type(grid, 7, row, "01.01.2027");
      Type(grid, 9, row, "5");
      Type(grid, 0, row, "1003");
      Type(grid, 2, row, "l2");
      grid.CurrentCell = grid[7, row];
      Assert.Equal(new[] { "1003", "L200", "01.01.2027", "5" }, new[] { 0, 2, 7, 9 }.Select(c => Cell(grid, c, row)));
    }

    [Fact]
    public void NewRowLeftWithNeinShowsItsEmptyRecord()
    {
      using Ui ui = new Ui();
      VStateGrid grid = Open(ui).VEEWageFactorDBTCBListFrame1.Grid;
      ui.Run("NewAction");
      // Row 3 is the new row, after the three rows the reload shows; it gets only a wage-factor
      // code.
      Type(grid, 2, 3, "l3");
      // No answers the save question raised when the row is left. The row then goes back to its
      // empty record, which clears the looked-up description and unit as well.
      ui.Answer(DialogResult.No);
      grid.CurrentCell = grid[2, 0];
      Assert.Equal(new[] { "", "", "" }, new[] { 2, 3, 10 }.Select(c => Cell(grid, c, 3)));
    }

    [Fact]
    public void TypedDuesWithTheDecimalCommaAreStoredAndShownWithTheWageFactorsPlaces()
    {
      using Ui ui = new Ui();
      VStateGrid grid = Open(ui).VEEWageFactorDBTCBListFrame1.Grid;
      // The decimal comma typed as a user would; moving to column 7 commits the text before the
      // save.
      Type(grid, 9, 0, "7,5");
      grid.CurrentCell = grid[7, 0];
      ui.Run("SaveAction");
      Assert.Equal(7.5, EEWageFactor.GetActiveEffectiveEEWageFactorHistory("EWF1").Last().GetHistory().GetDues());
      // The stored value 7.5 shows with two places, which differs from the three places of the
      // wage factor in the new-entry test.
      Assert.Equal("7,50", grid[9, 0].FormattedValue);
    }

    [Fact]
    public void ChangedEntryIsStoredAsVersionFromItsValidFromWithoutTheFixedPaymentQuestion()
    {
      using Ui ui = new Ui();
      VStateGrid grid = Open(ui).VEEWageFactorDBTCBListFrame1.Grid;
      // Columns 9, 4, 13 and 14 are dues, print flag, no-automatic-increase flag and salary group;
      // column 7 is the new ValidFrom.
      grid[9, 0].Value = 3350.0;
      grid[4, 0].Value = false;
      grid[13, 0].Value = true;
      grid[14, 0].Value = "7";
      grid[7, 0].Value = "01.12.2026";
      ui.Run("SaveAction");
      EEWageFactor[] versions = EEWageFactor.GetAllEEWageFactorHistory("EWF1").ToArray();
      // The old version now ends the day before the new ValidFrom, and the new version has an
      // empty ValidUntil. Only the new version carries the changed values.
      Assert.Equal(new[] { "2024-01-01 2026-11-30 3200 True False 5", "2026-12-01  3350 False True 7" }, versions.Select(v =>
        v.Get("ValidFrom") + " " + v.Get("ValidUntil") + " " + v.GetHistory().GetDues() + " " + v.GetHistory().GetPrintOnStatementOfEarnings() + " " + v.GetHistory().GetNoAutomaticIncrease() + " " + v.GetHistory().GetSalaryGroup()));
      // After the save, the current row is still the edited employee's row.
      Assert.Equal("1001", Cell(grid, 0, grid.CurrentCell.RowIndex));
      grid.CurrentCell = grid[9, 1];
      grid[9, 1].Value = 14.0;
      ui.Run("SaveAction");
      // A change without a new ValidFrom keeps the salary group at 0.
      Assert.Equal(14, EEWageFactor.GetActiveEffectiveEEWageFactorHistory("EWF2").Last().GetHistory().GetDues());
      Assert.Equal(0, EEWageFactor.GetActiveEffectiveEEWageFactorHistory("EWF2").Last().GetHistory().GetSalaryGroup());
      // ui.Messages holds only the settled-period warning from the second save. So the first save,
      // whose ValidFrom lies after the settled month, neither warned nor asked about a fixed
      // payment.
      Assert.Equal(new[] { "Das Gültig-ab-Datum liegt vor dem abgerechneten Zeitraum (abgerechnet bis 31.10.2026)." }, ui.Messages);
    }

    [Fact]
    public void OnlyAllowedCellsEditAndClearingCodeOrDescriptionClearsTheOtherAndWithdrawnIsMarked()
    {
      using Ui ui = new Ui();
      TVEEWageFactorDBTCBListFrame frame = Open(ui).VEEWageFactorDBTCBListFrame1;
      VStateGrid grid = frame.Grid;
      // A cell counts as editable when BeginEdit opens it; the edit is then cancelled and ended so
      // that nothing changes.
      Func<int, int, bool> editable = (col, row) => { grid.CurrentCell = grid[col, row]; bool rv = grid.BeginEdit(false); grid.CancelEdit(); grid.EndEdit(); return rv; };
      // A loaded row opens only columns 4, 7, 9, 13 and 14.
      Assert.Equal(new[] { false, false, false, false, true, false, false, true, false, true, false, false, false, true, true }, Enumerable.Range(0, 15).Select(c => editable(c, 0)));
      ui.Run("NewAction");
      // A new row also opens columns 0, 2 and 3 for lookup, but never the employee name in column
      // 1.
      Assert.Equal(new[] { true, false, true, true, true }, Enumerable.Range(0, 5).Select(c => editable(c, 3)));
      ui.Answer(Pick("L200"));
      grid.CurrentCell = grid[2, 3];
      grid.InvokeDetail();
      Assert.Equal("Überstunden", Cell(grid, 3, 3));
      // A single space counts as a cleared code. Leaving the cell then clears the description too.
      grid[2, 3].Value = " ";
      grid.CurrentCell = grid[3, 3];
      Assert.Equal("", Cell(grid, 3, 3));
      ui.Answer(Pick("L200"));
      grid.CurrentCell = grid[2, 3];
      grid.InvokeDetail();
      grid.CurrentCell = grid[3, 3];
      // Clearing the description works the other way round: leaving the cell clears the code.
      grid[3, 3].Value = "";
      grid.CurrentCell = grid[4, 3];
      Assert.Equal("", Cell(grid, 2, 3));

      // Display choice 1 includes the withdrawn employee, and only that fourth row's number cell
      // has the withdrawal back colour.
      frame.ListDisplayForFilterVComboBox.SelectedIndex = 1;
      ui.Run("ReloadAction");
      grid.Refresh();
      Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(0, 4).Select(r => grid[0, r].Style.BackColor == VarcomMarks.WithDrawal));
    }
  
    [Fact]
    public void HistoryListShowsHistoryAllEffectiveAndEffectiveAtADateReadOnly()
    {
      using Ui ui = new Ui();
      TVEEWageFactorDBTForm form = Open(ui);
      form.VEEWageFactorDBTCBListFrame1.Grid.CurrentCell = form.VEEWageFactorDBTCBListFrame1.Grid[0, 1];
      TVEEWageFactorDBTListFrame list = form.VEEWageFactorDBTListFrame1;
      // Queues a date for the date dialog when one is given, and shows the list page, which must
      // be page 1. It returns the dues column joined with spaces and goes back with BackAction.
      Func<ToolStripButton, string, string> show = (button, date) =>
      {
        if (date != null) ui.Answer(f => { f.Controls.OfType<TVDateField>().Single().Text = date; return Ui.Close(f, DialogResult.OK); });
        button.PerformClick();
        Assert.Equal(1, form.VPageControlWithoutTabs1.ActivePageIndex);
        string rv = string.Join(" ", Column(list.Grid, 9));
        ui.Run("BackAction");
        return rv;
      };
      // The history of the current entry shows its two versions, and the top panel names the
      // employee.
      Assert.Equal("10 12.5", show(form.HistoryToolButton, null));
      Assert.Equal("1002 Albers, Jonas", list.PTopPanel1.EmployeeLabel.Text);
      list.Grid.CurrentCell = list.Grid[9, 0];
      // The history list does not open cells for editing.
      Assert.False(list.Grid.BeginEdit(false));
      // With a date, only the versions in effect on that day are listed, and the date label states
      // that day.
      Assert.Equal("10 11", show(form.EffectiveToolButton, "15.11.2025"));
      Assert.Equal("Wirksam am 15.11.2025", list.PTopPanel1.DateLabel.Text);
      // An empty date lists every effective version: here three rows.
      Assert.Equal("10 11 12.5", show(form.EffectiveToolButton, ""));
      Assert.Equal(0, form.VPageControlWithoutTabs1.ActivePageIndex);
    }

    [Fact]
    public void PersonnelNumberSentByAnotherPackageLoadsThatEmployee()
    {
      using Ui ui = new Ui();
      TVEEWageFactorDBTForm form = ui.Open<TVEEWageFactorDBTForm>("VEEWageFactorDBT");
      // Another document is opened after the wage-factor form, so that form is no longer the
      // active MDI child.
      ui.Open<TVDocument>("VF15z");
      // An ODMSG_USER message that carries a personnel number loads only that employee and brings
      // the form to the front, without a reload first.
      new TVObjectDetails { PackageName = "VEEWageFactorDBT", FormClassName = "TVEEWageFactorDBTForm" }.SendMsg(ObjectDetailsMsg.ODMSG_USER, 1004);
      Assert.Equal(new[] { "1004" }, Column(form.VEEWageFactorDBTCBListFrame1.Grid, 0));
      Assert.Same(form, ui.Main.ActiveMdiChild);
    }

    [Fact]
    public void FilterPanelClearsExtendsAndFollowsTheCompany()
    {
      using Ui ui = new Ui();
      TVEEWageFactorDBTForm form = Open(ui);
      TVEEWageFactorDBTCBListFrame frame = form.VEEWageFactorDBTCBListFrame1;
      frame.SurnameVEdit.Text = "Be";
      frame.ListDisplayForFilterVComboBox.SelectedIndex = 1;
      frame.ClearFilterButton.PerformClick();
      // Clearing empties the text filters and sets the display back to "Aktive", even though
      // choice 1 was picked before.
      Assert.Equal(new[] { "", "Aktive" }, new[] { frame.SurnameVEdit.Text, frame.ListDisplayForFilterVComboBox.Text });
      frame.MoreFilterVCheckBox.Checked = true;
      // The extended filter makes the page control 273 high; switching it off makes it 147 again
      // and clears the extended selection.
      Assert.Equal(273, frame.PageControl1.Height);
      frame.TPEmployeeExtendedFilterPanel1.SexVComboBox.SelectedIndex = 2;
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1001", "1003" }, Column(frame.Grid, 0));
      frame.MoreFilterVCheckBox.Checked = false;
      Assert.Equal(147, frame.PageControl1.Height);
      Assert.Equal(-1, frame.TPEmployeeExtendedFilterPanel1.SexVComboBox.SelectedIndex);
      frame.SurnameVEdit.Text = "Be";
      form.FirmaComboBox.SelectedIndex = 1;
      // Changing the company empties the grid and the surname filter at once, before any reload.
      Assert.Equal(new[] { 0, 0 }, new[] { frame.Grid.RowCount, frame.SurnameVEdit.Text.Length });
      Assert.Equal("C2", frame.TPEmployeeExtendedFilterPanel1.GetFilter().OidCompany);
      // With no row, DeleteAction is disabled; the next reload lists only the second company's
      // employee.
      Assert.False(ui.Main.ActionList.Actions.First(a => a.ID == "DeleteAction").Enabled);
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "2001" }, Column(frame.Grid, 0));
    }
  }
}
