using System.Collections.Generic;
using System.Windows.Forms;
using PersonnelBosEEWrapper;
using PersonnelCompassignmentWrapper;
using PersonnelGui;
using VarCom10;

namespace VEEL
{
	/// <summary>
	/// Read-only list of the current company's certificates (EEL), narrowed by the filter fields of
	/// the frame: employee, plant, creation range, reason of delivery and advice state.
	/// </summary>
	public class EELDisplayEditingListState : VListState<EELCertificate, EmptyData>
	{
		public static string STATE_ID = "EELDisplayEditingListState";

		private enum GRID_COLUMN { PNR, NAME, CREATIONDATE, INSURANCENUMBER, VALIDFROM, VALIDUNTIL, REASONOFDELIVERY, ADVICESTATE, FILENUMBER, CANCELLED, ERRORMESSAGE }

		internal EELController mController = null;
		internal TVEELDisplayEditingListFrame mFrame = null;

		// the filter's employee and plant, null while not chosen
		private EmployeeShort mEmployee = null;
		private PPlantFoundation mPlant = null;

		public EELDisplayEditingListState(TVEELDisplayEditingListFrame frame, EELController controller, EELDisplayEditingListState previous) : base(controller, frame.Grid, previous)
		{
			mFrame = frame;
			mController = controller;
		}

		public EELController GetController()
		{
			return mController;
		}

		/// <summary>
		/// Frame and grid must know this state before the boxes are filled; both boxes start
		/// without a selection, which filters nothing.
		/// </summary>
		public override void Initialize()
		{
			mFrame.SetState(this);
			mGrid.SetState(this);

			mFrame.ReasonOfDeliveryVComboBox.Items.Clear();
			mFrame.ReasonOfDeliveryVComboBox.Items.AddRange(mController.GetReasonOfDeliveryEnumStringList().Strings.ToArray());
			mFrame.AdviceStateVComboBox.Items.Clear();
			mFrame.AdviceStateVComboBox.Items.AddRange(mController.GetAdviceStateEnumStringList().Strings.ToArray());
			ClearFilterFields();
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		public override void FillData()
		{
			mGrid.EditorMode = false;
			if (!IsValid())
			{
				return;
			}

			using (Guard guard = new Guard(mDocumentController))
			{
				EELCertificate certificate = GetSelected();

				using (EmployeeShort employee = certificate.GetEmployee())
				{
					mGrid.SetCellValue((int)GRID_COLUMN.PNR, mPos, employee.GetPersonnelNumber());
					mGrid.SetCellValue((int)GRID_COLUMN.NAME, mPos, employee.GetSurname() + ", " + employee.GetFirstname());
				}
				mGrid.SetCellValue((int)GRID_COLUMN.CREATIONDATE, mPos, certificate.GetCreationDate());
				mGrid.SetCellValue((int)GRID_COLUMN.INSURANCENUMBER, mPos, certificate.GetInsuranceNumber());
				mGrid.SetCellValue((int)GRID_COLUMN.VALIDFROM, mPos, certificate.GetPeriodFrom());
				mGrid.SetCellValue((int)GRID_COLUMN.VALIDUNTIL, mPos, certificate.GetPeriodUntil());
				mGrid.SetCellValue((int)GRID_COLUMN.REASONOFDELIVERY, mPos, mController.GetReasonOfDeliveryEnumStringList().GetString(certificate.GetReasonOfDelivery()));
				mGrid.SetCellValue((int)GRID_COLUMN.ADVICESTATE, mPos, mController.GetAdviceStateEnumStringList().GetString(certificate.GetAdviceState()));
				mGrid.SetCellValue((int)GRID_COLUMN.FILENUMBER, mPos, certificate.GetFileNumber());
				mGrid.SetCellValue((int)GRID_COLUMN.CANCELLED, mPos, certificate.IsCancelled());
				mGrid.SetCellValue((int)GRID_COLUMN.ERRORMESSAGE, mPos, certificate.GetErrorMessage());
			}
		}

		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			switch (col)
			{
				case (int)GRID_COLUMN.CREATIONDATE:
				case (int)GRID_COLUMN.VALIDFROM:
				case (int)GRID_COLUMN.VALIDUNTIL:
					return new VDateCellFormatter();
				case (int)GRID_COLUMN.CANCELLED:
					return new VBoolCellFormatter();
			}
			return null;
		}

		public override bool GridIsCellEditable(int col, int row)
		{
			return false;
		}

		public override bool IsReloadable()
		{
			return true;
		}

		/// <summary>
		/// Loads the certificates matching the filter fields as they stand.
		/// </summary>
		public override void Reload()
		{
			mBos = EELCertificate.GetEELCertificates(GetFilter());
			FillAndSelect();
		}

		public List<EELCertificateFilter> GetFilter()
		{
			EELCertificateFilter filter = new EELCertificateFilter();
			filter.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
			if (mEmployee != null)
			{
				filter.SetOidEmployee(mEmployee.GetObjectID());
			}
			if (mPlant != null)
			{
				filter.SetOidPlant(mPlant.ObjectID);
			}
			filter.SetCreatedFrom(mFrame.ValidFromVDateField.GetVDate());
			filter.SetCreatedUntil(mFrame.ValidUntilVDateField.GetVDate());
			// A box without a selection does not filter.
			if (mFrame.ReasonOfDeliveryVComboBox.SelectedIndex >= 0)
			{
				filter.SetReasonOfDelivery(mController.GetReasonOfDeliveryEnumStringList().GetEnum(mFrame.ReasonOfDeliveryVComboBox.SelectedIndex));
			}
			if (mFrame.AdviceStateVComboBox.SelectedIndex >= 0)
			{
				filter.SetAdviceState(mController.GetAdviceStateEnumStringList().GetEnum(mFrame.AdviceStateVComboBox.SelectedIndex));
			}
			return new List<EELCertificateFilter> { filter };
		}

		/// <summary>
		/// Rows, employee and plant of another company no longer fit: the list is emptied until the
		/// next reload and both criteria are dropped.
		/// </summary>
		public override void CompanySelectionChanged(int index)
		{
			ClearBos();
			ClearEmployee();
			SetPlant(null);
		}

		/// <summary>
		/// The button always opens the search form; a field takes its single hit at once and opens
		/// the search form on several hits or none (then listing every employee of the company).
		/// </summary>
		public void SearchEmployee(string personnelNumber, string surname, bool fromButton)
		{
			PForms.TVEmployeeSearchForm searchForm = mController.GetEmployeeSearchForm();
			string oidCompany = mController.GetCurrentCompany().ObjectID;
			List<EmployeeShort> hits = searchForm.Find(oidCompany, personnelNumber, surname);

			if (!fromButton && hits.Count == 1)
			{
				SetEmployee(hits[0]);
				return;
			}
			if (hits.Count == 0)
			{
				hits = searchForm.Find(oidCompany, "", "");
			}
			// Cancel keeps the employee chosen before and shows it again in the fields.
			SetEmployee(searchForm.Execute(hits) == DialogResult.OK ? searchForm.GetSelected() : mEmployee);
		}

		public void ClearEmployee()
		{
			SetEmployee(null);
		}

		private void SetEmployee(EmployeeShort employee)
		{
			mEmployee = employee;
			mFrame.PersNumberVEditPanel.Text = employee == null ? "" : employee.GetPersonnelNumber().ToString();
			mFrame.SurnameVEdit.Text = employee == null ? "" : employee.GetSurname();
		}

		/// <summary>
		/// Same rule as the employee search, by plant key; an emptied field clears the plant.
		/// Cancel keeps the plant chosen before.
		/// </summary>
		public void SearchPlantForFilter(bool fromButton)
		{
			PForms.TVPlantSearchForm searchForm = mController.GetPlantSearchForm();
			string oidCompany = mController.GetCurrentCompany().ObjectID;
			string plantKey = mFrame.OidPlantVEditPanel.Text;

			if (!fromButton && plantKey.Length == 0)
			{
				SetPlant(null);
				return;
			}
			List<PPlantFoundation> hits = searchForm.Find(oidCompany, fromButton ? "" : plantKey);
			if (!fromButton && hits.Count == 1)
			{
				SetPlant(hits[0]);
				return;
			}
			if (hits.Count == 0)
			{
				hits = searchForm.Find(oidCompany, "");
			}
			SetPlant(searchForm.Execute(hits) == DialogResult.OK ? searchForm.GetSelected() : mPlant);
		}

		private void SetPlant(PPlantFoundation plant)
		{
			mPlant = plant;
			mFrame.OidPlantVEditPanel.Text = plant == null ? "" : plant.GetPlantKey();
			mFrame.DescriptionVEdit.Text = plant == null ? "" : plant.GetLongDescription();
		}

		public void ClearFilterFields()
		{
			ClearEmployee();
			SetPlant(null);
			mFrame.ValidFromVDateField.Text = "";
			mFrame.ValidUntilVDateField.Text = "";
			mFrame.ReasonOfDeliveryVComboBox.SelectedIndex = -1;
			mFrame.AdviceStateVComboBox.SelectedIndex = -1;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mFrame.SetState(null);
				mGrid.SetState(null);
			}
			base.Dispose(disposing);
		}
	}
}
