using System;
using System.Linq;
using System.Windows.Forms;
using BaseComponents;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelConsts;
using PForms;
using VarCom10;
using VEEWageFactorDBT;
using Xunit;

namespace Tests
{
  public class VEEWageFactorDBTTests
  {
    private static string Cell(VStateGrid grid, int col, int row) => Convert.ToString(grid.GetCellValue(col, row));
    private static string[] Column(VStateGrid grid, int col) => Enumerable.Range(0, grid.RowCount).Select(r => Cell(grid, col, r)).ToArray();
    private static int Row(VStateGrid grid, string pnr) => Array.IndexOf(Column(grid, 0), pnr);

    /// <summary>Picks the hit starting with the text in the open search form.</summary>
    private static Func<Form, bool> Pick(string text) => f =>
    {
      ListBox hits = f.Controls.OfType<ListBox>().First();
      hits.SelectedIndex = hits.Items.Cast<string>().ToList().FindIndex(h => h.StartsWith(text));
      return Ui.Close(f, DialogResult.OK);
    };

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
      Assert.Equal(new[] { "1001", "1002", "1003" }, Column(frame.Grid, 0));
      Assert.Equal(new[] { "Albers, Jonas", "L200", "Überstunden", "True", "01.12.2025", "", "01.01.2026", "", "12.5", "Anzahl/Menge", "01.01.2019", "", "False", "0" },
        Enumerable.Range(1, 14).Select(c => Cell(frame.Grid, c, 1)));
      Assert.Equal("5", Cell(frame.Grid, 14, 0));
      frame.PersNumberVNumberField.Text = "1004";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1004" }, Column(frame.Grid, 0));
      Assert.Equal("Alle", frame.ListDisplayForFilterVComboBox.Text);
      frame.PersNumberVNumberField.Text = "";
      frame.WageFactorVEditPanel.Text = "l1";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1001", "1004" }, Column(frame.Grid, 0));
      frame.WageFactorVEditPanel.Text = "";
      frame.SurnameVEdit.Text = "cl";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1003" }, Column(frame.Grid, 0));

      VRecord options = Store.Records.First(r => r.F["@Type"] == "SystemOptions");
      try
      {
        frame.SurnameVEdit.Text = "";
        options.F["MaxHitsForCallback"] = "2";
        ui.Run("ReloadAction");
        Assert.Equal(2, frame.Grid.RowCount);
        Assert.Contains("mehr als 2 Treffer", ui.Messages.Last());
        Store.Records.Remove(options);
        ui.Messages.Clear();
        ui.Run("ReloadAction");
        Assert.Equal(4, frame.Grid.RowCount);
        Assert.Empty(ui.Messages);
      }
      finally
      {
        options.F["MaxHitsForCallback"] = "500";
        if (!Store.Records.Contains(options)) Store.Records.Add(options);
      }
    }
  
    [Fact]
    public void NewEntryTakesEmployeeAndWageFactorFromTheSearchesAndOffersTheFixedPayment()
    {
      using Ui ui = new Ui();
      TVEEWageFactorDBTForm form = Open(ui);
      VStateGrid grid = form.VEEWageFactorDBTCBListFrame1.Grid;
      ui.Run("NewAction");
      int row = grid.RowCount - 1;
      Assert.Equal(row, grid.CurrentCell.RowIndex);
      ui.Run("SaveAction");
      Assert.Equal("Bitte Personalnummer und Lohnfaktor eingeben.", ui.Messages.Last());
      Assert.Equal(0, grid.CurrentCell.ColumnIndex);
      ui.Answer(Pick("1002"));
      grid.InvokeDetail();
      Assert.Equal("Albers, Jonas", Cell(grid, 1, row));
      ui.Run("SaveAction");
      Assert.Equal(2, grid.CurrentCell.ColumnIndex);
      ui.Answer(Pick("L300"));
      grid.InvokeDetail();
      Assert.Equal(new[] { "L300", "Stundenlohn", "False" }, new[] { 2, 3, 4 }.Select(c => Cell(grid, c, row)));
      Assert.Equal("Lohnsatz", Cell(grid, 10, row));
      grid[9, row].Value = 21.5;
      Assert.Equal("21.500", grid[9, row].FormattedValue);
      grid[7, row].Value = "01.11.2026";
      ui.Answer(DialogResult.Yes);
      ui.Run("SaveAction");
      Assert.Equal("Soll jetzt eine feste Zahlung zu diesem Lohnfaktor erfasst werden?", ui.Messages.Last());
      EEWageFactor saved = Store.All<EEWageFactor>().Single(w => w.Get("Employee") == "E2" && w.Get("WageFactor") == "WF3");
      Assert.Equal(21.5, saved.GetHistory().GetDues());
      TVMissingPackageForm payment = ui.Main.MdiChildren.OfType<TVMissingPackageForm>().Single();
      Assert.Equal("VEEFixedPaymentDBT.TVEEFixedPaymentDBTForm", payment.ID);
      Assert.Contains("ObjectID=" + saved.ObjectID, payment.MessagesBox.Text);
      Store.Delete(saved);
    }
  }
}
