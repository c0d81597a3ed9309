using System.Linq;
using VEEEmploymentDBT;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
  public class VEEEmploymentDBTTests
  {
    private readonly ITestOutputHelper mOut;
    public VEEEmploymentDBTTests(ITestOutputHelper o) { mOut = o; }

    [Fact]
    public void Probe()
    {
      using Ui ui = new Ui();
      var form = ui.Open<TVEEEmploymentDBTForm>("VEEEmploymentDBT");
      mOut.WriteLine(string.Join(",", ui.Main.ActionList.Actions.Select(a => a.ID + "=" + a.Enabled)));
      mOut.WriteLine("all " + BaseComponents.Store.All<PersonnelBosEEWrapper.EEEmployment>().Count + " active " + BaseComponents.Store.Active<PersonnelBosEEWrapper.EEEmployment>().Count);
      var f0 = new PersonnelBosEEWrapper.EEEmploymentFilter(); f0.SetOidPCompany("C1");
      var cb = PersonnelBosEEWrapper.EEEmployment.GetActiveEEEmploymentsCB(new System.Collections.Generic.List<PersonnelBosEEWrapper.EEEmploymentFilter> { f0 }, null, 100);
      mOut.WriteLine("cb " + cb.PopFront()?.ObjectID);
      mOut.WriteLine("active " + ui.Main.ActiveMdiChild + " children " + ui.Main.MdiChildren.Length + " same " + (ui.Main.MdiChildren.LastOrDefault() == form));
      ui.Run("ReloadAction");
      mOut.WriteLine("after action " + form.mEEEmploymentDBTCBListState.GetBos().Count);
      form.mEEEmploymentDBTCBListState.Reload();
      mOut.WriteLine("after direct " + form.mEEEmploymentDBTCBListState.GetBos().Count + " loading " + form.mEEEmploymentDBTCBListState.IsLoading());
      mOut.WriteLine(form.mEEEmploymentDBTCBListState.GetBos().Count + " " + form.GetDocumentController().GetState()?.GetId() + " " + form.GetDocumentController().GetCurrentCompany()?.ObjectID);
      var grid = form.VEEEmploymentDBTCBListFrame1.Grid;
      for (int r = 0; r < grid.RowCount; r++) mOut.WriteLine(string.Join(" | ", Enumerable.Range(0, 6).Select(c => grid.GetCellValueAsString(c, r))));
      ui.Run("DetailAction");
      var f = form.VEEEmploymentDBTDetailFrame1;
      mOut.WriteLine(f.DescriptionVEdit.Text + " / " + f.KeyVEdit.Text + " / " + f.ValidFromVDateField.Text + " " + f.PlantVEditPanel.Text + " " + f.PlantPanel.Caption + " " + f.PlantPlaceVPanel.Text);
      mOut.WriteLine(string.Join("\n", ui.Messages));
      form.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      foreach (int i in new[] { 0, 1, 2, 3, 4 }) { f.PageControl1.SelectedIndex = i; for (int k = 0; k < 20; k++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); } System.Diagnostics.Process.Start("import", "-window root /tmp/empl/tab" + i + ".png").WaitForExit(); }
    }
  }
}
