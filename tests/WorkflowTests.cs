/*
 * Tests that hand entry and employee-copy workflows to the public-service information, wage factor
 * and employment forms, and check what each form shows, allows, stores and reports. Send builds a
 * PWorkflow whose employment defaults to the last history entry of the named employment. It opens
 * the package's form and delivers the workflow through a TVObjectDetails message, so every test
 * drives the form only after it has received its workflow. Ui, Store and Host give the shared form
 * host, message log and record store that each test inspects. Every workflow test ends by checking
 * that the last message is the closing one and that the form was disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseComponents;
using OevWrapper;
using PersonnelBosEEWrapper;
using PersonnelConsts;
using PersonnelGui;
using VarCom10;
using VEEEmploymentDBT;
using VEEWageFactorDBT;
using VOevInformationsEmployee;
using Xunit;

namespace Tests
{
  /// <summary>Entry and employee-copy workflows handed to a package's form, as the part that starts them does.</summary>
  public class WorkflowTests
  {
    /// <summary>
    /// The last message of a finished entry workflow; tests compare the message log against it to
    /// see that the workflow ended.
    /// </summary>
    private const string End = "Die Erfassung des Mitarbeiters ist abgeschlossen.";

    /// <summary>Opens the package and sends it a workflow of the employment's employee whose next step is unlicensed.</summary>
    private static T Send<T>(Ui ui, string package, string form, string employment, bool entry = true, EEEmployment wfEmployment = null) where T : TVDocument
    {
      // With entry false the workflow is a copy; a null wfEmployment falls back to the last
      // history entry of the named employment, and the reference employee and date are fixed for
      // every test.
      PWorkflow workflow = new PWorkflow { Entry = entry, WfEmployment = wfEmployment ?? Store.History<EEEmployment>(employment).Last(), ReferenceEmployee = "E2", ReferenceDate = new DateTime(2026, 3, 1) };
      // The first queue is the package under test; the second gives the workflow a further step
      // after it.
      workflow.SetWorkflowQueues(new List<WorkflowQueue> { new WorkflowQueue { PackageName = package }, new WorkflowQueue { PackageName = "VEEL", FormClassName = "TVEELForm", Question = "EEL erfassen?" } });
      // The package is opened before the message is sent, so the form that receives the workflow
      // is the one returned.
      T doc = ui.Open<T>(package);
      new TVObjectDetails { PackageName = package, FormClassName = form }.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, workflow);
      return doc;
    }

    /// <summary>
    /// First throws when no action has this ID, so a misspelled ID fails the test instead of
    /// reading false.
    /// </summary>
    private static bool Enabled(Ui ui, string action) => ui.Main.ActionList.Actions.First(a => a.ID == action).Enabled;

    [Fact]
    public void EntryOfPublicServiceInformationCreatesTheEmployeesRecordAndEndsAfterSave()
    {
      using Ui ui = new Ui();
      ui.Open<TVOevInformationsEmployeeForm>("VOevInformationsEmployee");
      ui.Run("ReloadAction");
      TVOevInformationsEmployeeForm form = Send<TVOevInformationsEmployeeForm>(ui, "VOevInformationsEmployee", "TVOevInformationsEmployeeForm", "EM3");
      VStateGrid grid = form.VOevInformationsEmployeeListFrame1.Grid;
      // After the workflow arrives, the grid holds one row for employee key 1003 with its name
      // column filled.
      Assert.Equal(("1003", "Clausen, Maria", 1), (Convert.ToString(grid[0, 0].Value), Convert.ToString(grid[1, 0].Value), grid.RowCount));
      // During entry only saving is allowed, and the company combo box stays locked.
      Assert.Equal((true, false, false, false, false), (Enabled(ui, "SaveAction"), Enabled(ui, "NewAction"), Enabled(ui, "DeleteAction"), Enabled(ui, "ReloadAction"), form.FirmaComboBox.Enabled));
      // A refused save gives a new empty row in place of the refused one.
      VOevInformationsEmployeeTests.Type(form.VOevInformationsEmployeeListFrame1, GRID_COLUMN.LDGVALIDFROM, 0, "32.13.2026");
      ui.Run("SaveAction");
      // The row count stays at one, so the refused row was replaced rather than added to.
      Assert.Equal(1, grid.RowCount);
      VOevInformationsEmployeeTests.Type(form.VOevInformationsEmployeeListFrame1, GRID_COLUMN.EF13, 0, "20");
      ui.Run("SaveAction");
      // The date error comes from the refused save and the end message from the second save, which
      // the stored EF13 value of 20 for E3 confirms.
      Assert.Equal(new[] { "Bitte ein gültiges Gültig-ab-Datum eingeben.", End }, ui.Messages);
      Assert.True(form.IsDisposed);
      Assert.Equal("20", Assert.Single(Store.All<OevInformationsEmployeeWrapper>(), r => r.Get("Employee") == "E3").Get("EF13"));
    }

    [Fact]
    public void EntryOfWageFactorsHoldsTheEmployeesRowsOnlyTheNewOneEditableAndAsksNoFixedPayment()
    {
      using Ui ui = new Ui();
      ui.Open<TVEEWageFactorDBTForm>("VEEWageFactorDBT");
      ui.Run("ReloadAction");
      // Snapshot of every wage factor row before the entry; the final assertion checks that these
      // rows still lead the store, so the entry only appended.
      string others = string.Join("|", Store.All<EEWageFactor>().Select(w => string.Join(",", w.F)));
      // The employment starts later than today, so the rows saved in the entry are not in force today.
      EEEmployment later = Store.History<EEEmployment>("EM3").Last();
      // The changed employment is handed straight to the workflow, and the grid's column 7 shows
      // its start date as 01.01.2027.
      later.Set("ValidFrom", "2027-01-01");
      TVEEWageFactorDBTForm form = Send<TVEEWageFactorDBTForm>(ui, "VEEWageFactorDBT", "TVEEWageFactorDBTForm", "EM3", true, later);
      VStateGrid grid = form.VEEWageFactorDBTCBListFrame1.Grid;
      EEWageFactorDBTCBListState state = form.mCBListState;
      // One row is shown and the cursor starts in column 2, the only editable column in the row.
      Assert.Equal(("1003", "01.01.2027", 1, 2), (Convert.ToString(grid[0, 0].Value), Convert.ToString(grid[7, 0].FormattedValue), grid.RowCount, grid.CurrentCell.ColumnIndex));
      Assert.Equal((false, true, false), (state.GridIsCellEditable(0, 0), state.GridIsCellEditable(2, 0), form.FirmaComboBox.Enabled));
      // Answers are queued before the action that raises them: L200 is picked in the detail
      // lookup, and Yes answers the question about entering another factor.
      ui.Answer(VEEWageFactorDBTTests.Pick("L200"));
      grid.InvokeDetail();
      ui.Answer(DialogResult.Yes);
      ui.Run("SaveAction");
      int row = grid.RowCount - 1;
      // Saving with Yes adds a third row and moves the cursor to column 2 of that last row.
      Assert.Equal((3, row, 2), (grid.RowCount, grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex));
      // Every row shows key 1003, and only the newest row has an editable column 2.
      Assert.All(Enumerable.Range(0, row + 1), r => Assert.Equal(("1003", r == row), (Convert.ToString(grid[0, r].Value), state.GridIsCellEditable(2, r))));
      ui.Answer(VEEWageFactorDBTTests.Pick("L100"));
      grid.InvokeDetail();
      string[] codes = null;
      // The callback reads the codes at the moment the question is asked, then answers No so the
      // entry ends.
      ui.Answer(f =>
      {
        codes = Enumerable.Range(0, grid.RowCount).Select(r => Convert.ToString(grid[2, r].Value)).ToArray();
        return Ui.Close(f, DialogResult.No);
      });
      ui.Run("SaveAction");
      Assert.Equal(new[] { "L300", "L200", "L100" }, codes);
      // The question about another factor is asked once per saved factor, twice here, and the end
      // message still comes last.
      Assert.Equal((2, End), (ui.Messages.Count(m => m == "Soll jetzt ein weiterer Lohnfaktor erfasst werden?"), ui.Messages.Last()));
      Assert.True(form.IsDisposed);
      // E3 ends up with WF1, WF2 and WF3, compared after sorting so the store's order does not
      // matter.
      Assert.Equal(new[] { "WF1", "WF2", "WF3" }, Store.All<EEWageFactor>().Where(w => w.Get("Employee") == "E3").Select(w => w.Get("WageFactor")).OrderBy(w => w));
      Assert.StartsWith(others, string.Join("|", Store.All<EEWageFactor>().Select(w => string.Join(",", w.F))));
    }

    [Fact]
    public void EntryOfEmploymentSavesThroughTheEntryPathAndHandsTheEmploymentToTheWorkflow()
    {
      using Ui ui = new Ui();
      ui.Open<TVEEEmploymentDBTForm>("VEEEmploymentDBT");
      ui.Run("ReloadAction");
      ui.Run("DetailAction");
      TVEEEmploymentDBTForm form = Send<TVEEEmploymentDBTForm>(ui, "VEEEmploymentDBT", "TVEEEmploymentDBTForm", "EM2");
      Assert.Equal("1002", form.VEEEmploymentDBTDetailFrame1.KeyVEdit.Text);
      // The controller holds the workflow and must report the detail state as current.
      EEEmploymentDBTController controller = (EEEmploymentDBTController)form.GetDocumentController();
      PWorkflow workflow = controller.Workflow;
      Assert.Same(form.mEEEmploymentDBTDetailState, controller.GetState());
      ui.Run("BackAction");
      // After going back to the list, the history and effective actions stay disabled during the
      // workflow.
      Assert.False(form.HistoryAction.Enabled || form.EffectiveAction.Enabled);
      ui.Run("DetailAction");
      form.VEEEmploymentDBTDetailFrame1.PaymentGroupVEdit.Text = "E7";
      ui.Run("SaveAction");
      // The edited payment group reaches both the workflow's employment and the stored history, so
      // the form saved through the workflow's object.
      Assert.Equal("E7", workflow.WfEmployment.Get("PaymentGroup"));
      Assert.Equal("E7", Store.History<EEEmployment>("EM2").Last().Get("PaymentGroup"));
      Assert.Equal(End, ui.Messages.Last());
      Assert.True(form.IsDisposed);
    }

    [Theory]
    [InlineData("VOevInformationsEmployee")]
    [InlineData("VEEWageFactorDBT")]
    [InlineData("VEEEmploymentDBT")]
    public void ClosingTheFormOfARunningWorkflowEndsTheWorkflowOnce(string package)
    {
      using Ui ui = new Ui();
      // Packages maps each package name in column 0 to its form class name in column 1.
      TVDocument form = Send<TVDocument>(ui, package, Host.MainForm.Packages.First(p => p[0] == package)[1], "EM2");
      form.Close();
      // Single fails on a repeated message, so closing must end the workflow exactly once.
      Assert.Equal((End, true), (ui.Messages.Single(), form.IsDisposed));
    }

    [Fact]
    public void EmployeeCopyOfEmploymentShowsTheCopiedEmploymentAndSavesItForTheNewEmployee()
    {
      using Ui ui = new Ui();
      // Snapshot of the reference employment EM2, used to check that the copy leaves it untouched.
      string reference = string.Join(",", Store.History<EEEmployment>("EM2").Single().F);
      // Clearing ObjectID makes the copy a new record when it is saved, and its employment data is
      // then taken from EM2.
      EEEmployment copy = new EEEmployment(Store.History<EEEmployment>("EM3").Last()) { ObjectID = "" };
      copy.SetEmployment(Store.History<EEEmployment>("EM2").Single().GetEmployment());
      TVEEEmploymentDBTForm form = Send<TVEEEmploymentDBTForm>(ui, "VEEEmploymentDBT", "TVEEEmploymentDBTForm", "EM3", false, copy);
      Assert.Equal(("1003", "0002", true), (form.VEEEmploymentDBTDetailFrame1.KeyVEdit.Text, form.VEEEmploymentDBTDetailFrame1.PlantVEditPanel.Text, Enabled(ui, "SaveAction")));
      ui.Run("SaveAction");
      // The newly stored employment carries plant PL2 and the open end date 9999-12-31, while EM2
      // keeps every field.
      Assert.Equal(("PL2", "9999-12-31", reference), (Store.All<EEEmployment>().Last().Get("OidPlant"), Store.All<EEEmployment>().Last().Get("ValidUntil"), string.Join(",", Store.History<EEEmployment>("EM2").Single().F)));
      Assert.Equal("Die Kopie des Mitarbeiters ist abgeschlossen.", ui.Messages.Last());
      Assert.True(form.IsDisposed);
    }

    [Fact]
    public void EmployeeCopyLoadsTheReferenceRecordsAndSavesThemForTheNewEmployee()
    {
      using Ui ui = new Ui();
      TVOevInformationsEmployeeForm oev = Send<TVOevInformationsEmployeeForm>(ui, "VOevInformationsEmployee", "TVOevInformationsEmployeeForm", "EM3", false);
      Assert.Equal("1003", Convert.ToString(oev.VOevInformationsEmployeeListFrame1.Grid[0, 0].Value));
      // In a copy, new rows and reloading are blocked in both the main action list and the list
      // frame.
      Assert.Equal((false, false, false), (Enabled(ui, "NewAction"), Enabled(ui, "ReloadAction"), oev.VOevInformationsEmployeeListFrame1.NewAction.Enabled));
      ui.Run("SaveAction");
      // The copied record for E3 carries E2's EF6 value.
      Assert.Equal(Store.All<OevInformationsEmployeeWrapper>().Single(r => r.Get("Employee") == "E2").Get("EF6"), Store.All<OevInformationsEmployeeWrapper>().Single(r => r.Get("Employee") == "E3").Get("EF6"));
      Assert.Equal(("Die Kopie des Mitarbeiters ist abgeschlossen.", true), (ui.Messages.Last(), oev.IsDisposed));
    }

    [Fact]
    public void EmployeeCopyRefusedByTheStoreIsStoredOnceCorrectedWithoutItsCopyMark()
    {
      using Ui ui = new Ui();
      TVOevInformationsEmployeeForm oev = Send<TVOevInformationsEmployeeForm>(ui, "VOevInformationsEmployee", "TVOevInformationsEmployeeForm", "EM3", false);
      VOevInformationsEmployeeTests.Type(oev.VOevInformationsEmployeeListFrame1, GRID_COLUMN.LDGVALIDFROM, 0, "32.13.2026");
      ui.Run("SaveAction");
      VOevInformationsEmployeeTests.Type(oev.VOevInformationsEmployeeListFrame1, GRID_COLUMN.LDGVALIDFROM, 0, "01.03.2026");
      ui.Run("SaveAction");
      Assert.Equal(("Bitte ein gültiges Gültig-ab-Datum eingeben.", "Die Kopie des Mitarbeiters ist abgeschlossen.", true), (ui.Messages.First(), ui.Messages.Last(), oev.IsDisposed));
      // After the refused save is corrected, the stored record for E3 has an empty CreateByCopy
      // field.
      Assert.Equal("", Store.All<OevInformationsEmployeeWrapper>().Single(r => r.Get("Employee") == "E3").Get("CreateByCopy"));
    }

    [Fact]
    public void EmployeeCopyOfWageFactorsStoresEveryCopiedRowWithItsOwnFactorAndEndsTheWorkflow()
    {
      using Ui ui = new Ui();
      EEWageFactor second = Store.History<EEWageFactor>("EWF3").Single();
      // An empty ObjectID makes Save store the record as a second wage factor for the reference
      // employee E2.
      second.ObjectID = "";
      second.Set("Employee", "E2");
      Store.Save(second);
      string reference = string.Join("|", Store.All<EEWageFactor>().Where(w => w.Get("Employee") == "E2").Select(w => string.Join(",", w.F)));
      TVEEWageFactorDBTForm form = Send<TVEEWageFactorDBTForm>(ui, "VEEWageFactorDBT", "TVEEWageFactorDBTForm", "EM3", false);
      Assert.Equal(new[] { "1003", "1003" }, Enumerable.Range(0, 2).Select(r => Convert.ToString(form.VEEWageFactorDBTCBListFrame1.Grid[0, r].Value)));
      ui.Run("SaveAction");
      // The record EWF3 is excluded so that only the two saved copies are compared, each with its
      // own factor, dues and start date.
      Assert.Equal(new[] { "WF2 12.5 2021-07-01", "WF3 18.75 2021-07-01" }, Store.All<EEWageFactor>().Where(w => w.Get("Employee") == "E3" && w.ObjectID != "EWF3")
        .Select(w => w.Get("WageFactor") + " " + w.Get("Dues") + " " + w.Get("ValidFrom")).OrderBy(w => w));
      // Copying leaves the reference employee's rows unchanged.
      Assert.Equal(reference, string.Join("|", Store.All<EEWageFactor>().Where(w => w.Get("Employee") == "E2").Select(w => string.Join(",", w.F))));
      Assert.Equal(("Die Kopie des Mitarbeiters ist abgeschlossen.", true), (ui.Messages.Last(), form.IsDisposed));
    }

    [Fact]
    public void DeletingACopiedRowNotSavedYetKeepsTheReferencesRecords()
    {
      using Ui ui = new Ui();
      // The store count is taken before the copy workflow loads E2's record into the grid.
      int stored = Store.All<OevInformationsEmployeeWrapper>().Count;
      TVOevInformationsEmployeeForm form = Send<TVOevInformationsEmployeeForm>(ui, "VOevInformationsEmployee", "TVOevInformationsEmployeeForm", "EM3", false);
      // Yes confirms the deletion question raised by the delete action.
      ui.Answer(DialogResult.Yes);
      form.VOevInformationsEmployeeListFrame1.DeleteAction.DoExecute();
      // The deleted row leaves the grid empty, while the store keeps the same number of records.
      Assert.Equal((0, stored), (form.VOevInformationsEmployeeListFrame1.Grid.RowCount, Store.All<OevInformationsEmployeeWrapper>().Count));
    }
  }
}
