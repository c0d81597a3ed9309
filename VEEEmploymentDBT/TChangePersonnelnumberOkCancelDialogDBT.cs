/*
 * Adds one number field to the base OK/Cancel dialog for the new personnel number, labelled
 * through FieldLabel; GetDifferentPersonnelnumber reads it back as an int.
 */
namespace VEEEmploymentDBT
{
	/// <summary>
	/// OK/Cancel dialog asking the new personnel number.
	/// </summary>
	public class TChangePersonnelnumberOkCancelDialogDBT : TOkCancelDialogDBT
	{
		public VarCom10.TVNumberField PersonnelnumberVNumberField;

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
			this.SuspendLayout();
			// 
			// PersonnelnumberVNumberField
			// 
			this.PersonnelnumberVNumberField.Location = new System.Drawing.Point(140, 12);
			this.PersonnelnumberVNumberField.Size = new System.Drawing.Size(100, 20);
			this.PersonnelnumberVNumberField.TabIndex = 0;
			// 
			// TChangePersonnelnumberOkCancelDialogDBT
			// 
			this.FieldLabel.Text = "Neue Personalnr.";
			this.Controls.Add(this.PersonnelnumberVNumberField);
			this.Name = "TChangePersonnelnumberOkCancelDialogDBT";
			this.Text = "Änderung der Personalnummer";
			this.ResumeLayout(false);
		}
	}
}
