/*
 * Drives the employment form through the Ui helper as a user would. Most tests open it with Open,
 * which reloads the list, selects a row and shows its detail. They then edit fields, run host
 * actions by their IDs or answer dialogs, and check two things: the controls, and the versions
 * kept in Store's history for each employment. Each test gets a fresh Ui and form, and
 * mUi.Messages collects every message shown during the test. Versions are looked up by their
 * ValidFrom text in the yyyy-MM-dd form, while the fields show dd.MM.yyyy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseComponents;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelCompassignmentWrapper;
using VEEEmploymentDBT;
using Xunit;

namespace Tests
{
  public class VEEEmploymentDBTTests : IDisposable
  {
    // Rows of company 1000's list: 0 Becker (female, DBT), 1 Albers (male), 2 Clausen (failing lookups).
    private readonly Ui mUi = new Ui();
    /// <summary>
    /// Set by Open or by a test that opens the form itself; Controller reads it, so it is only
    /// usable after one of these has run.
    /// </summary>
    private TVEEEmploymentDBTForm mForm;

    /// <summary>
    /// xUnit builds a new instance for every test and disposes it afterwards, so no form, answer or
    /// message carries over to the next test.
    /// </summary>
    public void Dispose() => mUi.Dispose();

    /// <summary>
    /// The reload comes first because it fills the grid; only then can column 0 of the wanted row
    /// be made current, and DetailAction shows that current row. The returned frame is the same
    /// object for the whole test: after BackAction and DetailAction on another row, the tests read
    /// the new record from the same f.
    /// </summary>
    private TVEEEmploymentDBTDetailFrame Open(int row)
    {
      mForm = mUi.Open<TVEEEmploymentDBTForm>("VEEEmploymentDBT");
      mUi.Run("ReloadAction");
      VarCom10.VStateGrid grid = mForm.VEEEmploymentDBTCBListFrame1.Grid;
      grid.CurrentCell = grid[0, row];
      mUi.Run("DetailAction");
      return mForm.VEEEmploymentDBTDetailFrame1;
    }

    /// <summary>
    /// The cast throws InvalidCastException if the form's controller is of another type.
    /// </summary>
    private EEEmploymentDBTController Controller => (EEEmploymentDBTController)mForm.GetDocumentController();

    /// <summary>
    /// Moving the focus to another focusable sibling makes the field lose focus, so whatever runs
    /// on leaving it runs as after a user's Tab. CanFocus is false for controls that are not
    /// visible, so on a hidden tab page First finds no sibling and throws; this is why callers
    /// select the tab first.
    /// </summary>
    private static void Leave(Control field)
    {
      field.Focus();
      field.Parent.Controls.Cast<Control>().First(c => c != field && c.CanFocus).Focus();
    }

    /// <summary>
    /// Must be set up before the action that shows the dialog. The callback casts the dialog to T,
    /// which throws for any other form type, lets fill read or set its fields, and then closes it
    /// with the given result, as the OK or Cancel button would.
    /// </summary>
    private void AnswerWith<T>(Action<T> fill, DialogResult result) where T : Form => mUi.Answer(f =>
    {
      fill((T)f);
      return Ui.Close(f, result);
    });

    /// <summary>
    /// Single throws unless exactly one version starts on that date, so every use also asserts that
    /// no duplicate version was written.
    /// </summary>
    private static EEEmployment Version(string oid, string validFrom) => Store.History<EEEmployment>(oid).Single(e => e.Get("ValidFrom") == validFrom);

    [Fact]
    public void ListShowsEmploymentsAndDetailFillsEveryField()
    {
      TVEEEmploymentDBTDetailFrame f = Open(1);
      // Column 0 of the list holds the personnel numbers, in the order the rows are expected.
      Assert.Equal(new[] { "1001", "1002", "1003" }, Enumerable.Range(0, 3).Select(r => mForm.VEEEmploymentDBTCBListFrame1.Grid.GetCellValueAsString(0, r)));
      Assert.Equal("Albers, Jonas - abgerechnet bis 31.10.2026", f.DescriptionVEdit.Text);
      // The fifteen assignment fields are compared as one array: plant, workplace, groups,
      // department, org unit, cost center and unit, and both persons in charge, each as key and
      // shown text.
      Assert.Equal(new[] { "0002", "Wasserwerk", "87654321", "Am Wall 9, Beispielhausen", "GW", "Gewerbliche", "MON", "TEC", "N1", "Netzbetrieb", "4712", "K200", "MUE", "SCH", "Schulz, Uwe" },
        new[] { f.PlantVEditPanel.Text, f.PlantPanel.Caption, f.PlantPlaceVEditPanel.Text, f.PlantPlaceVPanel.Text, f.OidEmployeeGroupVEditPanel.Text, f.OidEmployeeGroupVPanel.Caption,
          f.OidEmployeeFunctionVEditPanel.Text, f.DepartmentVEditPanel.Text, f.OrgUnitVEditPanel.Text, f.OrgUnitPanel.Caption, f.CostCenterVEditPanel.Text, f.CostUnitVEditPanel.Text,
          f.PersonInChargeVEditPanel1.Text, f.PersonInChargeVEditPanel2.Text, f.PersonInChargePanel2.Caption });
      Assert.Equal("Elektroniker", f.OidOccupationReEntryVEditPanel.Text);
      Assert.Equal(new[] { "NEU", "Neueinstellung", "BED", "REN", "NI", "Niedersachsen", "30159", "Hannover" }, new[] { f.OidEntryReasonVEditPanel.Text, f.OidEntryReasonVEdit.Text,
        f.OidDsmRgnReasonVEditPanel.Text, f.OidWithDrawalReasonVEditPanel.Text, f.DiffWorkplaceStateVEdit.Text, f.DiffWorkplaceStateVEditPanel.Text, f.DiffWorkplacePostalcodeVEdit.Text, f.DiffWorkplaceDomicileVEditPanel.Text });
      Assert.Equal(new[] { "Arbeitgeber", "Arbeiter", "Vollzeit", "Arbeitsentgelt" }, new[] { f.DsmRgnOnPartOfVComboBox.Text, f.EmploymentDBTCategoryEnumVComboBox.Text, f.TypeOfEmploymentDBTVComboBox.Text, f.TypeOfEarnedIncomVComboBox.Text });
      Assert.Equal("TVöD Tarifvertrag öffentlicher Dienst", f.ScaleRuleVComboBox.Text);
      Assert.Equal("", f.VirtualWithdrawalVDateField.Text);
      Assert.True(f.AutomaticPiC2CheckBox.Checked && f.AutomaticPiC2CheckBox.Enabled);
      // Company settings valid in 2019: plants and cost centers required, the employee circle not.
      Assert.True(f.PlantVEditPanel.Required && f.CostCenterVEditPanel.Required && !f.EmployeeCircleVEditPanel.Required && !f.CostUnitVEditPanel.Required);
      // The fill of a complete record must show no message at all.
      Assert.Empty(mUi.Messages);

      // The frame is reused for row 0, so these values must come from the new record. The asserted
      // flags differ from row 1's, because this record's dates fall under other company settings.
      mUi.Run("BackAction");
      mForm.VEEEmploymentDBTCBListFrame1.Grid.CurrentCell = mForm.VEEEmploymentDBTCBListFrame1.Grid[0, 0];
      mUi.Run("DetailAction");
      Assert.Equal(new[] { "31.03.2030", "15.03.2015", "Elektronikerin", "Elektrotechnikerinnen" }, new[] { f.VirtualWithdrawalVDateField.Text, f.DateOfApplicationVDateField.Text, f.OidOccupationPriorERVEditPanel.Text, f.OidOccupationGroupPriorERVEditPanel.Text });
      Assert.True(f.EmployeeCircleVEditPanel.Required && f.CostUnitVEditPanel.Required && f.PersonInChargeVEditPanel1.Required);

      // The list's filter: personnel number and the surname's beginning, both applied.
      mUi.Run("BackAction");
      TVEEEmploymentDBTCBListFrame list = mForm.VEEEmploymentDBTCBListFrame1;
      // The lower-case prefix still matches the capitalised surname, so the match ignores case.
      list.PersNumberVNumberField.Text = "1003";
      list.SurnameVEdit.Text = "cl";
      mUi.Run("ReloadAction");
      // Row count and name are joined so that one assertion checks both.
      Assert.Equal("1 Clausen, Maria", list.Grid.RowCount + " " + list.Grid.GetCellValueAsString(1, 0));
      list.SurnameVEdit.Text = "Be";
      mUi.Run("ReloadAction");
      // A number that matches together with a surname that does not gives no row, so the two
      // filters are combined.
      Assert.Equal(0, list.Grid.RowCount);
    }

    [Fact]
    public void NextRecordShowsNoValueOfTheRecordBefore()
    {
      TVEEEmploymentDBTDetailFrame f = Open(1);
      mUi.Run("BackAction");
      mForm.VEEEmploymentDBTCBListFrame1.Grid.CurrentCell = mForm.VEEEmploymentDBTCBListFrame1.Grid[0, 2];
      mUi.Run("DetailAction");
      // These fields were filled for row 1; row 2 must show them empty, not left over from the
      // record before.
      Assert.Equal(new[] { "", "", "", "" }, new[] { f.PlantPlaceVEditPanel.Text, f.PlantPlaceVPanel.Text, f.DepartmentVEditPanel.Text, f.DepartmentPanel.Caption });
      f.PaymentGroupVEdit.Text = "E5";
      // The save fails on the empty workplace, so the typed payment group must not reach the
      // stored version.
      mUi.Run("SaveAction");
      Assert.Equal("Der Beschäftigungsort ist ein Pflichtfeld", mUi.Messages.Last());
      Assert.Equal("", Version("EM3", "2021-07-01").Get("PaymentGroup"));
    }

    [Fact]
    public void FailingLookupsAreShownAndTheFillGoesOn()
    {
      TVEEEmploymentDBTDetailFrame f = Open(2);
      // One failing lookup reports its own text; another reports that the object is not available
      // together with a prompt for a new selection.
      Assert.Contains(mUi.Messages, m => m.Contains("DDP2"));
      Assert.Contains(mUi.Messages, m => m.Contains("Object not available") && m.Contains("Bitte neue Auswahl treffen"));
      // Fields after the failing lookups are still filled, so a failure does not end the fill.
      Assert.Equal("4711", f.CostCenterVEditPanel.Text);
      Assert.Equal("Auszubildender", f.EmploymentDBTCategoryEnumVComboBox.Text);
    }

    [Fact]
    public void SaveStoresTheEditsAsNewVersion()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      // The valid-from field is editable, so the save writes a new version instead of changing the
      // current one.
      Assert.True(f.ValidFromVDateField.Enabled);
      f.ValidFromVDateField.Text = "01.01.2027";
      f.PaymentGroupVEdit.Text = "E10";
      f.CostUnitVEditPanel.Text = "";
      // Index 0 of the scale rules stores an empty oid, as the expected value of OidScaleRule
      // shows.
      f.ScaleRuleVComboBox.SelectedIndex = 0;
      f.LimitedEmploymentDBTVCheckBox.Checked = true;
      f.EmploymentDBTLtdByVDateField.Text = "31.12.2028";
      mUi.Run("SaveAction");
      Assert.Empty(mUi.Messages);
      EEEmployment saved = Version("EM1", "2027-01-01");
      // The cleared cost unit and scale rule are stored empty. The check box is stored as "True"
      // and the end date in yyyy-MM-dd. The part lists and the workplace not edited here are
      // carried over unchanged.
      Assert.Equal(new[] { "E10", "", "", "CU1:100", "True", "2028-12-31", "PP1", "CC1:60;CC2:40" },
        new[] { saved.Get("PaymentGroup"), saved.Get("OidCostUnit"), saved.Get("OidScaleRule"), saved.Get("PartCostUnits"), saved.Get("LimitedEmployment"), saved.Get("EmploymentLtdBy"), saved.Get("OidPlantPlace"), saved.Get("PartCostCenters") });
      // The version before is cut to end one day before the new one starts.
      Assert.Equal("2026-12-31", Version("EM1", "2026-01-01").Get("ValidUntil"));
      // Saved after the last version from the row in force today, which ends before it, it stays open.
      mUi.Run("BackAction");
      mUi.Run("ReloadAction");
      mUi.Run("DetailAction");
      f.ValidFromVDateField.Text = "01.03.2027";
      mUi.Run("SaveAction");
      mUi.Run("BackAction");
      // The later version ends open, the one saved before is now cut to the day before it, and
      // list column 3 shows the open end in dd.MM.yyyy.
      Assert.Equal(("9999-12-31", "2027-02-28", "31.12.9999"), (Version("EM1", "2027-03-01").Get("ValidUntil"), Version("EM1", "2027-01-01").Get("ValidUntil"), Convert.ToString(mForm.VEEEmploymentDBTCBListFrame1.Grid[3, 0].Value)));
    }

    [Fact]
    public void ListRowTakesTheSavedDetailUnchangedSoARowChangeAndAFurtherSaveKeepIt()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      // The field takes a comma as decimal separator; the stored value uses a point.
      f.NetIncomeVNumberField.Text = "2100,75";
      mUi.Run("SaveAction");
      mUi.Run("BackAction");
      VarCom10.VStateGrid grid = mForm.VEEEmploymentDBTCBListFrame1.Grid;
      grid.CurrentCell = grid[0, 1];
      grid.CurrentCell = grid[0, 0];
      // Moving away and back does not ask about saving, so after the save the row holds no unsaved
      // change.
      Assert.DoesNotContain("Sollen die Änderungen gespeichert werden?", mUi.Messages);
      mUi.Run("DetailAction");
      f.PaymentGroupVEdit.Text = "E9";
      mUi.Run("SaveAction");
      // The second save keeps the first edit: the field still shows it and the newest version
      // holds both values.
      Assert.Equal(("2100,75", "2100.75 E9"), (f.NetIncomeVNumberField.Text, Store.History<EEEmployment>("EM1").Last().Get("NetIncome") + " " + Store.History<EEEmployment>("EM1").Last().Get("PaymentGroup")));
    }

    [Fact]
    public void SaveWarnsOfJournalizedPeriodAndStopsWithoutPlantPlaceOrBeforeEntry()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      f.PlantPlaceVEditPanel.Text = "";
      mUi.Run("SaveAction");
      Assert.Equal("Der Beschäftigungsort ist ein Pflichtfeld", mUi.Messages.Last());
      // Two versions before and after the save prove that the refused save wrote nothing.
      Assert.Equal(2, Store.History<EEEmployment>("EM1").Count);

      f.PlantPlaceVEditPanel.Text = "12345678";
      f.ValidFromVDateField.Text = "01.01.2010";
      mUi.Run("SaveAction");
      // The settled-period warning comes first and does not stop the save; the check against the
      // entry date does, so still no version is written.
      Assert.Contains("abgerechneten Zeitraum", mUi.Messages[mUi.Messages.Count - 2]);
      Assert.Contains("vor dem Eintritt", mUi.Messages.Last());
      Assert.Equal(2, Store.History<EEEmployment>("EM1").Count);

      // After the failed save the record is taken again from its shadow copy, then from the frame.
      f.ValidFromVDateField.Text = "01.01.2027";
      mUi.Run("SaveAction");
      // The typed workplace key is stored as its oid PP1.
      Assert.Equal("PP1", Version("EM1", "2027-01-01").Get("OidPlantPlace"));
    }

    [Fact]
    public void ValidFromChangeRecomputesSearchDatesAndClosedVersionUsesItsUntilDates()
    {
      TVEEEmploymentDBTDetailFrame f = Open(1);
      VDate effective = null, valid = null;
      // The time point comes back through the ref argument. For this row it is the day after the
      // settled-up-to date shown in the description.
      Controller.GetSearchValidTimePoint(ref valid);
      Assert.Equal("01.11.2026", valid.ToString());
      Assert.False(f.WithDrawalDeathVCheckBox.Enabled);
      f.DateOfWithDrawalSIVDateField.Text = "31.12.2026";
      f.ValidFromVDateField.Text = "01.12.2026";
      // Leaving the field triggers the recomputation. The effective point takes the old valid
      // point, and the valid point takes the new valid-from.
      Leave(f.ValidFromVDateField);
      Controller.GetSearchEffectiveTimePoint(ref effective);
      Controller.GetSearchValidTimePoint(ref valid);
      Assert.Equal(new[] { "01.11.2026", "01.12.2026" }, new[] { effective.ToString(), valid.ToString() });
      // With a withdrawal date entered, the death check box becomes enabled.
      Assert.True(f.WithDrawalDeathVCheckBox.Enabled);
      // Settings valid from 2026 on: the employee circle is required now.
      Assert.True(f.EmployeeCircleVEditPanel.Required);
      Assert.Equal(3, f.ScaleRuleVComboBox.Items.Count);

      mUi.Run("BackAction");
      mForm.VEEEmploymentDBTCBListFrame1.Grid.CurrentCell = mForm.VEEEmploymentDBTCBListFrame1.Grid[0, 0];
      mForm.HistoryAction.DoExecute();
      // The history view lists other rows, so row 0 is made current again before the detail is
      // shown.
      mForm.VEEEmploymentDBTCBListFrame1.Grid.CurrentCell = mForm.VEEEmploymentDBTCBListFrame1.Grid[0, 0];
      mUi.Run("DetailAction");
      Controller.GetSearchEffectiveTimePoint(ref effective);
      Controller.GetSearchValidTimePoint(ref valid);
      // For a closed version from the history, the effective point is the open end date and the
      // valid point is that version's own end date. Its fields are read-only.
      Assert.Equal(new[] { "31.12.9999", "31.12.2025" }, new[] { effective.ToString(), valid.ToString() });
      Assert.False(f.ValidFromVDateField.Enabled || f.PlantVEditPanel.Enabled || f.EmployeeCircleVEditPanel.Required);
    }

    [Fact]
    public void ADetailOfTheHistoryListIsNotSaved()
    {
      TVEEEmploymentDBTDetailFrame f = Open(1);
      // All stored fields of the only version are joined into one string, so any change to them is
      // caught.
      string stored = string.Join(",", Store.History<EEEmployment>("EM2").Single().F);
      mUi.Run("BackAction");
      mForm.HistoryAction.DoExecute();
      mUi.Run("DetailAction");
      // The tab is shown so the field can take and lose focus in Leave.
      f.PageControl1.SelectedTab = f.ZuordnungenTntTabSheet;
      f.PlantPlaceVEditPanel.Text = "12345678";
      Leave(f.PlantPlaceVEditPanel);
      mUi.Run("SaveAction");
      // Both actions are disabled for a history detail, and the stored fields stay equal; Single
      // also proves that no second version was added.
      Assert.False(mForm.CorrectionOfEntryAction.Enabled || mForm.ChangePersonnelnumberAction.Enabled);
      Assert.Equal(stored, string.Join(",", Store.History<EEEmployment>("EM2").Single().F));
    }

    [Fact]
    public void PlantChangeEmptiesPlantPlaceAndNetIncomeEnablesMaternityBenefit()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      Assert.Equal("12345678", f.PlantPlaceVEditPanel.Text);
      Assert.True(f.MaternityBenefitVNumberField.Enabled);
      // The tab is selected so that Leave can focus fields on it.
      f.PageControl1.SelectedTab = f.ZuordnungenTntTabSheet;
      f.PlantVEditPanel.Text = "0002";
      Leave(f.PlantVEditPanel);
      // Leaving a changed plant empties the workplace key and its text.
      Assert.Equal(new[] { "", "" }, new[] { f.PlantPlaceVEditPanel.Text, f.PlantPlaceVPanel.Text });
      f.NetIncomeVNumberField.Text = "";
      // The net income field enables the maternity benefit while it holds a value, and this takes
      // effect without leaving the field.
      Assert.False(f.MaternityBenefitVNumberField.Enabled);
      f.NetIncomeVNumberField.Text = "1200";
      Assert.True(f.MaternityBenefitVNumberField.Enabled);
    }

    [Fact]
    public void HistoryAndEffectiveViewsOfSelectedEmployeeAndStop()
    {
      mForm = mUi.Open<TVEEEmploymentDBTForm>("VEEEmploymentDBT");
      // Before the first reload the history action is disabled; the stop action is only enabled
      // while a load runs.
      Assert.False(mForm.HistoryAction.Enabled);
      mUi.Run("ReloadAction");
      Assert.True(mForm.HistoryAction.Enabled && mForm.EffectiveAction.Enabled && !mForm.StopAction.Enabled);
      mForm.HistoryAction.DoExecute();
      VarCom10.VStateGrid grid = mForm.VEEEmploymentDBTCBListFrame1.Grid;
      // Column 2 holds each version's valid-from. The history action stays disabled while the
      // history is shown.
      Assert.Equal(new[] { "01.04.2015", "01.01.2026" }, new[] { grid.GetCellValueAsString(2, 0), grid.GetCellValueAsString(2, 1) });
      Assert.False(mForm.HistoryAction.Enabled);
      mUi.Run("ReloadAction");
      mForm.VEEEmploymentDBTCBListFrame1.ForDateVDateField.Text = "01.06.2025";
      mForm.EffectiveAction.DoExecute();
      // On a chosen date only the version in force then is listed, and column 3 shows its end.
      Assert.Equal("1 31.12.2025", grid.RowCount + " " + grid.GetCellValueAsString(3, 0));

      // The stop action, enabled while a load runs, ends it after the row being read.
      Timer stop = new Timer { Interval = 1 };
      stop.Tick += (s, e) => { if (mForm.StopAction.Enabled) mForm.StopAction.DoExecute(); };
      stop.Start();
      System.Threading.Thread.Sleep(50);
      mUi.Run("ReloadAction");
      stop.Dispose();
      // Ending after the row being read leaves exactly one row in the grid.
      Assert.Equal(1, grid.RowCount);
    }

    [Fact]
    public void CompanySettingsVersionCoveringBothDatesAndUnreadableSettingsOfAnotherCompany()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      EEEmploymentDBTController c = Controller;
      CompanySettings settings = null;
      // The two dates are passed as a pair; when both lie in the same year, the employee circle is
      // off.
      c.GetCompanySetting(ref settings, new VDate(2025, 12, 31), new VDate(2025, 12, 31));
      Assert.False(settings.GetUseEmployeeCircle());
      // Moving the second date one day into the next year gives settings with the employee circle
      // on.
      c.GetCompanySetting(ref settings, new VDate(2025, 12, 31), new VDate(2026, 1, 1));
      Assert.True(settings.GetUseEmployeeCircle());
      // No version covers 1990: the settings chosen before stay.
      c.GetCompanySetting(ref settings, new VDate(1990, 1, 1), new VDate(1990, 1, 1));
      Assert.True(settings.GetUseEmployeeCircle());

      mUi.Run("BackAction");
      // The second company's settings cannot be read: the detail reports it and leaves plant and
      // person-in-charge assignment disabled and not required.
      mForm.FirmaComboBox.SelectedIndex = 1;
      mUi.Run("ReloadAction");
      mUi.Run("DetailAction");
      Assert.Contains(mUi.Messages, m => m.Contains("keine Firmeneinstellungen"));
      Assert.False(f.PlantVEditPanel.Enabled || f.PlantVEditPanel.Required || f.AutomaticPiC1CheckBox.Enabled);
    }

    [Fact]
    public void CorrectionOfEntrySavesTheDateOnOkOnly()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      // Cancel must leave the stored entry date unchanged.
      AnswerWith<TCorrectionOfEntryOkCancelDialogDBT>(d => d.DateOfEntryVDateField.Text = "01.02.2015", DialogResult.Cancel);
      mForm.CorrectionOfEntryAction.DoExecute();
      Assert.Equal("2015-04-01", Version("EM1", "2026-01-01").Get("DateOfEntry"));
      AnswerWith<TCorrectionOfEntryOkCancelDialogDBT>(d => d.DateOfEntryVDateField.Text = "01.02.2015", DialogResult.OK);
      mForm.CorrectionOfEntryAction.DoExecute();
      Assert.Equal("2015-02-01", Version("EM1", "2026-01-01").Get("DateOfEntry"));
      // The correction changes the current version in place; no third version appears.
      Assert.Equal(2, Store.History<EEEmployment>("EM1").Count);
      // The page shows the stored date, which an ordinary save keeps; the dialog opens empty again.
      Assert.Equal("01.02.2015", f.DateOfEntryVDateField.Text);
      f.PaymentGroupVEdit.Text = "E10";
      mUi.Run("SaveAction");
      Assert.Equal("2015-02-01", Version("EM1", "2026-01-01").Get("DateOfEntry"));
      string shown = null;
      AnswerWith<TCorrectionOfEntryOkCancelDialogDBT>(d => shown = d.DateOfEntryVDateField.Text, DialogResult.Cancel);
      mForm.CorrectionOfEntryAction.DoExecute();
      Assert.Equal("", shown);
      // A later ordinary save takes the date of the field again.
      f.DateOfEntryVDateField.Text = "01.03.2015";
      mUi.Run("SaveAction");
      Assert.Equal("2015-03-01", Version("EM1", "2026-01-01").Get("DateOfEntry"));
    }

    [Fact]
    public void PersonnelNumberChangeAfterRefusedSaveIsStoredAndTakenNumberIsRefused()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      // The first save is refused for a date before entry; the number change after it must still
      // be stored.
      f.ValidFromVDateField.Text = "01.01.2010";
      mUi.Run("SaveAction");
      Assert.Contains("vor dem Eintritt", mUi.Messages.Last());
      f.ValidFromVDateField.Text = "01.01.2027";
      AnswerWith<TChangePersonnelnumberOkCancelDialogDBT>(d => d.PersonnelnumberVNumberField.Text = "3003", DialogResult.OK);
      mForm.ChangePersonnelnumberAction.DoExecute();
      // The new number is stored on the employee at once, without a save, and the key field shows
      // it.
      Assert.Equal(3003, Store.GetObjectFromObjectId<EmployeeShort>("E1", new VDate(), new VDate()).GetPersonnelNumber());
      Assert.Equal("3003", f.KeyVEdit.Text);
      AnswerWith<TChangePersonnelnumberOkCancelDialogDBT>(d => d.PersonnelnumberVNumberField.Text = "1002", DialogResult.OK);
      mForm.ChangePersonnelnumberAction.DoExecute();
      // A number already in use is refused with a message, and the number of the employee stays
      // 3003.
      Assert.Equal("Die Personalnummer 1002 ist bereits vergeben.", mUi.Messages.Last());
      // Cancel discards the typed number even though the dialog holds one.
      AnswerWith<TChangePersonnelnumberOkCancelDialogDBT>(d => d.PersonnelnumberVNumberField.Text = "815", DialogResult.Cancel);
      mForm.ChangePersonnelnumberAction.DoExecute();
      Assert.Equal(3003, Store.GetObjectFromObjectId<EmployeeShort>("E1", new VDate(), new VDate()).GetPersonnelNumber());
    }

    [Fact]
    public void MigrationShowsMigratedEmploymentAndErrorsOnTheirTab()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      f.PaymentGroupVEdit.Text = "E11";
      mForm.MigrationAction.DoExecute();
      // Migration keeps the typed payment group and shows the assignment tab. The error tab is
      // removed while there are no errors.
      Assert.Equal("E11", f.PaymentGroupVEdit.Text);
      Assert.Same(f.ZuordnungenTntTabSheet, f.PageControl1.ActivePage);
      Assert.DoesNotContain(f.ErrorTntTabSheet, f.PageControl1.TabPages.Cast<TabPage>());
      Assert.False(f.EmploymentDBTLtdByVDateField.Enabled);
      Assert.True(mForm.mEEEmploymentDBTDetailState.IsSaveable());

      mUi.Run("BackAction");
      mForm.VEEEmploymentDBTCBListFrame1.Grid.CurrentCell = mForm.VEEEmploymentDBTCBListFrame1.Grid[0, 2];
      mUi.Run("DetailAction");
      mForm.MigrationAction.DoExecute();
      Assert.Same(f.ErrorTntTabSheet, f.PageControl1.ActivePage);
      // The error grid lists the failing field names; they are sorted because their order is not
      // fixed.
      Assert.Equal(new[] { "OidDepartment", "OidScaleRule" }, Enumerable.Range(0, 2).Select(r => f.ErrorVStateGrid.GetCellValueAsString(0, r)).OrderBy(x => x));
      Assert.Equal(new[] { "", "" }, new[] { f.DepartmentVEditPanel.Text, f.ScaleRuleVComboBox.Text });
      // The application date is set to the text of a default-constructed VDate.
      Assert.Equal(new VDate().ToString(), f.DateOfApplicationVDateField.Text);
    }

    [Fact]
    public void ReferenceCopiesTheOtherEmployeesEmploymentAndOnlyWithPersonnelNumber()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      // The hit at index 1 is taken as the reference employee.
      AnswerWith<PForms.TReferenceOkCancelDialog>(d => d.HitsListBox.SelectedIndex = 1, DialogResult.OK);
      mForm.ReferenceAction.DoExecute();
      // Plant, groups, scale rule and cost split are copied from the other employee, while the
      // payment group ends up empty.
      Assert.Equal(new[] { "0002", "GW", "Arbeiter", "TVöD Tarifvertrag öffentlicher Dienst", "4712", "" },
        new[] { f.PlantVEditPanel.Text, f.OidEmployeeGroupVEditPanel.Text, f.EmploymentDBTCategoryEnumVComboBox.Text, f.ScaleRuleVComboBox.Text, f.VEEEmplPartCostCenterDBTListFrame1.Grid.GetCellValueAsString(0, 0), f.PaymentGroupVEdit.Text });
      mUi.Run("SaveAction");
      EEEmployment saved = Version("EM1", "2026-01-01");
      // Unlike a plant change typed by hand, copying a plant from the reference keeps the own
      // workplace PP1.
      Assert.Equal(new[] { "PL2", "DEG1", "DSR1", "CC2:100", "", "PP1" }, new[] { saved.Get("OidPlant"), saved.Get("OidEmployeeGroup"), saved.Get("OidScaleRule"), saved.Get("PartCostCenters"), saved.Get("PartCostUnits"), saved.Get("OidPlantPlace") });

      // With the personnel number set to 0 directly in Store, the reloaded detail allows migration
      // but not a reference.
      Store.Records.First(r => r.ObjectID == "E1").Set("PersonnelNumber", 0);
      mUi.Run("BackAction");
      mUi.Run("ReloadAction");
      mUi.Run("DetailAction");
      Assert.True(mForm.MigrationAction.Enabled);
      Assert.False(mForm.ReferenceAction.Enabled);
    }

    [Fact]
    public void TypedAssignmentKeysAreLookedUpAndAnUnknownOneIsRefused()
    {
      TVEEEmploymentDBTDetailFrame f = Open(1);
      f.PageControl1.SelectedTab = f.ZuordnungenTntTabSheet;
      f.PlantPlaceVEditPanel.Text = "12345678";
      Leave(f.PlantPlaceVEditPanel);
      // Saved with the focus still in the field.
      f.CostCenterVEditPanel.Focus();
      f.CostCenterVEditPanel.Text = "4711";
      mUi.Run("SaveAction");
      Assert.Equal(new[] { "Hafenstraße 3, Musterstadt", "Verwaltung", "PP1", "CC1" },
        new[] { f.PlantPlaceVPanel.Text, f.CostCenterPanel.Caption, Version("EM2", "2019-01-01").Get("OidPlantPlace"), Version("EM2", "2019-01-01").Get("OidCostCenter") });
      f.CostCenterVEditPanel.Focus();
      f.CostCenterVEditPanel.Text = "9999";
      mUi.Run("SaveAction");
      // An unknown key is refused with a message naming the valid point. The field falls back to
      // the last accepted key, and the stored oid stays.
      Assert.Contains("Kostenstelle 9999 ist am 01.11.2026 nicht vorhanden.", mUi.Messages);
      Assert.Equal(new[] { "4711", "Verwaltung", "CC1" }, new[] { f.CostCenterVEditPanel.Text, f.CostCenterPanel.Caption, Version("EM2", "2019-01-01").Get("OidCostCenter") });
    }

    [Fact]
    public void ARefusedPlantKeepsThePlantPlaceAndAnEmptiedKeyTypedAgainIsStored()
    {
      TVEEEmploymentDBTDetailFrame f = Open(1);
      f.PageControl1.SelectedTab = f.ZuordnungenTntTabSheet;
      f.PlantVEditPanel.Text = "ZZ9";
      Leave(f.PlantVEditPanel);
      f.CostCenterVEditPanel.Text = "";
      Leave(f.CostCenterVEditPanel);
      // An unknown plant is refused and falls back to the old one, so the workplace is kept. An
      // emptied cost center empties its caption.
      Assert.Equal(new[] { "0002", "87654321", "" }, new[] { f.PlantVEditPanel.Text, f.PlantPlaceVEditPanel.Text, f.CostCenterPanel.Caption });
      mUi.Run("SaveAction");
      f.CostCenterVEditPanel.Text = "4712";
      Leave(f.CostCenterVEditPanel);
      mUi.Run("SaveAction");
      // After a save with the key emptied, the same key typed again is looked up and stored.
      Assert.Equal(new[] { "Netz", "CC2", "PP2" }, new[] { f.CostCenterPanel.Caption, Version("EM2", "2019-01-01").Get("OidCostCenter"), Version("EM2", "2019-01-01").Get("OidPlantPlace") });
    }

    [Fact]
    public void PartCostListsShowEditAndSaveTheSplits()
    {
      TVEEEmploymentDBTDetailFrame f = Open(0);
      VarCom10.VStateGrid centers = f.VEEEmplPartCostCenterDBTListFrame1.Grid, units = f.VEEEmplPartCostUnitDBTListFrame1.Grid;
      // The part grids hold key, description and percentage in columns 0 to 2.
      Assert.Equal(new[] { "4711", "Verwaltung", "60", "4712", "40", "K100", "Strom", "100" }, new[] { centers.GetCellValueAsString(0, 0), centers.GetCellValueAsString(1, 0), centers.GetCellValueAsString(2, 0),
        centers.GetCellValueAsString(0, 1), centers.GetCellValueAsString(2, 1), units.GetCellValueAsString(0, 0), units.GetCellValueAsString(1, 0), units.GetCellValueAsString(2, 0) });
      Assert.False(centers.ReadOnly);
      centers[2, 0].Value = "70";
      centers[2, 1].Value = "30";
      units[0, 0].Value = "K200";
      mUi.Run("SaveAction");
      EEEmployment saved = Version("EM1", "2026-01-01");
      // Splits are stored as oid:percent pairs joined by semicolons, with the typed keys turned
      // into oids.
      Assert.Equal(new[] { "CC1:70;CC2:30", "CU2:100" }, new[] { saved.Get("PartCostCenters"), saved.Get("PartCostUnits") });

      // A row deleted with the Delete key marks the page changed; the save stores the rest.
      f.PageControl1.SelectedTab = f.KostenTabSheet;
      centers.Focus();
      centers.Rows[1].Selected = true;
      DeleteKey(centers);
      // The deleted row marks the page as changed, which enables the host's save action.
      Assert.True(mUi.Main.ActionList.Actions.First(a => a.ID == "SaveAction").Enabled);
      mUi.Run("SaveAction");
      Assert.Equal("CC1:70", Version("EM1", "2026-01-01").Get("PartCostCenters"));

      mUi.Run("BackAction");
      mForm.HistoryAction.DoExecute();
      mUi.Run("DetailAction");
      Assert.True(centers.ReadOnly && units.ReadOnly);
      int rows = centers.RowCount;
      centers.Rows[0].Selected = true;
      DeleteKey(centers);
      // In a history detail the grids are read-only, so the Delete key removes no row.
      Assert.Equal(rows, centers.RowCount);
    }

    /// <summary>
    /// ProcessDeleteKey is a protected method of DataGridView; calling it by reflection takes the
    /// same path as a pressed Delete key without real keyboard input. GetMethod gives null if the
    /// name is not found, and Invoke then throws.
    /// </summary>
    private static void DeleteKey(DataGridView grid) =>
      typeof(DataGridView).GetMethod("ProcessDeleteKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { Keys.Delete });
  }
}
