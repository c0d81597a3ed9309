using System.Drawing;
using System.Windows.Forms;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// OK/Cancel dialog asking the corrected date of entry.
	/// </summary>
	public class TCorrectionOfEntryOkCancelDialogDBT : Form
	{
		public VarCom10.TVDateField DateOfEntryVDateField;
		public System.Windows.Forms.Label DateOfEntryVDateFieldLabel;
		public System.Windows.Forms.Button OkButton;
		public System.Windows.Forms.Button CancelButton1;

		public TCorrectionOfEntryOkCancelDialogDBT()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the entered date as a new object.
		/// </summary>
		public void GetVDate(ref BaseWrapper.VDate e)
		{
			e = DateOfEntryVDateField.GetVDate();
		}

		private void InitializeComponent()
		{
			this.DateOfEntryVDateField = new VarCom10.TVDateField();
			this.DateOfEntryVDateFieldLabel = new System.Windows.Forms.Label();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// DateOfEntryVDateFieldLabel
			// 
			this.DateOfEntryVDateFieldLabel.Location = new System.Drawing.Point(12, 15);
			this.DateOfEntryVDateFieldLabel.Size = new System.Drawing.Size(120, 16);
			this.DateOfEntryVDateFieldLabel.Text = "Eintrittsdatum";
			// 
			// DateOfEntryVDateField
			// 
			this.DateOfEntryVDateField.Location = new System.Drawing.Point(140, 12);
			this.DateOfEntryVDateField.Size = new System.Drawing.Size(100, 20);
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
			// TCorrectionOfEntryOkCancelDialogDBT
			// 
			this.AcceptButton = this.OkButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(260, 90);
			this.Controls.Add(this.DateOfEntryVDateFieldLabel);
			this.Controls.Add(this.DateOfEntryVDateField);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelButton1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TCorrectionOfEntryOkCancelDialogDBT";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Korrektur des Eintritts";
			this.ResumeLayout(false);
		}
	}
}
