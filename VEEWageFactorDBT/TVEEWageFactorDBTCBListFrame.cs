/*
 * Shows the wage factor list as a filter page docked above a grid, with a popup menu whose New,
 * Delete and Detail items are bound to three actions. All behaviour is handed to the list state
 * set through SetState. Cell changes, cell painting and callback exceptions are forwarded only
 * when a state is set. The filter button, the checkbox and the actions use the state, or its
 * controller, directly, so SetState has to come before any user interaction.
 */
using System;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelGui;
using VarCom10;

namespace VEEWageFactorDBT
{
	/// <summary>
	/// Frame of the wage factor list: the filter page above the grid of the entries; its events
	/// are handed to the callback list state.
	/// </summary>
	public class TVEEWageFactorDBTCBListFrame : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set only through SetState; null until then.
		/// </summary>
		protected EEWageFactorDBTCBListState mState;

		public System.Windows.Forms.TabControl PageControl1;
		public System.Windows.Forms.TabPage FilterTabSheet;
		public TVLabel PersNumberVLabel;
		public TVNumberField PersNumberVNumberField;
		public TVLabel SurnameVLabel;
		public TVEdit SurnameVEdit;
		public TVLabel WageFactorVLabel;
		public TVEdit WageFactorVEditPanel;
		public TVLabel FixedDateOfWithDrawalVLabel;
		public TVDateField FixedDateOfWithDrawalVDateField;
		public TVLabel ListDisplayForFilterVLabel;
		public TVComboBox ListDisplayForFilterVComboBox;
		public System.Windows.Forms.Button ClearFilterButton;
		public TVCheckBox MoreFilterVCheckBox;
		public TPEmployeeExtendedFilterPanel TPEmployeeExtendedFilterPanel1;
		public VStateGrid Grid;
		public TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction DetailAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction NewAction;
		public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
		public System.Windows.Forms.ToolStripMenuItem New1;
		public System.Windows.Forms.ToolStripMenuItem Delete1;
		public System.Windows.Forms.ToolStripMenuItem Detail1;
		public TVObjectDetails VObjectDetails2;
		public TVCallbackListener CallbackListener1;
		public TVTranslator VTranslator1;
		private System.ComponentModel.IContainer components;

		public TVEEWageFactorDBTCBListFrame()
		{
			InitializeComponent();
		}

		public void SetState(EEWageFactorDBTCBListState state)
		{
			mState = state;
		}

		protected override void Dispose(bool disposing)
		{
			// The container holds ActionList1 and TablePopupMenu, which were created with it.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.PageControl1 = new System.Windows.Forms.TabControl();
			this.FilterTabSheet = new System.Windows.Forms.TabPage();
			this.PersNumberVLabel = new VarCom10.TVLabel();
			this.PersNumberVNumberField = new VarCom10.TVNumberField();
			this.SurnameVLabel = new VarCom10.TVLabel();
			this.SurnameVEdit = new VarCom10.TVEdit();
			this.WageFactorVLabel = new VarCom10.TVLabel();
			this.WageFactorVEditPanel = new VarCom10.TVEdit();
			this.FixedDateOfWithDrawalVLabel = new VarCom10.TVLabel();
			this.FixedDateOfWithDrawalVDateField = new VarCom10.TVDateField();
			this.ListDisplayForFilterVLabel = new VarCom10.TVLabel();
			this.ListDisplayForFilterVComboBox = new VarCom10.TVComboBox();
			this.ClearFilterButton = new System.Windows.Forms.Button();
			this.MoreFilterVCheckBox = new VarCom10.TVCheckBox();
			this.TPEmployeeExtendedFilterPanel1 = new PersonnelGui.TPEmployeeExtendedFilterPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.New1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
			this.VObjectDetails2 = new VarCom10.TVObjectDetails();
			this.CallbackListener1 = new VarCom10.TVCallbackListener();
			this.VTranslator1 = new VarCom10.TVTranslator();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.PageControl1.SuspendLayout();
			this.FilterTabSheet.SuspendLayout();
			this.SuspendLayout();
			// 
			// PageControl1
			// 
			this.PageControl1.Controls.Add(this.FilterTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.Size = new System.Drawing.Size(900, 147);
			this.PageControl1.TabIndex = 0;
			// 
			// FilterTabSheet
			// 
			this.FilterTabSheet.Controls.Add(this.PersNumberVLabel);
			this.FilterTabSheet.Controls.Add(this.PersNumberVNumberField);
			this.FilterTabSheet.Controls.Add(this.SurnameVLabel);
			this.FilterTabSheet.Controls.Add(this.SurnameVEdit);
			this.FilterTabSheet.Controls.Add(this.WageFactorVLabel);
			this.FilterTabSheet.Controls.Add(this.WageFactorVEditPanel);
			this.FilterTabSheet.Controls.Add(this.FixedDateOfWithDrawalVLabel);
			this.FilterTabSheet.Controls.Add(this.FixedDateOfWithDrawalVDateField);
			this.FilterTabSheet.Controls.Add(this.ListDisplayForFilterVLabel);
			this.FilterTabSheet.Controls.Add(this.ListDisplayForFilterVComboBox);
			this.FilterTabSheet.Controls.Add(this.ClearFilterButton);
			this.FilterTabSheet.Controls.Add(this.MoreFilterVCheckBox);
			this.FilterTabSheet.Controls.Add(this.TPEmployeeExtendedFilterPanel1);
			this.FilterTabSheet.Name = "FilterTabSheet";
			this.FilterTabSheet.Text = "Filter";
			// 
			// PersNumberVLabel
			// 
			this.PersNumberVLabel.Location = new System.Drawing.Point(8, 11);
			this.PersNumberVLabel.Size = new System.Drawing.Size(100, 16);
			this.PersNumberVLabel.Text = "Personalnummer";
			// 
			// PersNumberVNumberField
			// 
			this.PersNumberVNumberField.IntegerOnly = true;
			this.PersNumberVNumberField.Location = new System.Drawing.Point(112, 8);
			this.PersNumberVNumberField.Name = "PersNumberVNumberField";
			this.PersNumberVNumberField.Size = new System.Drawing.Size(80, 21);
			this.PersNumberVNumberField.TabIndex = 0;
			// 
			// SurnameVLabel
			// 
			this.SurnameVLabel.Location = new System.Drawing.Point(8, 38);
			this.SurnameVLabel.Size = new System.Drawing.Size(100, 16);
			this.SurnameVLabel.Text = "Name";
			// 
			// SurnameVEdit
			// 
			this.SurnameVEdit.Location = new System.Drawing.Point(112, 35);
			this.SurnameVEdit.Name = "SurnameVEdit";
			this.SurnameVEdit.Size = new System.Drawing.Size(160, 21);
			this.SurnameVEdit.TabIndex = 1;
			// 
			// WageFactorVLabel
			// 
			this.WageFactorVLabel.Location = new System.Drawing.Point(8, 65);
			this.WageFactorVLabel.Size = new System.Drawing.Size(100, 16);
			this.WageFactorVLabel.Text = "Lohnfaktor";
			// 
			// WageFactorVEditPanel
			// 
			this.WageFactorVEditPanel.Location = new System.Drawing.Point(112, 62);
			this.WageFactorVEditPanel.Name = "WageFactorVEditPanel";
			this.WageFactorVEditPanel.Size = new System.Drawing.Size(80, 21);
			this.WageFactorVEditPanel.TabIndex = 2;
			// 
			// FixedDateOfWithDrawalVLabel
			// 
			this.FixedDateOfWithDrawalVLabel.Location = new System.Drawing.Point(300, 11);
			this.FixedDateOfWithDrawalVLabel.Size = new System.Drawing.Size(110, 16);
			this.FixedDateOfWithDrawalVLabel.Text = "Stichtag Austritt";
			// 
			// FixedDateOfWithDrawalVDateField
			// 
			this.FixedDateOfWithDrawalVDateField.Location = new System.Drawing.Point(414, 8);
			this.FixedDateOfWithDrawalVDateField.Name = "FixedDateOfWithDrawalVDateField";
			this.FixedDateOfWithDrawalVDateField.Size = new System.Drawing.Size(80, 21);
			this.FixedDateOfWithDrawalVDateField.TabIndex = 3;
			// 
			// ListDisplayForFilterVLabel
			// 
			this.ListDisplayForFilterVLabel.Location = new System.Drawing.Point(300, 38);
			this.ListDisplayForFilterVLabel.Size = new System.Drawing.Size(110, 16);
			this.ListDisplayForFilterVLabel.Text = "Anzeige";
			// 
			// ListDisplayForFilterVComboBox
			// 
			this.ListDisplayForFilterVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ListDisplayForFilterVComboBox.Location = new System.Drawing.Point(414, 35);
			this.ListDisplayForFilterVComboBox.Name = "ListDisplayForFilterVComboBox";
			this.ListDisplayForFilterVComboBox.Size = new System.Drawing.Size(120, 21);
			this.ListDisplayForFilterVComboBox.TabIndex = 4;
			// 
			// ClearFilterButton
			// 
			this.ClearFilterButton.Location = new System.Drawing.Point(560, 8);
			this.ClearFilterButton.Name = "ClearFilterButton";
			this.ClearFilterButton.Size = new System.Drawing.Size(90, 23);
			this.ClearFilterButton.TabIndex = 5;
			this.ClearFilterButton.Text = "Leeren";
			this.ClearFilterButton.Click += new System.EventHandler(this.ClearFilterButtonClick);
			// 
			// MoreFilterVCheckBox
			// 
			this.MoreFilterVCheckBox.Location = new System.Drawing.Point(560, 62);
			this.MoreFilterVCheckBox.Name = "MoreFilterVCheckBox";
			this.MoreFilterVCheckBox.Size = new System.Drawing.Size(120, 21);
			this.MoreFilterVCheckBox.TabIndex = 6;
			this.MoreFilterVCheckBox.Text = "Weitere Filter";
			this.MoreFilterVCheckBox.CheckedChanged += new System.EventHandler(this.MoreFilterVCheckBoxClick);
			// 
			// TPEmployeeExtendedFilterPanel1
			// 
			this.TPEmployeeExtendedFilterPanel1.Location = new System.Drawing.Point(8, 118);
			this.TPEmployeeExtendedFilterPanel1.Name = "TPEmployeeExtendedFilterPanel1";
			this.TPEmployeeExtendedFilterPanel1.Size = new System.Drawing.Size(400, 120);
			this.TPEmployeeExtendedFilterPanel1.TabIndex = 7;
			// 
			// Grid
			// 
			this.Grid.Columns.Add("PersonnelNumber", "Pers.-Nr.");
			this.Grid.Columns.Add("Name", "Name");
			this.Grid.Columns.Add("WageFactor", "Lohnfaktor");
			this.Grid.Columns.Add("Description", "Bezeichnung");
			this.Grid.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "Print", HeaderText = "Druck" });
			this.Grid.Columns.Add("EffectiveFrom", "Wirksam ab");
			this.Grid.Columns.Add("EffectiveUntil", "Wirksam bis");
			this.Grid.Columns.Add("ValidFrom", "Gültig ab");
			this.Grid.Columns.Add("ValidUntil", "Gültig bis");
			this.Grid.Columns.Add("Dues", "Betrag");
			this.Grid.Columns.Add("Tag", "Kennzeichen");
			this.Grid.Columns.Add("DateOfEntry", "Eintritt");
			this.Grid.Columns.Add("DateOfWithDrawal", "Austritt");
			this.Grid.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "NoAutomaticIncrease", HeaderText = "Keine autom. Erhöhung" });
			this.Grid.Columns.Add("SalaryGroup", "Gehaltsgruppe");
			this.Grid.ContextMenuStrip = this.TablePopupMenu;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.Name = "Grid";
			this.Grid.TabIndex = 1;
			this.Grid.CellChanging += new System.Action<int, int, int, int>(this.GridCellChanging);
			this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GridDrawCell);
			// 
			// ActionList1
			// 
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Visible = false;
			this.ActionList1.SetAction(this.New1, this.NewAction);
			this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
			this.ActionList1.SetAction(this.Detail1, this.DetailAction);
			// 
			// DetailAction
			// 
			this.DetailAction.ID = "DetailAction";
			this.DetailAction.Text = "Detail";
			this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
			// 
			// DeleteAction
			// 
			this.DeleteAction.ID = "DeleteAction";
			this.DeleteAction.Text = "Löschen";
			this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
			// 
			// NewAction
			// 
			this.NewAction.ID = "NewAction";
			this.NewAction.Text = "Neu";
			this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
			// 
			// TablePopupMenu
			// 
			this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.New1, this.Delete1, this.Detail1 });
			this.TablePopupMenu.Name = "TablePopupMenu";
			this.New1.Text = "Neu";
			this.Delete1.Text = "Löschen";
			this.Detail1.Text = "Detail";
			// 
			// VObjectDetails2
			// 
			this.VObjectDetails2.FormClassName = "TVEEFixedPaymentDBTForm";
			this.VObjectDetails2.ModuleType = VarCom10.EnumModuleType.mtList;
			this.VObjectDetails2.Name = "VObjectDetails2";
			this.VObjectDetails2.PackageName = "VEEFixedPaymentDBT";
			this.VObjectDetails2.Visible = false;
			// 
			// CallbackListener1
			// 
			this.CallbackListener1.Exception += new VarCom10.CallbackExceptionEvent(this.CallbackListener1Exception);
			// 
			// VTranslator1
			// 
			this.VTranslator1.Module = "PYEEWageFactorDBT";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Visible = false;
			// 
			// TVEEWageFactorDBTCBListFrame
			// 
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.PageControl1);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.VObjectDetails2);
			this.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVEEWageFactorDBTCBListFrame";
			this.Size = new System.Drawing.Size(900, 560);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.FilterTabSheet.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Passes both the old and the new row and column to the state.
		/// </summary>
		private void GridCellChanging(int OldRow, int OldCol, int NewRow, int NewCol)
		{
			if (mState != null)
				mState.GridCellChanging(OldRow, OldCol, NewRow, NewCol);
		}

		/// <summary>
		/// Header cells (index -1) are painted without the state.
		/// </summary>
		private void GridDrawCell(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			// A row index of -1 is the column header and a column index of -1 is the row header;
			// neither reaches the state, so they keep the default painting.
			if (mState != null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
				mState.GridDrawCell(e);
		}

		private void CallbackListener1Exception(VException ex)
		{
			if (mState != null)
				mState.CallbackListener1Exception(ex);
		}

		private void ClearFilterButtonClick(object sender, System.EventArgs e)
		{
			// Called without a null check, so it depends on SetState having run.
			mState.ClearFilterFields();
		}

		private void MoreFilterVCheckBoxClick(object sender, System.EventArgs e)
		{
			mState.ManageMoreFilterView();
		}

		private void DetailActionExecute(object sender, System.EventArgs e)
		{
			// Detail, Delete and New go straight to the state's controller, which opens the next
			// page, deletes or creates.
			mState.mController.NextPage();
		}

		private void DeleteActionExecute(object sender, System.EventArgs e)
		{
			mState.mController.Delete();
		}

		private void NewActionExecute(object sender, System.EventArgs e)
		{
			mState.mController.Create();
		}
	}
}
