using System.Linq;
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
      Assert.Equal(3, frame.F15zListTypeVComboBox.Items.Count);
      Assert.Equal(0, frame.F15zListTypeVComboBox.SelectedIndex);
      Assert.Equal(2, frame.F15zSortTypeVComboBox.Items.Count);
      Assert.Equal(0, frame.F15zSortTypeVComboBox.SelectedIndex);
      Assert.Equal(new[] { "1000 Stadtwerke Musterstadt", "2000 Kreisverwaltung Beispiel" }, form.FirmaComboBox.Items.Cast<string>());
      Assert.True(ui.Main.ActionList.Actions.First(a => a.ID == "PrintAction").Enabled);
      form.Close();
      Assert.True(form.IsDisposed);
      Assert.Empty(ui.Main.MdiChildren);
      Assert.False(ui.Main.IsDisposed);
    }
  }
}
