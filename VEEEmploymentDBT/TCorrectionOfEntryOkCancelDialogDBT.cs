namespace VEEEmploymentDBT
{
	/// <summary>
	/// OK/Cancel dialog asking the corrected date of entry.
	/// </summary>
	public class TCorrectionOfEntryOkCancelDialogDBT : TOkCancelDialogDBT
	{
		public VarCom10.TVDateField DateOfEntryVDateField;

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

		/// <summary>OK takes only a date; without one the dialog says so and stays open.</summary>
		protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
		{
			if (DialogResult == System.Windows.Forms.DialogResult.OK && DateOfEntryVDateField.GetVDate().IsEmpty())
			{
				VarCom10.TVMessageDialog.ShowMessage("Bitte ein gültiges Eintrittsdatum eingeben.");
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}

		private void InitializeComponent()
		{
			this.DateOfEntryVDateField = new VarCom10.TVDateField();
			this.SuspendLayout();
			// 
			// DateOfEntryVDateField
			// 
			this.DateOfEntryVDateField.Location = new System.Drawing.Point(140, 12);
			this.DateOfEntryVDateField.Size = new System.Drawing.Size(100, 20);
			this.DateOfEntryVDateField.TabIndex = 0;
			// 
			// TCorrectionOfEntryOkCancelDialogDBT
			// 
			this.FieldLabel.Text = "Eintrittsdatum";
			this.Controls.Add(this.DateOfEntryVDateField);
			this.Name = "TCorrectionOfEntryOkCancelDialogDBT";
			this.Text = "Korrektur des Eintritts";
			this.ResumeLayout(false);
		}
	}
}
