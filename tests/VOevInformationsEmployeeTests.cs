using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseComponents;
using OevWrapper;
using PersonnelConsts;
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
    private static int Row(TVOevInformationsEmployeeListFrame f, string pnr) => Array.IndexOf(Pnrs(f), pnr);
    private static void Select(TVOevInformationsEmployeeListFrame f, C col, int row) => f.Grid.CurrentCell = f.Grid[(int)col, row];
    private static OevInformationsEmployeeListState State(Ui ui) => ((TVOevInformationsEmployeeForm)ui.Main.MdiChildren[0]).mOevInformationsEmployeeListState;

    [Fact]
    public void FilterAndListShowsPresentOrAllEmployeesWithFormattedFields()
    {
      using Ui ui = new Ui();
      var f = Open(ui);
      ui.Run("ReloadAction");
      Assert.Contains("1001", Pnrs(f));
      Assert.DoesNotContain("1004", Pnrs(f));
      Assert.DoesNotContain("2001", Pnrs(f));
      int row = Row(f, "1001");
      Assert.Equal("Becker, Anna", Cell(f, C.SURNAME, row));
      Assert.Equal(new[] { "Gehobener Dienst", "Teilzeit", "Sonstige Teilzeit", "Zusatzversorgung", "Unbefristet", (0.75).ToString("F2"), "01.01.2024", "01.04.2015" },
        new[] { C.EF6, C.EF10, C.EF11, C.EF18, C.EF43, C.EF47, C.LDGVALIDFROM, C.DATEOFENTRY }.Select(c => Cell(f, c, row)));
      f.ListDisplayForFilterVComboBox.SelectedIndex = 1;
      ui.Run("ReloadAction");
      Assert.Contains("1004", Pnrs(f));
      f.SurnameVEdit.Text = "al";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1002" }, Pnrs(f));
      f.SurnameVEdit.Text = "";
      f.FixedDateOfWithDrawalVDateField.Text = "30.06.2025";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1004" }, Pnrs(f));
      State(ui).ClearFilterFields();
      f.MoreFilterVCheckBox.Checked = true;
      f.TPEmployeeExtendedFilterPanel1.SexVComboBox.SelectedIndex = 2;
      f.TPEmployeeExtendedFilterPanel1.DateOfEntryFromVDateField.Text = "01.01.2015";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1001" }, Pnrs(f));
      // A personnel number finds a withdrawn employee too: it switches the display to "all".
      State(ui).ClearFilterFields();
      f.PersNumberVNumberField.Text = "1004";
      ui.Run("ReloadAction");
      Assert.Equal(new[] { "1004" }, Pnrs(f));
      Assert.Equal(1, f.ListDisplayForFilterVComboBox.SelectedIndex);
    }
  }
}
