using System.Drawing;
using System.Windows.Forms;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// OK/Cancel dialog asking the new personnel number.
	/// </summary>
	public class TChangePersonnelnumberOkCancelDialogDBT : Form
	{
		public VarCom10.TVNumberField PersonnelnumberVNumberField;
		public System.Windows.Forms.Label PersonnelnumberVNumberFieldLabel;
		public System.Windows.Forms.Button OkButton;
		public System.Windows.Forms.Button CancelButton1;

		public TChangePersonnelnumberOkCancelDialogDBT()
		{
			InitializeComponent();
		}

		public int GetDifferentPersonnelnumber()
		{
			return PersonnelnumberVNumberField.GetInt();
		}

		private void InitializeComponent()
		{
			this.PersonnelnumberVNumberField = new VarCom10.TVNumberField();
			this.PersonnelnumberVNumberFieldLabel = new System.Windows.Forms.Label();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PersonnelnumberVNumberFieldLabel
			// 
			this.PersonnelnumberVNumberFieldLabel.Location = new System.Drawing.Point(12, 15);
			this.PersonnelnumberVNumberFieldLabel.Size = new System.Drawing.Size(120, 16);
			this.PersonnelnumberVNumberFieldLabel.Text = "Neue Personalnr.";
			// 
			// PersonnelnumberVNumberField
			// 
			this.PersonnelnumberVNumberField.Location = new System.Drawing.Point(140, 12);
			this.PersonnelnumberVNumberField.Size = new System.Drawing.Size(100, 20);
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
			// TChangePersonnelnumberOkCancelDialogDBT
			// 
			this.AcceptButton = this.OkButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(260, 90);
			this.Controls.Add(this.PersonnelnumberVNumberFieldLabel);
			this.Controls.Add(this.PersonnelnumberVNumberField);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelButton1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TChangePersonnelnumberOkCancelDialogDBT";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Änderung der Personalnummer";
			this.ResumeLayout(false);
		}
	}
}
