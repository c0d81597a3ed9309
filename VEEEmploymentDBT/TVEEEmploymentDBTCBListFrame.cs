/*
 * Employment list view: a top filter panel with personnel number, name and reference date fields,
 * above a read-only, full-row-select grid of six columns. The grid is added before the top-docked
 * panel so it fills the remaining space. SetState only stores the state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// List frame of the employments: the filter (personnel number, surname), the date of the
	/// effective-date view and the grid of the employment records.
	/// </summary>
	public class TVEEEmploymentDBTCBListFrame : UserControl
	{
		protected EEEmploymentDBTCBListState mState;

		public System.Windows.Forms.Panel FilterPanel;
		public VarCom10.TVNumberField PersNumberVNumberField;
		public VarCom10.TVEdit SurnameVEdit;
		public VarCom10.TVDateField ForDateVDateField;
		public VarCom10.VStateGrid Grid;

		public TVEEEmploymentDBTCBListFrame()
		{
			InitializeComponent();
		}

		public void SetState(EEEmploymentDBTCBListState state)
		{
			mState = state;
		}

		private void InitializeComponent()
		{
			this.FilterPanel = new System.Windows.Forms.Panel();
			this.PersNumberVNumberField = new VarCom10.TVNumberField();
			this.SurnameVEdit = new VarCom10.TVEdit();
			this.ForDateVDateField = new VarCom10.TVDateField();
			this.Grid = new VarCom10.VStateGrid();
			this.SuspendLayout();
			// 
			// FilterPanel
			// 
			this.FilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.FilterPanel.Height = 36;
			this.FilterPanel.Controls.Add(new Label { Text = "Personalnr.", Location = new Point(8, 11), Size = new Size(80, 16) });
			this.FilterPanel.Controls.Add(this.PersNumberVNumberField);
			this.FilterPanel.Controls.Add(new Label { Text = "Name", Location = new Point(190, 11), Size = new Size(50, 16) });
			this.FilterPanel.Controls.Add(this.SurnameVEdit);
			this.FilterPanel.Controls.Add(new Label { Text = "Stichtag", Location = new Point(420, 11), Size = new Size(60, 16) });
			this.FilterPanel.Controls.Add(this.ForDateVDateField);
			// 
			// PersNumberVNumberField
			// 
			this.PersNumberVNumberField.IntegerOnly = true;
			this.PersNumberVNumberField.Location = new System.Drawing.Point(90, 8);
			this.PersNumberVNumberField.Size = new System.Drawing.Size(80, 20);
			// 
			// SurnameVEdit
			// 
			this.SurnameVEdit.Location = new System.Drawing.Point(240, 8);
			this.SurnameVEdit.Size = new System.Drawing.Size(160, 20);
			// 
			// ForDateVDateField
			// 
			this.ForDateVDateField.Location = new System.Drawing.Point(480, 8);
			this.ForDateVDateField.Size = new System.Drawing.Size(90, 20);
			// 
			// Grid
			// 
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.ReadOnly = true;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Grid.ColumnCount = 6;
			this.Grid.Columns[0].HeaderText = "Personalnr.";
			this.Grid.Columns[1].HeaderText = "Name";
			this.Grid.Columns[1].Width = 200;
			this.Grid.Columns[2].HeaderText = "Gültig ab";
			this.Grid.Columns[3].HeaderText = "Gültig bis";
			this.Grid.Columns[4].HeaderText = "Wirksam ab";
			this.Grid.Columns[5].HeaderText = "Wirksam bis";
			// 
			// TVEEEmploymentDBTCBListFrame
			// 
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.FilterPanel);
			this.Name = "TVEEEmploymentDBTCBListFrame";
			this.Size = new System.Drawing.Size(940, 400);
			this.ResumeLayout(false);
		}
	}
}
