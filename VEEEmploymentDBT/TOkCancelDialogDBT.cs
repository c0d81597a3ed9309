/*
 * Base form for single-value dialogs: a label plus OK and Cancel buttons whose DialogResult closes
 * the dialog, with Enter and Esc mapped to them.
 */
using System.Windows.Forms;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// OK/Cancel dialog asking one value: the label of the field that a derived dialog puts
	/// beside it, and the two buttons.
	/// </summary>
	public class TOkCancelDialogDBT : Form
	{
		public System.Windows.Forms.Label FieldLabel;
		public System.Windows.Forms.Button OkButton;
		public System.Windows.Forms.Button CancelButton1;

		public TOkCancelDialogDBT()
		{
			InitializeComponent();
		}

		/// <summary>The dialog opens empty each time.</summary>
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			// Only direct child controls that are text boxes are cleared; anything nested in
			// another container keeps its text.
			if (Visible)
				foreach (Control c in Controls)
					if (c is TextBox)
						c.Text = "";
			base.OnVisibleChanged(e);
		}

		private void InitializeComponent()
		{
			this.FieldLabel = new System.Windows.Forms.Label();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// FieldLabel
			// 
			this.FieldLabel.Location = new System.Drawing.Point(12, 15);
			this.FieldLabel.Size = new System.Drawing.Size(120, 16);
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(60, 50);
			this.OkButton.Text = "OK";
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(150, 50);
			this.CancelButton1.Text = "Abbrechen";
			// 
			// TOkCancelDialogDBT
			// 
			this.AcceptButton = this.OkButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(260, 90);
			this.Controls.Add(this.FieldLabel);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelButton1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TOkCancelDialogDBT";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
