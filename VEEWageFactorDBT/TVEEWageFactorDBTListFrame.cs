/*
 * Shows the history list of one entry in a grid and forwards its actions to the list state. The
 * state links itself through SetState, and the history and effective handlers both call
 * mState.ShowList, each with its own StateType. The form binds its toolbar buttons to
 * HistoryAction and EffectiveAction through ActionList1, so those buttons run these handlers.
 */
using System;
using System.Windows.Forms;
using PersonnelGui;
using VarCom10;

namespace VEEWageFactorDBT
{
	/// <summary>
	/// Frame of the history list of one entry: the top panel naming the employee and the date,
	/// the read-only grid, and the history and effective actions the form's toolbar shows.
	/// </summary>
	public class TVEEWageFactorDBTListFrame : System.Windows.Forms.UserControl
	{
		protected EEWageFactorDBTListState mState;

		public PTopPanel PTopPanel1;
		public VStateGrid Grid;
		public TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction HistoryAction;
		public Burkovsky.Controls.TTntAction EffectiveAction;
		public Burkovsky.Controls.TTntAction DetailAction;
		public Burkovsky.Controls.TTntAction DeleteAction;
		public Burkovsky.Controls.TTntAction NewAction;
		public TVTranslator VTranslator1;
		private System.ComponentModel.IContainer components;

		public TVEEWageFactorDBTListFrame()
		{
			InitializeComponent();
		}

		public void SetState(EEWageFactorDBTListState state)
		{
			// SetState must be called before either action runs, because both handlers use mState
			// without a null check.
			mState = state;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.PTopPanel1 = new PersonnelGui.PTopPanel();
			this.Grid = new VarCom10.VStateGrid();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.HistoryAction = new Burkovsky.Controls.TTntAction();
			this.EffectiveAction = new Burkovsky.Controls.TTntAction();
			this.DetailAction = new Burkovsky.Controls.TTntAction();
			this.DeleteAction = new Burkovsky.Controls.TTntAction();
			this.NewAction = new Burkovsky.Controls.TTntAction();
			this.VTranslator1 = new VarCom10.TVTranslator();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// PTopPanel1
			// 
			this.PTopPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.PTopPanel1.Name = "PTopPanel1";
			this.PTopPanel1.Size = new System.Drawing.Size(900, 28);
			this.PTopPanel1.TabIndex = 0;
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
			this.Grid.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "NoAutomaticIncrease", HeaderText = "Keine autom. Erhöhung" });
			this.Grid.Columns.Add("SalaryGroup", "Gehaltsgruppe");
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.Name = "Grid";
			this.Grid.TabIndex = 1;
			// 
			// ActionList1
			// 
			this.ActionList1.Actions.Add(this.HistoryAction);
			this.ActionList1.Actions.Add(this.EffectiveAction);
			this.ActionList1.Actions.Add(this.DetailAction);
			this.ActionList1.Actions.Add(this.DeleteAction);
			this.ActionList1.Actions.Add(this.NewAction);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Visible = false;
			// 
			// HistoryAction
			// 
			this.HistoryAction.ID = "HistoryAction";
			this.HistoryAction.Text = "Historie";
			this.HistoryAction.Execute += new System.EventHandler(this.HistoryActionExecute);
			// 
			// EffectiveAction
			// 
			this.EffectiveAction.ID = "EffectiveAction";
			this.EffectiveAction.Text = "Wirksamkeit";
			this.EffectiveAction.Execute += new System.EventHandler(this.EffectiveActionExecute);
			// 
			// DetailAction, DeleteAction, NewAction: always off in the history list
			// 
			this.DetailAction.ID = "DetailAction";
			this.DeleteAction.ID = "DeleteAction";
			this.NewAction.ID = "NewAction";
			// 
			// VTranslator1
			// 
			this.VTranslator1.Module = "PYEEWageFactorDBT";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Visible = false;
			// 
			// TVEEWageFactorDBTListFrame
			// 
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.PTopPanel1);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.VTranslator1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVEEWageFactorDBTListFrame";
			this.Size = new System.Drawing.Size(900, 560);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
		}

		private void HistoryActionExecute(object sender, System.EventArgs e)
		{
			// Passing StateType.History asks the state for the full history list.
			mState.ShowList(StateType.History);
		}

		/// <summary>
		/// The state asks for the date; an empty date shows all effective versions.
		/// </summary>
		private void EffectiveActionExecute(object sender, System.EventArgs e)
		{
			mState.ShowList(StateType.Effective);
		}
	}
}
