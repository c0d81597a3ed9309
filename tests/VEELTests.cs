/*
 * Drives the certificate list form through the Ui helper. Every test opens a fresh form in the
 * constructor and disposes it afterwards. Reload runs the host's reload and reads a grid column as
 * displayed, and Type enters filter text the way a user does. The tests check how each filter
 * narrows the five rows of the first company, how the date and search fields correct or complete
 * themselves on leaving, and how moving in the grid enables the host's navigation actions.
 */
using System.Linq;
using System.Windows.Forms;
using PForms;
using VEEL;
using Xunit;

namespace Tests
{
  public class VEELTests : System.IDisposable
  {
    private readonly Ui mUi = new Ui();
    private readonly TVEELForm mForm;
    private readonly TVEELDisplayEditingListFrame mFrame;

    public VEELTests()
    {
      mForm = mUi.Open<TVEELForm>("VEEL");
      mFrame = mForm.VEELDisplayEditingListFrame1;
    }

    /// <summary>Reloads and returns the shown cells of a column, row by row.</summary>
    private string[] Reload(int col = 0)
    {
      mUi.Run("ReloadAction");
      // FormattedValue gives the text as the grid shows it, such as formatted dates or ja/nein,
      // not the bound value.
      return Enumerable.Range(0, mFrame.Grid.RowCount).Select(r => (string)mFrame.Grid[col, r].FormattedValue).ToArray();
    }

    /// <summary>Types into a field and leaves it for the next one, as a user does.</summary>
    private void Type(Control field, string text, Control next = null)
    {
      // The field gets the focus first, so that moving the focus away afterwards fires its leave
      // handling and runs lookups and date checks. Without a target, the grid takes the focus.
      field.Focus();
      field.Text = text;
      (next ?? mFrame.Grid).Focus();
    }

    [Fact]
    public void ReloadListsCompanyCertificatesWithEveryColumnFilled()
    {
      // One personnel number appears twice, once for each of two certificates.
      Assert.Equal(new[] { "1004", "1001", "1002", "1003", "1001" }, Reload());
      Assert.Equal(new[] { "1003", "Clausen, Maria", "03.09.2026", "40010721C753", "01.07.2026", "06.10.2026", "Mutterschaftsgeld", "fehlerhaft", "103", "nein", "Versicherungsnummer unbekannt" },
        Enumerable.Range(0, 11).Select(c => (string)mFrame.Grid[c, 3].FormattedValue));
      Assert.Equal("ja", Reload(9)[2]);
      // BeginEdit returns false, so no cell of the list can be edited.
      Assert.False(mFrame.Grid.BeginEdit(false));
      Type(mFrame.PersNumberVEditPanel, "1003");
      mForm.FirmaComboBox.SelectedIndex = 1;
      // Changing the company clears the number filter and empties the grid until the next reload.
      Assert.Equal(("", 0), (mFrame.PersNumberVEditPanel.Text, mFrame.Grid.RowCount));
      Assert.Equal(new[] { "2001" }, Reload());
    }

    [Fact]
    public void EachFilterNarrowsTheList()
    {
      Type(mFrame.PersNumberVEditPanel, "1001");
      Assert.Equal("Becker", mFrame.SurnameVEdit.Text);
      // A single hit fills the surname without showing the search form, which therefore holds no
      // items.
      Assert.Empty(((EELController)mForm.GetDocumentController()).GetEmployeeSearchForm().HitsListBox.Items);
      Assert.Equal(new[] { "1001", "1001" }, Reload());
      Type(mFrame.SurnameVEdit, "cla");
      // A surname prefix with one match fills in the personnel number.
      Assert.Equal("1003", mFrame.PersNumberVEditPanel.Text);
      Assert.Equal(new[] { "1003" }, Reload());
      Type(mFrame.SurnameVEdit, "");
      Type(mFrame.OidPlantVEditPanel, "0002");
      Assert.Equal("Wasserwerk", mFrame.DescriptionVEdit.Text);
      Assert.Equal(new[] { "1004", "1003" }, Reload());
      mFrame.ClearFilterFieldsButton.PerformClick();
      Type(mFrame.ValidFromVDateField, "01.05.2026", mFrame.ValidUntilVDateField);
      Type(mFrame.ValidUntilVDateField, "30.09.2026");
      // Only certificates that fall within the typed period are listed.
      Assert.Equal(new[] { "1002", "1003" }, Reload());
      mFrame.ClearFilterFieldsButton.PerformClick();
      // SelectedItem has to match the item text exactly, or nothing is selected and the filter
      // stays unset.
      mFrame.ReasonOfDeliveryVComboBox.SelectedItem = "Krankengeld";
      Assert.Equal(new[] { "1001", "1001" }, Reload());
      mFrame.ReasonOfDeliveryVComboBox.SelectedIndex = -1;
      mFrame.AdviceStateVComboBox.SelectedItem = "quittiert";
      Assert.Equal(new[] { "1004", "1001" }, Reload());
    }

    [Fact]
    public void UntilBeforeFromBecomesEndOfFromsMonth()
    {
      Type(mFrame.ValidFromVDateField, "15.03.2026", mFrame.ValidUntilVDateField);
      Type(mFrame.ValidUntilVDateField, "01.02.2026");
      // An until date before the from date becomes the last day of the from date's month, here the
      // 31st of March. A later until date is kept as typed.
      Assert.Equal("31.03.2026", mFrame.ValidUntilVDateField.Text);
      Type(mFrame.ValidUntilVDateField, "20.04.2026");
      Assert.Equal("20.04.2026", mFrame.ValidUntilVDateField.Text);
      Type(mFrame.ValidFromVDateField, "32.03.2026");
      mFrame.ValidUntilVDateField.Text = "x";
      // An impossible day empties the from field. The "x" is set without leaving the field, and
      // the reload still lists all five rows.
      Assert.Equal(("", 5), (mFrame.ValidFromVDateField.Text, Reload().Length));
      Type(mFrame.ValidFromVDateField, "20.01.2026", mFrame.ValidUntilVDateField);
      Type(mFrame.ValidUntilVDateField, "31.13.2026");
      Assert.Equal("", mFrame.ValidUntilVDateField.Text);
    }

    [Fact]
    public void ClearEmptiesEveryFilterAndReloadShowsAll()
    {
      Type(mFrame.PersNumberVEditPanel, "1002");
      Type(mFrame.OidPlantVEditPanel, "0001");
      Type(mFrame.ValidFromVDateField, "01.01.2026");
      mFrame.ReasonOfDeliveryVComboBox.SelectedIndex = 1;
      mFrame.AdviceStateVComboBox.SelectedIndex = 1;
      Assert.Equal(new[] { "1002" }, Reload());
      mFrame.ClearFilterFieldsButton.PerformClick();
      Assert.All(new Control[] { mFrame.PersNumberVEditPanel, mFrame.SurnameVEdit, mFrame.OidPlantVEditPanel, mFrame.DescriptionVEdit, mFrame.ValidFromVDateField, mFrame.ValidUntilVDateField }, c => Assert.Equal("", c.Text));
      // Each SelectedIndex is at least -1, so the sum plus one is -1 only when both are -1.
      Assert.Equal(-1, mFrame.ReasonOfDeliveryVComboBox.SelectedIndex + mFrame.AdviceStateVComboBox.SelectedIndex + 1);
      Assert.Equal(5, Reload().Length);
    }

    [Fact]
    public void MovingInTheGridUpdatesTheHostsActions()
    {
      Reload();
      bool Enabled(string id) => mUi.Main.ActionList.Actions.First(a => a.ID == id).Enabled;
      // Row 4 is the last row, so next and last are disabled there.
      mFrame.Grid.CurrentCell = mFrame.Grid[1, 4];
      Assert.False(Enabled("NextAction") || Enabled("LastAction"));
      Assert.True(Enabled("PreviousAction") && Enabled("FirstAction"));
      mFrame.Grid.CurrentCell = mFrame.Grid[1, 2];
      Assert.True(Enabled("NextAction") && Enabled("PreviousAction"));
      // After FirstAction the current row is the first one, so previous is disabled.
      mUi.Run("FirstAction");
      Assert.False(Enabled("PreviousAction"));
    }

    [Fact]
    public void SearchTakesSingleHitOpensFormOnSeveralOrNoneOrButtonAndEmptyFieldClears()
    {
      int shown = -1;
      // The answer is set up before Type, because leaving the field opens the search form. Four
      // matching hits show the form, and the hit at index 1 fills both fields.
      mUi.Answer(f => { shown = ((TVEmployeeSearchForm)f).HitsListBox.Items.Count; ((TVEmployeeSearchForm)f).HitsListBox.SelectedIndex = 1; return Ui.Close(f, DialogResult.OK); });
      Type(mFrame.PersNumberVEditPanel, "100");
      Assert.Equal((4, "1002", "Albers"), (shown, mFrame.PersNumberVEditPanel.Text, mFrame.SurnameVEdit.Text));
      mUi.Answer(f => { shown = ((TVEmployeeSearchForm)f).HitsListBox.Items.Count; return Ui.Close(f, DialogResult.Cancel); });
      // With no match the form still opens, and Cancel keeps the values already filled.
      Type(mFrame.SurnameVEdit, "Zz");
      Assert.Equal((4, "1002", "Albers"), (shown, mFrame.PersNumberVEditPanel.Text, mFrame.SurnameVEdit.Text));
      mUi.Answer(f => { shown = ((TVPlantSearchForm)f).HitsListBox.Items.Count; return Ui.Close(f, DialogResult.OK); });
      mFrame.OidPlantVEditPanel.SearchButton.PerformClick();
      // The plant search button opens the form with two hits, and OK without a new choice takes
      // plant 0001.
      Assert.Equal((2, "0001"), (shown, mFrame.OidPlantVEditPanel.Text));
      Type(mFrame.PersNumberVEditPanel, "");
      Assert.Equal("", mFrame.SurnameVEdit.Text);
      // Emptying the number also clears the surname, while the plant filter stays and limits the
      // list to three rows.
      Assert.Equal(new[] { "1001", "1002", "1001" }, Reload());
    }

    public void Dispose() => mUi.Dispose();
  }
}
