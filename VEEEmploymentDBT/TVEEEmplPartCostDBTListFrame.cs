using System.Windows.Forms;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// Frame of the employment's parts of a cost object (cost center or cost unit): cost object,
	/// description and share in percent. Its owner sets the title and the first column's header.
	/// </summary>
	public class TVEEEmplPartCostDBTListFrame : UserControl
	{
		public System.Windows.Forms.Label TitleLabel;
		public VarCom10.VStateGrid Grid;

		public TVEEEmplPartCostDBTListFrame()
		{
			InitializeComponent();
		}

		/// <summary>The grid can be edited, and rows added or deleted, only while the detail's fields can.</summary>
		public void SetGridEditable(bool editable)
		{
			Grid.ReadOnly = !editable;
			Grid.AllowUserToAddRows = editable;
			Grid.AllowUserToDeleteRows = editable;
			Grid.Columns[1].ReadOnly = true;
		}

		private void InitializeComponent()
		{
			this.TitleLabel = new System.Windows.Forms.Label();
			this.Grid = new VarCom10.VStateGrid();
			this.SuspendLayout();
			// 
			// TitleLabel
			// 
			this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			// 
			// Grid
			// 
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.ColumnCount = 3;
			this.Grid.Columns[1].HeaderText = "Bezeichnung";
			this.Grid.Columns[1].Width = 180;
			this.Grid.Columns[2].HeaderText = "Anteil %";
			// 
			// TVEEEmplPartCostDBTListFrame
			// 
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.TitleLabel);
			this.Name = "TVEEEmplPartCostDBTListFrame";
			this.Size = new System.Drawing.Size(440, 300);
			this.ResumeLayout(false);
		}
	}
}
