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
    private const string End = "Die Erfassung des Mitarbeiters ist abgeschlossen.";

    /// <summary>Opens the package and sends it a workflow of the employment's employee whose next step is unlicensed.</summary>
    private static T Send<T>(Ui ui, string package, string form, string employment, bool entry = true, EEEmployment wfEmployment = null) where T : TVDocument
    {
      PWorkflow workflow = new PWorkflow { Entry = entry, WfEmployment = wfEmployment ?? Store.History<EEEmployment>(employment).Last(), ReferenceEmployee = "E2", ReferenceDate = new DateTime(2026, 3, 1) };
      workflow.SetWorkflowQueues(new List<WorkflowQueue> { new WorkflowQueue { PackageName = package }, new WorkflowQueue { PackageName = "VEEL", FormClassName = "TVEELForm", Question = "EEL erfassen?" } });
      T doc = ui.Open<T>(package);
      new TVObjectDetails { PackageName = package, FormClassName = form }.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, workflow);
      return doc;
    }

    private static bool Enabled(Ui ui, string action) => ui.Main.ActionList.Actions.First(a => a.ID == action).Enabled;

    [Fact]
    public void EntryOfPublicServiceInformationCreatesTheEmployeesRecordAndEndsAfterSave()
    {
      using Ui ui = new Ui();
      TVOevInformationsEmployeeForm form = Send<TVOevInformationsEmployeeForm>(ui, "VOevInformationsEmployee", "TVOevInformationsEmployeeForm", "EM3");
      VStateGrid grid = form.VOevInformationsEmployeeListFrame1.Grid;
      Assert.Equal(("1003", "Clausen, Maria"), (Convert.ToString(grid[0, 0].Value), Convert.ToString(grid[1, 0].Value)));
      Assert.Equal((true, false, false, false, false), (Enabled(ui, "SaveAction"), Enabled(ui, "NewAction"), Enabled(ui, "DeleteAction"), Enabled(ui, "ReloadAction"), form.FirmaComboBox.Enabled));
      ui.Run("SaveAction");
      Assert.Equal(new[] { End }, ui.Messages);
      Assert.True(form.IsDisposed);
      Assert.Single(Store.All<OevInformationsEmployeeWrapper>(), r => r.Get("Employee") == "E3");
    }

    [Fact]
    public void EntryOfWageFactorsAddsTheEmployeesRowOnlyItEditableAndAsksNoFixedPayment()
    {
      using Ui ui = new Ui();
      TVEEWageFactorDBTForm form = Send<TVEEWageFactorDBTForm>(ui, "VEEWageFactorDBT", "TVEEWageFactorDBTForm", "EM3");
      VStateGrid grid = form.VEEWageFactorDBTCBListFrame1.Grid;
      EEWageFactorDBTCBListState state = form.mCBListState;
      Assert.Equal(("1003", "01.07.2021", 2), (Convert.ToString(grid[0, 0].Value), Convert.ToString(grid[7, 0].FormattedValue), grid.CurrentCell.ColumnIndex));
      Assert.Equal((false, true), (state.GridIsCellEditable(0, 0), state.GridIsCellEditable(2, 0)));
      ui.Answer(VEEWageFactorDBTTests.Pick("L200"));
      grid.InvokeDetail();
      ui.Answer(DialogResult.No);
      ui.Run("SaveAction");
      Assert.Equal(new[] { "Soll jetzt ein weiterer Lohnfaktor erfasst werden?", End }, ui.Messages.Skip(ui.Messages.Count - 2));
      Assert.True(form.IsDisposed);
      Assert.Single(Store.All<EEWageFactor>(), w => w.Get("Employee") == "E3" && w.Get("WageFactor") == "WF2");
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
      EEEmploymentDBTController controller = (EEEmploymentDBTController)form.GetDocumentController();
      PWorkflow workflow = controller.Workflow;
      Assert.Same(form.mEEEmploymentDBTDetailState, controller.GetState());
      form.VEEEmploymentDBTDetailFrame1.PaymentGroupVEdit.Text = "E7";
      ui.Run("SaveAction");
      Assert.Equal("E7", workflow.WfEmployment.Get("PaymentGroup"));
      Assert.Equal("E7", Store.History<EEEmployment>("EM2").Last().Get("PaymentGroup"));
      Assert.Equal(End, ui.Messages.Last());
      Assert.True(form.IsDisposed);
    }

    [Fact]
    public void ClosingTheFormOfARunningWorkflowEndsTheWorkflowOnce()
    {
      using Ui ui = new Ui();
      TVOevInformationsEmployeeForm form = Send<TVOevInformationsEmployeeForm>(ui, "VOevInformationsEmployee", "TVOevInformationsEmployeeForm", "EM3");
      form.Close();
      Assert.Equal((End, true), (ui.Messages.Single(), form.IsDisposed));
    }

    [Fact]
    public void EmployeeCopyOfEmploymentShowsTheCopiedEmploymentAndSavesItForTheNewEmployee()
    {
      using Ui ui = new Ui();
      string reference = string.Join(",", Store.History<EEEmployment>("EM2").Single().F);
      EEEmployment copy = new EEEmployment(Store.History<EEEmployment>("EM3").Last());
      copy.SetEmployment(Store.History<EEEmployment>("EM2").Single().GetEmployment());
      TVEEEmploymentDBTForm form = Send<TVEEEmploymentDBTForm>(ui, "VEEEmploymentDBT", "TVEEEmploymentDBTForm", "EM3", false, copy);
      Assert.Equal(("1003", "0002", true), (form.VEEEmploymentDBTDetailFrame1.KeyVEdit.Text, form.VEEEmploymentDBTDetailFrame1.PlantVEditPanel.Text, Enabled(ui, "SaveAction")));
      ui.Run("SaveAction");
      Assert.Equal(("PL2", reference), (Store.History<EEEmployment>("EM3").Last().Get("OidPlant"), string.Join(",", Store.History<EEEmployment>("EM2").Single().F)));
      Assert.Equal("Die Kopie des Mitarbeiters ist abgeschlossen.", ui.Messages.Last());
      Assert.True(form.IsDisposed);
    }

    [Fact]
    public void EmployeeCopyLoadsTheReferenceRecordsAndSavesThemForTheNewEmployee()
    {
      using Ui ui = new Ui();
      TVOevInformationsEmployeeForm oev = Send<TVOevInformationsEmployeeForm>(ui, "VOevInformationsEmployee", "TVOevInformationsEmployeeForm", "EM3", false);
      Assert.Equal("1003", Convert.ToString(oev.VOevInformationsEmployeeListFrame1.Grid[0, 0].Value));
      ui.Run("SaveAction");
      Assert.Equal(Store.All<OevInformationsEmployeeWrapper>().Single(r => r.Get("Employee") == "E2").Get("EF6"), Store.All<OevInformationsEmployeeWrapper>().Single(r => r.Get("Employee") == "E3").Get("EF6"));
      oev.Close();
      TVEEWageFactorDBTForm wage = Send<TVEEWageFactorDBTForm>(ui, "VEEWageFactorDBT", "TVEEWageFactorDBTForm", "EM3", false);
      int copied = wage.VEEWageFactorDBTCBListFrame1.Grid.RowCount;
      Assert.True(copied > 0);
      ui.Run("SaveAction");
      Assert.Equal(2, Store.All<EEWageFactor>().Count(w => w.Get("Employee") == "E3"));
    }
  }
}
