/*
 * Edits one employment record of an employee in a detail frame. Data moves between the frame, two
 * working copies (the employee root and the employment) and the BO. Initialize refreshes the
 * copies and wires up the part cost center, cost unit and error list states. FillData sets the
 * controller's search dates and resolves each stored object ID into a key and a description at
 * those dates. Key fields resolve typed keys through FindByKey at the same dates and keep the ID
 * of the hit. RetrieveData writes the frame back and keeps an ID only while its field shows text.
 */
using VarCom10;
using PersonnelBosEEWrapper;
using System.Collections.Generic;
using System;
using PersonnelGui;
using System.Windows.Forms;
using PersonnelCompassignmentWrapper;
using BaseWrapper;
using PersonnelWrapper;
using PersonnelGlobalWrapper;
using PersonnelStringLists;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// Detail state of the employment record. FillData copies the employment BO into the frame, and
	/// RetrieveData writes the frame back into mEmploymentDBT and mBo. Lookup fields store an
	/// object ID in a member field and show the key and description in the frame.
	/// </summary>
	public class EEEmploymentDBTDetailState : VPWfDetailState<EEEmployment, EmptyData>
	{
		/// <summary> StateID des Formulars</summary>
		public static string STATE_ID = "EEEmploymentDBTDetailState";
		
		/// <summary>
		/// Same controller as the one given to the base constructor, held under its own type.
		/// Through it this state reaches the search time points, enum string lists, company
		/// settings and dialogs that only the employment controller offers.
		/// </summary>
		internal EEEmploymentDBTController mController;
		/// <summary>
		/// Built with three entries in the constructor. FillEmployee places the entry at index 2
		/// between the name and the journalized-until date, and Dispose releases it.
		/// </summary>
		internal VarCom10.TTntStringList mStringList;
		
		/// <summary>
		/// Linked both ways: Initialize registers this state with the frame, and Dispose
		/// unregisters it by passing null.
		/// </summary>
		private TVEEEmploymentDBTDetailFrame mFrame;
		/// <summary>
		/// Set through SetListType. Only StateType.CreateUpdate makes the fields editable, and
		/// GetFieldsEnabledState and FillData also require that the view is not linked.
		/// </summary>
		private StateType mListType;
		/// <summary>
		/// Working copy of the employee root, refilled from the BO by Assign in Initialize and
		/// MigrationExecuted. RetrieveData hands it back through SetEmployeeShort. It is readonly
		/// and lives as long as this state, so Dispose frees it last.
		/// </summary>
		private readonly EmployeeShort mEmployeeShort;
		/// <summary>
		/// Working copy of the employment, refilled by Assign in Initialize, MigrationExecuted and
		/// EmployeeCopyAssignments. Exit handlers of the assignment fields write IDs into it
		/// directly, and RetrieveData stores it into the BO with SetEmployment.
		/// </summary>
		private readonly Employment mEmploymentDBT;
		
		// Für das Öffnen des ObjektSelektors in identischer Form 
		private string mPTopPanel1GetKey;

		// Für Validitäten im Objekt-Selektor
		private EEEmployment mShadowBo;

		private List<PartEmployeeGroup> mPartEmployeeGroups;
		private PartEmployeeGroup mPartEmployeeGroup;

		#region Felder, die sich zwar nicht geändert haben, aber im DBClient
		/// <summary>
		/// Each ...Text field in this region remembers the last text accepted in its key field.
		/// FindByKey returns early while the field still shows this text, updates it after a
		/// successful lookup and writes it back into the field when a lookup fails. FillData seeds
		/// these texts when it loads the record.
		/// </summary>
		private String mPlantVEditPanelText;
		private String mPlantPlaceVEditPanelText;
		private String mPersonInChargeVEditPanel1Text;
		private String mPersonInChargeVEditPanel2Text;
		private String mPersonInChargeVEditPanel3Text;
		private String mEmployeeCircleVEditPanelText;
		private String mEmployeeGroupVEditPanelText;
		private String mEmployeeFunctionVEditPanelText;
		private String mEmploymentDBTGroupVEditPanelText;
		private String mDepartmentVEditPanelText;
		private String mOrgUnitVEditPanelText;
		private String mCostCenterVEditPanelText;
		private String mCostUnitVEditPanelText;
		private String mOfficeVEditPanelText;
		private String mLocationVEditPanelText;
		private String mOidOccupationPriorERVEditPanelText;
		private String mOidOccupationPriorERVEditText;
		private String mOidOccupationGroupPriorERVEditPanelText;
		private String mOidOccupationGroupPriorERVEditText;
		private String mOidOccupationReEntryVEditPanelText;
		private String mOidOccupationReEntryVEditText;
		private String mOidOccupationGroupReEntryVEditPanelText;
		private String mOidOccupationGroupReEntryVEditText;
		/// <summary>
		/// IDs picked for the four occupation fields. FillData seeds them from the employment and
		/// the exit handlers replace them on a hit. RetrieveData copies each one only while its key
		/// edit still has text.
		/// </summary>
		private String mOidOccupationGroupPriorER;
		private String mOidOccupationGroupReEntry;
		private String mOidOccupationPriorER;
		private String mOidOccupationReEntry;
		private String mOidEntryReasonVEditPanelText;
		private String mOidDsmRgnReasonVEditPanelText;
		private String mOidWithDrawalReasonVEditPanelText;
		/// <summary>
		/// IDs of the entry, DsmRgn and withdrawal reasons, kept here rather than in
		/// mEmploymentDBT. RetrieveData writes each one only while its key panel has text, and
		/// writes an empty ID otherwise.
		/// </summary>
		private String mOidEntryReason;
		private String mOidDsmRgnReason;
		private String mOidWithDrawalReason;
		/// <summary>
		/// ID of the chosen plant place. FillPlantPlace seeds it, the plant place exit handler
		/// replaces it and PlantChanged empties it. RetrieveData uses it whenever the plant place
		/// field has text.
		/// </summary>
		private String mOidPlantPlace;
		/// <summary>
		/// Scale rules offered in the scale rule combo, rebuilt by FillScaleRuleVComboBox at the
		/// current search dates. It is null after a failed build, so every index lookup checks for
		/// null first; Dispose releases it.
		/// </summary>
		private PCompanyEEScaleRulesStringList mPCompanyEEScaleRulesStringList;
		#endregion
		/// <summary>
		/// Part cost center and cost unit list states, handed in by their setters. Initialize,
		/// MigrationExecuted and ReferenceExecuted call SetBo and Initialize on them with no null
		/// check, so both setters must run before Initialize.
		/// </summary>
		private EEEmplPartCostCenterDBTListState mEEEmplPartCostCenterDBTListState;
		private EEEmplPartCostUnitDBTListState mEEEmplPartCostUnitDBTListState;
		private bool saveWithEntryDate;
		/// <summary>
		/// Corrected entry date typed into the correction dialog. CorrectionOfEntryExecuted copies
		/// the value in. While the controller's save-with-entry-date flag is set, RetrieveData uses
		/// it instead of the entry-date field.
		/// </summary>
		private readonly VDate mCorrectionOfEntryDate;
		private List<Error> mErrors;
		/// <summary>
		/// Error list state, handed in by SetEEEmploymentDBTErrorListState. Initialize and
		/// MigrationExecuted point it at the BO before initializing it.
		/// </summary>
		private EEEmploymentDBTErrorListState mEEEmploymentDBTErrorListState;
		/// <summary>
		/// Key text, description text and ID of the state for a different workplace. FillData and
		/// the exit handler fill all three, and RetrieveData stores the ID only while the key field
		/// has text.
		/// </summary>
		private string mDiffWorkplaceStateVEditText;
		private string mDiffWorkplaceStateVEditPanelText;
		private string mDiffWorkplaceOidState;
        /// <summary>
        /// Set by both reference copy methods and never reset in this class. Once a reference copy
        /// has run, every later RetrieveData therefore marks the record as changed.
        /// </summary>
        private Boolean mFillByReferenz;
		
		/// <summary>
		/// The constructor only creates the wrappers this state owns. The list type, the part list
		/// states and the error list state arrive later through setters and are used by Initialize.
		/// </summary>
		public EEEmploymentDBTDetailState(TVEEEmploymentDBTDetailFrame frame, EEEmploymentDBTController controller, VState previous) : base(controller, previous)
		{
			mFrame = frame;
			mController = controller;
			mStringList = new VarCom10.TTntStringList("Beschäftigung", "Mitarbeiter", " - abgerechnet bis ");
			mEmployeeShort = new EmployeeShort();
			mEmploymentDBT = new Employment();
			mCorrectionOfEntryDate = new VDate();
			mShadowBo = new EEEmployment();
			mErrors = new List<Error>();
		}
		
		/// <summary>
		/// Shows the record the list handed over: its employee and employment, the fields enabled
		/// for the list type, its part cost lists and errors.
		/// </summary>
		public override void Initialize()
		{
			// The enabled flags are set from GetFieldsEnabledState before base.Initialize, so
			// SetListType must already have run when Initialize is called.
			mFrame.SetState(this);
			// The working copies and mShadowBo are refreshed from the BO before anything is shown.
			// mShadowBo is the snapshot that RetrieveData restores when the BO reports an error.
			mEmployeeShort.Assign(mBo.GetRoot());
			mEmploymentDBT.Assign(mBo.GetEmployment());
			mShadowBo.Assign(mBo);
			FieldsEnabled(GetFieldsEnabledState());
			base.Initialize();
			// Each sub-list needs SetBo before Initialize so that it shows the rows of this BO.
			mEEEmplPartCostCenterDBTListState.SetBo(mBo);
			mEEEmplPartCostCenterDBTListState.Initialize();
			mEEEmplPartCostUnitDBTListState.SetBo(mBo);
			mEEEmplPartCostUnitDBTListState.Initialize();
			mEEEmploymentDBTErrorListState.SetBo(mBo);
			mEEEmploymentDBTErrorListState.Initialize();
			// The error tab starts hidden. MigrationExecuted shows it only when the migration
			// reports errors.
			mFrame.PageControl1.HidePage(mFrame.ErrorTntTabSheet);
		}
		
		#region "Destruktor/Fillfunktionen"
		/// <summary>
		/// Disposes native wrappers in a chain of nested finally blocks, so one failing Dispose
		/// does not leak the rest. Base disposal runs before the readonly wrapper fields are
		/// released.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (mShadowBo != null)
					{
						mShadowBo.Dispose();
					}
					mStringList?.Dispose();

					if (mPCompanyEEScaleRulesStringList != null)
					{
						mPCompanyEEScaleRulesStringList.Dispose();
					}
					
					NetHelpers.delVec(ref mErrors);
					// Detaches the frame from this state so frame events no longer reach a
					// disposed object.
					mFrame.SetState(null);
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							mCorrectionOfEntryDate.Dispose();
						}
						finally
						{
							try
							{
								mEmploymentDBT.Dispose();
							}
							finally
							{
								mEmployeeShort.Dispose();
							}
						}
					}
				}
			}
			else
			{
				// On the finalizer path only the base runs and the owned wrappers are left alone,
				// as the dispose pattern does not touch other managed objects there.
				base.Dispose(false);
			}
		}
		
		/// <summary> 
		/// Alle Felder mit Werten fuellen 
		/// </summary>
		public override void  FillData()
		{
			// The guard is held for the whole fill and released in the finally block.
			Guard guard = new Guard(this.mController);
			try
			{
				// The header is filled first. It reads only mEmployeeShort, which Initialize or
				// MigrationExecuted has already refreshed.
				FillEmployee();
				
				// The search dates must be set before any lookup below, because every lookup reads
				// the controller's search time points.
				mFrame.ValidFromVDateField.SetDate(mBo.GetInternalValidFrom());
				// The BO's internal valid-from reaches the controller through the frame field, and
				// InitializeSearchDates reads the same field, so the field must be set before that
				// call.
				mController.SetVDate(mFrame.ValidFromVDateField.GetVDate());
				InitializeSearchDates();
				// The valid-from date can be edited only when the list type is CreateUpdate and the
				// view is not linked; GetFieldsEnabledState uses the same rule.
				if ((mListType == StateType.CreateUpdate) && (!mController.IsViewLinked()))
				{
					mFrame.ValidFromVDateField.Enabled = true;
				}
				else
				{
					mFrame.ValidFromVDateField.Enabled = false;
				}
				
				mFrame.DateOfEntryVDateField.SetDate(mEmploymentDBT.GetDateOfEntry());
				mFrame.DateOfWithDrawalVDateField.SetDate(mEmploymentDBT.GetDateOfWithDrawal());
				mFrame.DateOfEntrySIVDateField.SetDate(mEmploymentDBT.GetDateOfEntrySI());
				mFrame.DateOfWithDrawalSIVDateField.SetDate(mEmploymentDBT.GetDateOfWithDrawalSI());
				mFrame.WithDrawalDeathVCheckBox.Checked = mEmploymentDBT.GetWithDrawalDeath();
				mFrame.PersonnelnumberOldVEdit.Text = mEmploymentDBT.GetPersonnelnumberOld();
				mFrame.AuCertificateFromVNumberField.SetInt(mEmploymentDBT.GetAuCertificateFrom());
				// Each lookup below follows one pattern. An empty ID blanks the key field and its
				// description. A stored ID is resolved at the controller's search dates into a key
				// and a long description. Afterwards the remembered text equals what the frame
				// shows, so the exit handler does not look up the unchanged key again.
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidPlant()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						// Each lookup fetches its own issue and effective dates and disposes them
						// through using. A VException is shown to the user, and the fill then
						// continues with the next field.
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								PPlantFoundation PPlantFoundation;
								using (PPlantFoundation = new PersonnelCompassignmentWrapper.PPlantFoundation(PersonnelCompassignmentWrapper.PPlantFoundation.GetObjectFromObjectId(mEmploymentDBT.GetOidPlant(), effectiveDate, issueDate)))
								{
									mFrame.PlantPanel.Caption = PPlantFoundation.GetPlant().GetLongDescription();
									mFrame.PlantVEditPanel.Text = PPlantFoundation.GetPlant().GetPlantKey();
									mPlantVEditPanelText = mFrame.PlantVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.PlantPanel.Caption = "";
					mFrame.PlantVEditPanel.Text = "";
				}
				// Set again after both branches. After a failed lookup it still equals what the
				// field shows, and PlantVEditPanelVOnExit treats the field as unchanged.
				mPlantVEditPanelText = mFrame.PlantVEditPanel.Text;
				// The plant place is filled right after the plant. It reads only the plant place
				// ID, not the plant.
				FillPlantPlace();
				// The DBT dates come from the nested Dbt object, which is read only when IsDBT is
				// true; otherwise both date fields are blanked.
				if (mEmploymentDBT.IsDBT())
				{
					using (var dbt = new Dbt(mEmploymentDBT.GetDbt()))
					{
						mFrame.VirtualWithdrawalVDateField.SetDate(dbt.GetVirtualWithdrawal());
						mFrame.DateOfApplicationVDateField.SetDate(dbt.GetDateOfApplication());
					}
				}
				else
				{
					mFrame.VirtualWithdrawalVDateField.Text = "";
					mFrame.DateOfApplicationVDateField.Text = "";
				}
				
				// The designation type passed with the ID selects the kind of designation. The
				// matching exit handler passes the same type to FindDesignation, so a key typed
				// there is searched among the same kind.
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidEmployeeCircle()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Designation Designation;
								using (Designation = new PersonnelWrapper.Designation(PersonnelWrapper.Designation.GetObjectFromObjectId(mEmploymentDBT.GetOidEmployeeCircle(), effectiveDate, issueDate, TypeOfDesignationEnum.TOD_EECIRCLE)))
								{
									mFrame.EmployeeCircleVEditPanel.Text = Designation.GetDesignationRoot().GetDesignation();
									mEmployeeCircleVEditPanelText = mFrame.EmployeeCircleVEditPanel.Text;
									mFrame.EmployeeCirclePanel.Caption = Designation.GetDesignationTP().GetLongDescription();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.EmployeeCircleVEditPanel.Text = "";
					mEmployeeCircleVEditPanelText = mFrame.EmployeeCircleVEditPanel.Text;
					mFrame.EmployeeCirclePanel.Caption = "";
				}
				
				
				// Employee group and employee function below repeat the designation pattern, each
				// with its own designation type and its own remembered text.
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidEmployeeGroup()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Designation Designation;
								using (Designation = new PersonnelWrapper.Designation(PersonnelWrapper.Designation.GetObjectFromObjectId(mEmploymentDBT.GetOidEmployeeGroup(), effectiveDate, issueDate, TypeOfDesignationEnum.TOD_EEGROUP)))
								{
									mFrame.OidEmployeeGroupVEditPanel.Text = Designation.GetDesignationRoot().GetDesignation();
									mEmployeeGroupVEditPanelText = mFrame.OidEmployeeGroupVEditPanel.Text;
									mFrame.OidEmployeeGroupVPanel.Caption = Designation.GetDesignationTP().GetLongDescription();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidEmployeeGroupVEditPanel.Text = "";
					mEmployeeGroupVEditPanelText = mFrame.OidEmployeeGroupVEditPanel.Text;
					mFrame.OidEmployeeGroupVPanel.Caption = "";
				}
				
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidEmployeeFunction()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Designation Designation;
								using (Designation = new PersonnelWrapper.Designation(PersonnelWrapper.Designation.GetObjectFromObjectId(mEmploymentDBT.GetOidEmployeeFunction(), effectiveDate, issueDate, TypeOfDesignationEnum.TOD_EEFUNCTION)))
								{
									mFrame.OidEmployeeFunctionVEditPanel.Text = Designation.GetDesignationRoot().GetDesignation();
									mEmployeeFunctionVEditPanelText = mFrame.OidEmployeeFunctionVEditPanel.Text;
									mFrame.OidEmployeeFunctionVPanel.Caption = Designation.GetDesignationTP().GetLongDescription();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidEmployeeFunctionVEditPanel.Text = "";
					mEmployeeFunctionVEditPanelText = mFrame.OidEmployeeFunctionVEditPanel.Text;
					mFrame.OidEmployeeFunctionVPanel.Caption = "";
				}
				
				
				// Department and org unit are also designations. Only the order of the three
				// assignments differs from the blocks above, and the result is the same.
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidDepartment()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Designation Designation;
								using (Designation = new PersonnelWrapper.Designation(PersonnelWrapper.Designation.GetObjectFromObjectId(mEmploymentDBT.GetOidDepartment(), effectiveDate, issueDate, TypeOfDesignationEnum.TOD_DEPARTMENT)))
								{
									mFrame.DepartmentVEditPanel.Text = Designation.GetDesignationRoot().GetDesignation();
									mFrame.DepartmentPanel.Caption = Designation.GetDesignationTP().GetLongDescription();
									mDepartmentVEditPanelText = mFrame.DepartmentVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.DepartmentVEditPanel.Text = "";
					mFrame.DepartmentPanel.Caption = "";
					mDepartmentVEditPanelText = mFrame.DepartmentVEditPanel.Text;
				}
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidOrgUnit()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Designation Designation;
								using (Designation = new PersonnelWrapper.Designation(PersonnelWrapper.Designation.GetObjectFromObjectId(mEmploymentDBT.GetOidOrgUnit(), effectiveDate, issueDate, TypeOfDesignationEnum.TOD_ORGUNIT)))
								{
									mFrame.OrgUnitVEditPanel.Text = Designation.GetDesignationRoot().GetDesignation();
									mOrgUnitVEditPanelText = mFrame.OrgUnitVEditPanel.Text;
									mFrame.OrgUnitPanel.Caption = Designation.GetDesignationTP().GetLongDescription();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OrgUnitVEditPanel.Text = "";
					mOrgUnitVEditPanelText = mFrame.OrgUnitVEditPanel.Text;
					mFrame.OrgUnitPanel.Caption = "";
				}
				
				
				// Persons in charge show the root key and the history description, as do cost
				// centers and cost units below. The two person-in-charge slots use separate fields
				// but the same lookup.
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidPersonInCharge1()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								PersonInCharge PersonInCharge;
								using (PersonInCharge = new PersonnelWrapper.PersonInCharge(PersonnelWrapper.PersonInCharge.GetObjectFromObjectId(mEmploymentDBT.GetOidPersonInCharge1(), effectiveDate, issueDate)))
								{
									mFrame.PersonInChargeVEditPanel1.Text = PersonInCharge.GetRoot().GetPersonInCharge();
									mPersonInChargeVEditPanel1Text = mFrame.PersonInChargeVEditPanel1.Text;
									mFrame.PersonInChargePanel1.Caption = PersonInCharge.GetHistory().GetLongDescription();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.PersonInChargeVEditPanel1.Text = "";
					mPersonInChargeVEditPanel1Text = mFrame.PersonInChargeVEditPanel1.Text;
					mFrame.PersonInChargePanel1.Caption = "";
				}
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidPersonInCharge2()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								PersonInCharge PersonInCharge;
								using (PersonInCharge = new PersonnelWrapper.PersonInCharge(PersonnelWrapper.PersonInCharge.GetObjectFromObjectId(mEmploymentDBT.GetOidPersonInCharge2(), effectiveDate, issueDate)))
								{
									mFrame.PersonInChargeVEditPanel2.Text = PersonInCharge.GetRoot().GetPersonInCharge();
									mPersonInChargeVEditPanel2Text = mFrame.PersonInChargeVEditPanel2.Text;
									mFrame.PersonInChargePanel2.Caption = PersonInCharge.GetHistory().GetLongDescription();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.PersonInChargeVEditPanel2.Text = "";
					mPersonInChargeVEditPanel2Text = mFrame.PersonInChargeVEditPanel2.Text;
					mFrame.PersonInChargePanel2.Caption = "";
				}
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidCostCenter()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								CostCenter CostCenter;
								using (CostCenter = new PersonnelWrapper.CostCenter(PersonnelWrapper.CostCenter.GetObjectFromObjectId(mEmploymentDBT.GetOidCostCenter(), effectiveDate, issueDate)))
								{
									mFrame.CostCenterVEditPanel.Text = CostCenter.GetRoot().GetCostCenter();
									mCostCenterVEditPanelText = mFrame.CostCenterVEditPanel.Text;
									mFrame.CostCenterPanel.Caption = CostCenter.GetHistory().GetLongDescription();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.CostCenterVEditPanel.Text = "";
					mCostCenterVEditPanelText = mFrame.CostCenterVEditPanel.Text;
					mFrame.CostCenterPanel.Caption = "";
				}
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidCostUnit()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								PCostUnit PCostUnit;
								using (PCostUnit = new PersonnelWrapper.PCostUnit(PersonnelWrapper.PCostUnit.GetObjectFromObjectId(mEmploymentDBT.GetOidCostUnit(), effectiveDate, issueDate)))
								{
									mFrame.CostUnitVEditPanel.Text = PCostUnit.GetRoot().GetPCostUnit();
									mCostUnitVEditPanelText = mFrame.CostUnitVEditPanel.Text;
									mFrame.CostUnitPanel.Caption = PCostUnit.GetHistory().GetLongDescription();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.CostUnitVEditPanel.Text = "";
					mCostUnitVEditPanelText = mFrame.CostUnitVEditPanel.Text;
					mFrame.CostUnitPanel.Caption = "";
				}
				
				// Plain text and date fields are copied one to one, and RetrieveData reads them
				// back the same way.
				mFrame.InHouseAddressVEditPanel.Text = mEmploymentDBT.GetInHouseAddress();
				mFrame.DebitorCodeVEditPanel.Text = mEmploymentDBT.GetDebitorCode();
				mFrame.CreditorCodeVEditPanel.Text = mEmploymentDBT.GetCreditorCode();
				mFrame.EmployeeIdCardVEditPanel.Text = mEmploymentDBT.GetEmployeeIdCard();
				mFrame.ContractStartVDateField.SetDate(mEmploymentDBT.GetContractStart());
				mFrame.ProbationStartVDateField.SetDate(mEmploymentDBT.GetProbationStart());
				mFrame.ProbationEndVDateField.SetDate(mEmploymentDBT.GetProbationEnd());
				mFrame.AllowableEntryDateVDateField.SetDate(mEmploymentDBT.GetAllowableEntryDate());
				mFrame.EntryDateBrancheVDateField.SetDate(mEmploymentDBT.GetEntryDateBranche());
				
				// The ID is stored in the member field before the lookup, so RetrieveData keeps it
				// as long as the key panel still shows text.
				mOidEntryReason = mEmploymentDBT.GetOidEntryReason();
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidEntryReason()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Designation Designation;
								using (Designation = new PersonnelWrapper.Designation(PersonnelWrapper.Designation.GetObjectFromObjectId(mEmploymentDBT.GetOidEntryReason(), effectiveDate, issueDate, TypeOfDesignationEnum.TOD_ENTRYREASON)))
								{
									// For the reason fields the key goes into the ...VEditPanel
									// and the long description into the ...VEdit, the reverse of
									// the occupation fields. The reason exit handlers use the same
									// pairing, and RetrieveData tests the panel.
									mFrame.OidEntryReasonVEditPanel.Text = Designation.GetDesignationRoot().GetDesignation();
									mFrame.OidEntryReasonVEdit.Text = Designation.GetDesignationTP().GetLongDescription();
									mOidEntryReasonVEditPanelText = mFrame.OidEntryReasonVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidEntryReasonVEditPanel.Text = "";
					mFrame.OidEntryReasonVEdit.Text = "";
					mOidEntryReasonVEditPanelText = "";
				}
				// Each limitation flag has its own limit date. MigrationExecuted enables each
				// limit date field only when its flag is set.
				mFrame.LimitedEmploymentDBTVCheckBox.Checked = mEmploymentDBT.GetLimitedEmployment();
				mFrame.EmploymentDBTLtdByVDateField.SetDate(mEmploymentDBT.GetEmploymentLtdBy());
				mFrame.LimitedWorkPermitVCheckBox.Checked = mEmploymentDBT.GetLimitedWorkPermit();
				mFrame.WorkPermitLtdByVDateField.SetDate(mEmploymentDBT.GetWorkPermitLtdBy());
				mFrame.LtdResidencePermitVCheckBox.Checked = mEmploymentDBT.GetLtdResidencePermit();
				mFrame.ResidPermitLtdByVDateField.SetDate(mEmploymentDBT.GetResidPermitLtdBy());
				mFrame.PassportValidToVDateField.SetDate(mEmploymentDBT.GetPassportValidTo());
				
				// The ID is stored before the lookup. When the lookup throws, the frame text
				// stays empty (the frame empties its fields for a record), so RetrieveData drops it.
				mOidOccupationPriorER = mEmploymentDBT.GetOidOccupationPriorER();
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidOccupationPriorER()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Occupation Occupation;
								using (Occupation = new PersonnelGlobalWrapper.Occupation(PersonnelGlobalWrapper.Occupation.GetObjectFromObjectId(mEmploymentDBT.GetOidOccupationPriorER(), effectiveDate, issueDate)))
								{
									// For occupations the key goes into the ...VEdit and the
									// description into the ...VEditPanel. The description depends
									// on the employee's sex, as in the matching exit handlers.
									mFrame.OidOccupationPriorERVEdit.Text = Occupation.GetRoot().GetAKey();
									// Any sex other than MALE shows the female description.
									if (mEmployeeShort.GetSexEnum() == SexEnum.MALE)
									{
										mFrame.OidOccupationPriorERVEditPanel.Text = Occupation.GetHistory().GetMLongDescription();
									}
									else
									{
										mFrame.OidOccupationPriorERVEditPanel.Text = Occupation.GetHistory().GetFLongDescription();
									}
									mOidOccupationPriorERVEditPanelText = mFrame.OidOccupationPriorERVEditPanel.Text;
									mOidOccupationPriorERVEditText = mFrame.OidOccupationPriorERVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidOccupationPriorERVEditPanel.Text = "";
					mFrame.OidOccupationPriorERVEdit.Text = "";
				}
				// The key field's exit handler compares its text with the text remembered here.
				mOidOccupationPriorERVEditText = mFrame.OidOccupationPriorERVEdit.Text;
				
				// From here on the lookups pass the member field that was just set instead of
				// calling the getter again; both hold the same ID.
				mOidOccupationGroupPriorER = mEmploymentDBT.GetOidOccupationGroupPriorER();
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidOccupationGroupPriorER()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								OccupationGroup OccupationGroup;
								using (OccupationGroup = new PersonnelGlobalWrapper.OccupationGroup(PersonnelGlobalWrapper.OccupationGroup.GetObjectFromObjectId(mOidOccupationGroupPriorER, effectiveDate, issueDate)))
								{
									mFrame.OidOccupationGroupPriorERVEdit.Text = OccupationGroup.GetRoot().GetAKey();
									if (mEmployeeShort.GetSexEnum() == SexEnum.MALE)
									{
										mFrame.OidOccupationGroupPriorERVEditPanel.Text = OccupationGroup.GetHistory().GetMLongDescription();
									}
									else
									{
										mFrame.OidOccupationGroupPriorERVEditPanel.Text = OccupationGroup.GetHistory().GetFLongDescription();
									}
									mOidOccupationGroupPriorERVEditPanelText = mFrame.OidOccupationGroupPriorERVEditPanel.Text;
									mOidOccupationGroupPriorERVEditText = mFrame.OidOccupationGroupPriorERVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidOccupationGroupPriorERVEditPanel.Text = "";
					mFrame.OidOccupationGroupPriorERVEdit.Text = "";
				}
				mOidOccupationGroupPriorERVEditText = mFrame.OidOccupationGroupPriorERVEdit.Text;
				
				mOidOccupationReEntry = mEmploymentDBT.GetOidOccupationReEntry();
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidOccupationReEntry()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Occupation Occupation;
								using (Occupation = new PersonnelGlobalWrapper.Occupation(PersonnelGlobalWrapper.Occupation.GetObjectFromObjectId(mOidOccupationReEntry, effectiveDate, issueDate)))
								{
									mFrame.OidOccupationReEntryVEdit.Text = Occupation.GetRoot().GetAKey();
									if (mEmployeeShort.GetSexEnum() == SexEnum.MALE)
									{
										mFrame.OidOccupationReEntryVEditPanel.Text = Occupation.GetHistory().GetMLongDescription();
									}
									else
									{
										mFrame.OidOccupationReEntryVEditPanel.Text = Occupation.GetHistory().GetFLongDescription();
									}
									mOidOccupationReEntryVEditPanelText = mFrame.OidOccupationReEntryVEditPanel.Text;
									mOidOccupationReEntryVEditText = mFrame.OidOccupationReEntryVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidOccupationReEntryVEditPanel.Text = "";
					mFrame.OidOccupationReEntryVEdit.Text = "";
				}
				mOidOccupationReEntryVEditText = mFrame.OidOccupationReEntryVEdit.Text;
				
				mOidOccupationGroupReEntry = mEmploymentDBT.GetOidOccupationGroupReEntry();
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidOccupationGroupReEntry()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								OccupationGroup OccupationGroup;
								using (OccupationGroup = new PersonnelGlobalWrapper.OccupationGroup(PersonnelGlobalWrapper.OccupationGroup.GetObjectFromObjectId(mOidOccupationGroupReEntry, effectiveDate, issueDate)))
								{
									mFrame.OidOccupationGroupReEntryVEdit.Text = OccupationGroup.GetRoot().GetAKey();
									if (mEmployeeShort.GetSexEnum() == SexEnum.MALE)
									{
										mFrame.OidOccupationGroupReEntryVEditPanel.Text = OccupationGroup.GetHistory().GetMLongDescription();
									}
									else
									{
										mFrame.OidOccupationGroupReEntryVEditPanel.Text = OccupationGroup.GetHistory().GetFLongDescription();
									}
									mOidOccupationGroupReEntryVEditPanelText = mFrame.OidOccupationGroupReEntryVEditPanel.Text;
									// This line writes the PriorER member from the ReEntry group
									// panel.
									mOidOccupationGroupPriorERVEditText = mFrame.OidOccupationGroupReEntryVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidOccupationGroupReEntryVEditPanel.Text = "";
					mFrame.OidOccupationGroupReEntryVEdit.Text = "";
				}
				mOidOccupationGroupReEntryVEditText = mFrame.OidOccupationGroupReEntryVEdit.Text;
				// The DsmRgn dates are plain copies. The DsmRgn and withdrawal reasons below
				// follow the reason pattern, with the key in the panel and the description in the
				// edit.
				mFrame.DateDsmRgnVDateField.SetDate(mEmploymentDBT.GetDateDsmRgn());
				mFrame.DsmRgnByVDateField.SetDate(mEmploymentDBT.GetDsmRgnBy());
				
				mOidDsmRgnReason = mEmploymentDBT.GetOidDsmRgnReason();
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidDsmRgnReason()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Designation Designation;
								using (Designation = new PersonnelWrapper.Designation(PersonnelWrapper.Designation.GetObjectFromObjectId(mEmploymentDBT.GetOidDsmRgnReason(), effectiveDate, issueDate, TypeOfDesignationEnum.TOD_DSMRGNREASON)))
								{
									mFrame.OidDsmRgnReasonVEditPanel.Text = Designation.GetDesignationRoot().GetDesignation();
									mFrame.OidDsmRgnReasonVEdit.Text = Designation.GetDesignationTP().GetLongDescription();
									mOidDsmRgnReasonVEditPanelText = mFrame.OidDsmRgnReasonVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidDsmRgnReasonVEditPanel.Text = "";
					mFrame.OidDsmRgnReasonVEdit.Text = "";
					mOidDsmRgnReasonVEditPanelText = "";
				}
				mOidWithDrawalReason = mEmploymentDBT.GetOidWithDrawalReason();
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidWithDrawalReason()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								Designation Designation;
								using (Designation = new PersonnelWrapper.Designation(PersonnelWrapper.Designation.GetObjectFromObjectId(mEmploymentDBT.GetOidWithDrawalReason(), effectiveDate, issueDate, TypeOfDesignationEnum.TOD_WITHDRAWALREASON)))
								{
									mFrame.OidWithDrawalReasonVEditPanel.Text = Designation.GetDesignationRoot().GetDesignation();
									mFrame.OidWithDrawalReasonVEdit.Text = Designation.GetDesignationTP().GetLongDescription();
									mOidWithDrawalReasonVEditPanelText = mFrame.OidWithDrawalReasonVEditPanel.Text;
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.OidWithDrawalReasonVEditPanel.Text = "";
					mFrame.OidWithDrawalReasonVEdit.Text = "";
					mOidWithDrawalReasonVEditPanelText = "";
				}
				// Each enum combo gets the index of the stored enum in the controller's string
				// list. RetrieveData turns the selected index back into an enum with GetEnum on
				// the same list.
				mFrame.DsmRgnOnPartOfVComboBox.SelectedIndex = mController.GetDsmRgnOnPartOfEnumStringList().GetIndex(mEmploymentDBT.GetDsmRgnOnPartOf());
				mFrame.AmountCompensationVNumberField.SetFixed(mEmploymentDBT.GetAmountCompensation());
				mFrame.EmploymentDBTCategoryEnumVComboBox.SelectedIndex = mController.GetEmploymentDBTCategoryEnumStringList().GetIndex(mEmploymentDBT.GetEmploymentCategoryEnum());
				mFrame.TypeOfEmploymentDBTVComboBox.SelectedIndex = mController.GetTypeOfEmploymentDBTEnumStringList().GetIndex(mEmploymentDBT.GetTypeOfEmployment());
				mFrame.GroupOfPerformanceEnumVComboBox.SelectedIndex = mController.GetGroupOfPerformanceEnumStringList().GetIndex(mEmploymentDBT.GetGroupOfPerformanceEnum());
				// The combo list is rebuilt before the index is chosen, because the available
				// scale rules depend on the current search dates.
				FillScaleRuleVComboBox();
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidScaleRule()))
				{
					try
					{
						if (mPCompanyEEScaleRulesStringList != null)
						{
							mFrame.ScaleRuleVComboBox.SelectedIndex = mPCompanyEEScaleRulesStringList.GetIndexByOid(mEmploymentDBT.GetOidScaleRule());
						}
					}
					catch (VException e)
					{
						e.SetReason(e.Reason() + " - TabReiter Verdienststatistik, Feld - Tarifregelung / ");
						// This message text is compared exactly. It matches when the stored scale
						// rule is no longer in the list, and the user is then asked to choose
						// again.
						if (e.What() == "VObjectStringList::GetIndexByOid(): Object not available")
						{
							e.SetReason(e.Reason() + " Bitte neue Auswahl treffen," + " da Wert nicht mehr zur Verfügung steht");
						}
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					// -1 leaves the combo without a selection, so RetrieveData stores an empty
					// scale rule ID.
					mFrame.ScaleRuleVComboBox.SelectedIndex = -1;
				}
				mFrame.PaymentGroupVEdit.Text = mEmploymentDBT.GetPaymentGroup();
				
				// Here the ID is remembered only inside the successful lookup. The empty branch
				// clears key, description and ID together.
				if (!string.IsNullOrEmpty(mEmploymentDBT.GetDiffWorkplaceOidState()))
				{
					try
					{
						VDate issueDate = null;
						VDate effectiveDate = null;
						mController.GetSearchValidTimePoint(ref issueDate);
						using (issueDate)
						{
							mController.GetSearchEffectiveTimePoint(ref effectiveDate);
							using (effectiveDate)
							{
								State State;
								using (State = new PersonnelGlobalWrapper.State(PersonnelGlobalWrapper.State.GetObjectFromObjectId(mEmploymentDBT.GetDiffWorkplaceOidState(), effectiveDate, issueDate)))
								{
									mFrame.DiffWorkplaceStateVEdit.Text = State.GetHistory().GetStateTag();
									mFrame.DiffWorkplaceStateVEditPanel.Text = State.GetHistory().GetLongDescription();
									mDiffWorkplaceStateVEditText = mFrame.DiffWorkplaceStateVEdit.Text;
									mDiffWorkplaceStateVEditPanelText = mFrame.DiffWorkplaceStateVEditPanel.Text;
									mDiffWorkplaceOidState = mEmploymentDBT.GetDiffWorkplaceOidState();
								}
							}
						}
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					mFrame.DiffWorkplaceStateVEdit.Text = "";
					mFrame.DiffWorkplaceStateVEditPanel.Text = "";
					mDiffWorkplaceStateVEditText = "";
					mDiffWorkplaceStateVEditPanelText = "";
					mDiffWorkplaceOidState = "";
				}
				
				// The postal code and domicile of the different workplace are plain texts, not
				// lookups.
				mFrame.DiffWorkplacePostalcodeVEdit.Text = mEmploymentDBT.GetDiffWorkplacePostalcode();
				mFrame.DiffWorkplaceDomicileVEditPanel.Text = mEmploymentDBT.GetDiffWorkplaceDomicile();
				mFrame.EarnedIncomeVNumberField.SetFixed(mEmploymentDBT.GetEarnedIncome());
				mFrame.TypeOfEarnedIncomVComboBox.ItemIndex = mController.GetTypeOfEarnedIncomEnumStringList().GetIndex(mEmploymentDBT.GetTypeOfEarnedIncome());
				mFrame.NetIncomeVNumberField.SetFixed(mEmploymentDBT.GetNetIncome());
				mFrame.ReasonForTransferU1VEdit.Text = mEmploymentDBT.GetReasonForTransferU1();
				mFrame.ReasonForTransferU2BTVEdit.Text = mEmploymentDBT.GetReasonForTransferU2BT();
				mFrame.ReasonForTransferU2ZUVEdit.Text = mEmploymentDBT.GetReasonForTransferU2ZU();
				mFrame.TypeOfTimeOffVComboBox.ItemIndex = mController.GetTypeOfTimeOffEnumStringList().GetIndex(mEmploymentDBT.GetTypeOfTimeOff());
				mFrame.EarnedIncomeRelevantForCalculationVCheckBox.Checked = mEmploymentDBT.GetEarnedIncomeRelevantForCalculation();
				mFrame.AssignmentVCheckBox.Checked = mEmploymentDBT.GetAssignment();
				mFrame.CarriedForwardMonthlyNetZUVNumberField.SetFixed(mEmploymentDBT.GetCarriedForwardMonthlyNetZU());
				mFrame.CarriedForwardDailyNetZUVNumberField.SetFixed(mEmploymentDBT.GetCarriedForwardDailyNetZU());
				mFrame.MaternityBenefitVNumberField.SetFixed(mEmploymentDBT.GetMaternityBenefit());
				mFrame.AverageMonthlyGrossPayVNumberField.SetFixed(mEmploymentDBT.GetAverageMonthlyGrossPay());
				mFrame.AverageMonthlyNetPayVNumberField.SetFixed(mEmploymentDBT.GetAverageMonthlyNetPay());
				mFrame.CalendarDailyNetPayVNumberField.SetFixed(mEmploymentDBT.GetCalendarDailyNetPay());
				mFrame.PresumableDateofdeliveryVDateField.SetDate(mEmploymentDBT.GetPresumableDateofdelivery());
				mFrame.AllowanceLtdByVDateField.SetDate(mEmploymentDBT.GetAllowanceLtdBy());
				
				// The automatic person-in-charge boxes are enabled only when the company has at
				// least one person in charge at the BO's dates. When the query fails they are
				// treated as unavailable, and both boxes are unchecked so that false is saved.
				var include = false;
				// The filter holds one entry, which limits the query to the current company.
				List<PersonInChargeFilter> FilterList = new List<PersonInChargeFilter>();
				FilterList.Add(new PersonInChargeFilter());
				FilterList[0].SetOidPCompany(mController.GetCurrentCompany().ObjectID);
				
				Sortierung sort = new Sortierung();
				
				try
				{
					// The query uses the BO's own effective-from and valid-from dates, not the
					// search dates used by the lookups above. Only the count matters, and the list
					// is released right after.
					var personInCharges = PersonnelWrapper.PersonInCharge.GetPersonInCharges(FilterList, sort, mBo.GetEffectiveFrom(), mBo.GetValidFrom());
					if (personInCharges.Count > 0)
					{
						include = true;
					}
					else
					{
						include = false;
					}
					NetHelpers.delVec(ref personInCharges);
				}
				catch (VException)
				{
					include = false;
				}
				if (include)
				{
					mFrame.AutomaticPiC1CheckBox.Checked = mEmploymentDBT.GetAutomaticPersonInCharge1();
					mFrame.AutomaticPiC1CheckBox.Enabled = true;
					mFrame.AutomaticPiC2CheckBox.Checked = mEmploymentDBT.GetAutomaticPersonInCharge2();
					mFrame.AutomaticPiC2CheckBox.Enabled = true;
				}
				else
				{
					mFrame.AutomaticPiC1CheckBox.Checked = false;
					mFrame.AutomaticPiC1CheckBox.Enabled = false;
					mFrame.AutomaticPiC2CheckBox.Checked = false;
					mFrame.AutomaticPiC2CheckBox.Enabled = false;
				}
				// The Required flags come from the company settings. A failure to read them also
				// disables the assignment panels.
				ProcessingAssingnmentFields();
			}
			finally
			{
				guard?.Dispose();
			}
		}
		
		/// <summary>
		///  Funktion von VPWfDetailState 
		/// <seealso cref="VPWfDetailState:RetrieveData"></seealso>
		/// </summary>
		public override void  RetrieveData()
		{
			if (mBo.Exc)
			{
				// After a failed save the BO is reset from mShadowBo, the copy taken at the end of
				// the last RetrieveData, before the frame values are read in again.
				mBo.Assign(mShadowBo);

				// Bei Error
			}
			
			// The employee root gets the current company's ID on every retrieve, before it is
			// stored into the BO at the end.
			mEmployeeShort.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
			// The valid-from date goes straight into the BO. All other values are collected in
			// mEmploymentDBT and stored at the end with SetEmployment.
			mBo.SetValidFrom(mFrame.ValidFromVDateField.GetVDate());
			// The entry-date correction dialog sets the controller flag, so the date typed into
			// the dialog replaces the date shown in the entry-date field.
			if (mController.GetSaveWithEntryDate())
			{
				mEmploymentDBT.SetDateOfEntry(mCorrectionOfEntryDate);
			}
			else
			{
				mEmploymentDBT.SetDateOfEntry(mFrame.DateOfEntryVDateField.GetVDate());
			}
			// The old personnel number, the certificate number, the withdrawal dates, the SI dates
			// and the death flag are read straight from the frame.
			mEmploymentDBT.SetPersonnelnumberOld(mFrame.PersonnelnumberOldVEdit.Text);
			mEmploymentDBT.SetAuCertificateFrom(mFrame.AuCertificateFromVNumberField.GetInt());
			mEmploymentDBT.SetDateOfWithDrawal(mFrame.DateOfWithDrawalVDateField.GetVDate());
			mEmploymentDBT.SetDateOfEntrySI(mFrame.DateOfEntrySIVDateField.GetVDate());
			mEmploymentDBT.SetDateOfWithDrawalSI(mFrame.DateOfWithDrawalSIVDateField.GetVDate());
			mEmploymentDBT.SetWithDrawalDeath(mFrame.WithDrawalDeathVCheckBox.Checked);
			// A cleared or disabled assignment panel removes the assignment. A disabled panel
			// clears the ID even when it still shows text, for example after
			// ProcessingAssingnmentFields disabled the panels because the company settings could
			// not be read.
			if (mFrame.PlantVEditPanel.Text.Length == 0 || !mFrame.PlantVEditPanel.Enabled)
			{
				// While a panel keeps text and stays enabled, nothing is written here. The ID is
				// already in mEmploymentDBT, either loaded with the record or set by the exit
				// handler when its key was accepted.
				mEmploymentDBT.SetOidPlant("");
			}
			if (mFrame.EmployeeCircleVEditPanel.Text.Length == 0 || !mFrame.EmployeeCircleVEditPanel.Enabled)
			{
				mEmploymentDBT.SetOidEmployeeCircle("");
			}
			if (mFrame.OidEmployeeGroupVEditPanel.Text.Length == 0 || !mFrame.OidEmployeeGroupVEditPanel.Enabled)
			{
				mEmploymentDBT.SetOidEmployeeGroup("");
			}
			if (mFrame.OidEmployeeFunctionVEditPanel.Text.Length == 0 || !mFrame.OidEmployeeFunctionVEditPanel.Enabled)
			{
				mEmploymentDBT.SetOidEmployeeFunction("");
			}
			if (mFrame.CostCenterVEditPanel.Text.Length == 0 || !mFrame.CostCenterVEditPanel.Enabled)
			{
				mEmploymentDBT.SetOidCostCenter("");
			}
			if (mFrame.CostUnitVEditPanel.Text.Length == 0 || !mFrame.CostUnitVEditPanel.Enabled)
			{
				mEmploymentDBT.SetOidCostUnit("");
			}
			if (mFrame.DepartmentVEditPanel.Text.Length == 0 || !mFrame.DepartmentVEditPanel.Enabled)
			{
				mEmploymentDBT.SetOidDepartment("");
			}
			if (mFrame.OrgUnitVEditPanel.Text.Length == 0 || !mFrame.OrgUnitVEditPanel.Enabled)
			{
				mEmploymentDBT.SetOidOrgUnit("");
			}
			if (mFrame.PersonInChargeVEditPanel1.Text.Length == 0 || !mFrame.PersonInChargeVEditPanel1.Enabled)
			{
				mEmploymentDBT.SetOidPersonInCharge1("");
			}
			if (mFrame.PersonInChargeVEditPanel2.Text.Length == 0 || !mFrame.PersonInChargeVEditPanel2.Enabled)
			{
				mEmploymentDBT.SetOidPersonInCharge2("");
			}
			// Plain texts and dates are read back one to one, mirroring FillData.
			mEmploymentDBT.SetInHouseAddress(mFrame.InHouseAddressVEditPanel.Text);
			mEmploymentDBT.SetDebitorCode(mFrame.DebitorCodeVEditPanel.Text);
			mEmploymentDBT.SetCreditorCode(mFrame.CreditorCodeVEditPanel.Text);
			mEmploymentDBT.SetEmployeeIdCard(mFrame.EmployeeIdCardVEditPanel.Text);
			mEmploymentDBT.SetContractStart(mFrame.ContractStartVDateField.GetVDate());
			mEmploymentDBT.SetProbationStart(mFrame.ProbationStartVDateField.GetVDate());
			mEmploymentDBT.SetProbationEnd(mFrame.ProbationEndVDateField.GetVDate());
			mEmploymentDBT.SetAllowableEntryDate(mFrame.AllowableEntryDateVDateField.GetVDate());
			mEmploymentDBT.SetEntryDateBranche(mFrame.EntryDateBrancheVDateField.GetVDate());
			// The stored ID is written only while its panel shows text. Emptying the panel is how
			// the user clears the reason.
			if (mFrame.OidEntryReasonVEditPanel.Text.Length > 0)
			{
				mEmploymentDBT.SetOidEntryReason(mOidEntryReason);
			}
			else
			{
				mEmploymentDBT.SetOidEntryReason("");
			}
			mEmploymentDBT.SetLimitedEmployment(mFrame.LimitedEmploymentDBTVCheckBox.Checked);
			mEmploymentDBT.SetEmploymentLtdBy(mFrame.EmploymentDBTLtdByVDateField.GetVDate());
			mEmploymentDBT.SetLimitedWorkPermit(mFrame.LimitedWorkPermitVCheckBox.Checked);
			mEmploymentDBT.SetWorkPermitLtdBy(mFrame.WorkPermitLtdByVDateField.GetVDate());
			mEmploymentDBT.SetLtdResidencePermit(mFrame.LtdResidencePermitVCheckBox.Checked);
			mEmploymentDBT.SetResidPermitLtdBy(mFrame.ResidPermitLtdByVDateField.GetVDate());
			mEmploymentDBT.SetPassportValidTo(mFrame.PassportValidToVDateField.GetVDate());
			
			// The occupation fields check the key edit, not the description panel as the reason
			// fields do.
			if (mFrame.OidOccupationPriorERVEdit.Text.Length > 0)
			{
				// Example: if the user empties the PriorER occupation key edit, its length is 0
				// and an empty ID is saved, even though mOidOccupationPriorER still holds the old
				// ID.
				mEmploymentDBT.SetOidOccupationPriorER(mOidOccupationPriorER);
			}
			else
			{
				mEmploymentDBT.SetOidOccupationPriorER("");
			}
			if (mFrame.OidOccupationGroupPriorERVEdit.Text.Length > 0)
			{
				mEmploymentDBT.SetOidOccupationGroupPriorER(mOidOccupationGroupPriorER);
			}
			else
			{
				mEmploymentDBT.SetOidOccupationGroupPriorER("");
			}
			
			if (mFrame.OidOccupationReEntryVEdit.Text.Length > 0)
			{
				mEmploymentDBT.SetOidOccupationReEntry(mOidOccupationReEntry);
			}
			else
			{
				mEmploymentDBT.SetOidOccupationReEntry("");
			}
			
			if (mFrame.OidOccupationGroupReEntryVEdit.Text.Length > 0)
			{
				mEmploymentDBT.SetOidOccupationGroupReEntry(mOidOccupationGroupReEntry);
			}
			else
			{
				mEmploymentDBT.SetOidOccupationGroupReEntry("");
			}
			
			mEmploymentDBT.SetDateDsmRgn(mFrame.DateDsmRgnVDateField.GetVDate());
			mEmploymentDBT.SetDsmRgnBy(mFrame.DsmRgnByVDateField.GetVDate());
			if (mFrame.OidDsmRgnReasonVEditPanel.Text.Length > 0)
			{
				mEmploymentDBT.SetOidDsmRgnReason(mOidDsmRgnReason);
			}
			else
			{
				mEmploymentDBT.SetOidDsmRgnReason("");
			}
			if (mFrame.OidWithDrawalReasonVEditPanel.Text.Length > 0)
			{
				mEmploymentDBT.SetOidWithDrawalReason(mOidWithDrawalReason);
			}
			else
			{
				mEmploymentDBT.SetOidWithDrawalReason("");
			}
			// Each enum combo is read back with GetEnum on the same string list that FillData used
			// for GetIndex.
			mEmploymentDBT.SetDsmRgnOnPartOf(mController.GetDsmRgnOnPartOfEnumStringList().GetEnum(mFrame.DsmRgnOnPartOfVComboBox.SelectedIndex));
			mEmploymentDBT.SetAmountCompensation(mFrame.AmountCompensationVNumberField.GetFixed());
			mEmploymentDBT.SetEmploymentCategoryEnum(mController.GetEmploymentDBTCategoryEnumStringList().GetEnum(mFrame.EmploymentDBTCategoryEnumVComboBox.SelectedIndex));
			mEmploymentDBT.SetTypeOfEmployment(mController.GetTypeOfEmploymentDBTEnumStringList().GetEnum(mFrame.TypeOfEmploymentDBTVComboBox.SelectedIndex));
			mEmploymentDBT.SetGroupOfPerformanceEnum(mController.GetGroupOfPerformanceEnumStringList().GetEnum(mFrame.GroupOfPerformanceEnumVComboBox.SelectedIndex));
			
			
			// The part cost lists come from the sub-list states, so edits made in their grids are
			// saved with the employment.
			mEmploymentDBT.SetPartCostCenters(mEEEmplPartCostCenterDBTListState.GetmBos());
			mEmploymentDBT.SetPartCostUnits(mEEEmplPartCostUnitDBTListState.GetmBos());
			mEmploymentDBT.SetPaymentGroup(mFrame.PaymentGroupVEdit.Text);
			
			
			// The check is for an index greater than 0, so the first entry in the list is treated
			// like no selection and clears the scale rule, just as -1 does.
			if (mFrame.ScaleRuleVComboBox.SelectedIndex > 0)
			{
				if (mPCompanyEEScaleRulesStringList != null)
				{
					var index = mFrame.ScaleRuleVComboBox.SelectedIndex;
					// The designation ID of the selected entry becomes the scale rule ID.
					// GetObject takes the index by reference, hence the local copy.
					mEmploymentDBT.SetOidScaleRule(mPCompanyEEScaleRulesStringList.GetObject(ref index).GetDesignationTP().GetOidDesignation());
				}
			}
			else
			{
				mEmploymentDBT.SetOidScaleRule("");
			}
			
			// The state ID comes from mDiffWorkplaceOidState, which FillData or the exit handler
			// set. An empty key field clears it.
			if (mFrame.DiffWorkplaceStateVEdit.Text.Length == 0)
			{
				mEmploymentDBT.SetDiffWorkplaceOidState("");
			}
			else
			{
				mEmploymentDBT.SetDiffWorkplaceOidState(mDiffWorkplaceOidState);
			}
			
			mEmploymentDBT.SetDiffWorkplacePostalcode(mFrame.DiffWorkplacePostalcodeVEdit.Text);
			mEmploymentDBT.SetDiffWorkplaceDomicile(mFrame.DiffWorkplaceDomicileVEditPanel.Text);
			mEmploymentDBT.SetEarnedIncome(mFrame.EarnedIncomeVNumberField.GetFixed());
			mEmploymentDBT.SetTypeOfEarnedIncom(mController.GetTypeOfEarnedIncomEnumStringList().GetEnum(mFrame.TypeOfEarnedIncomVComboBox.SelectedIndex));
			mEmploymentDBT.SetNetIncome(mFrame.NetIncomeVNumberField.GetFixed());
			mEmploymentDBT.SetReasonForTransferU1(mFrame.ReasonForTransferU1VEdit.Text);
			mEmploymentDBT.SetReasonForTransferU2BT(mFrame.ReasonForTransferU2BTVEdit.Text);
			mEmploymentDBT.SetReasonForTransferU2ZU(mFrame.ReasonForTransferU2ZUVEdit.Text);
			mEmploymentDBT.SetTypeOfTimeOff(mController.GetTypeOfTimeOffEnumStringList().GetEnum(mFrame.TypeOfTimeOffVComboBox.SelectedIndex));
			mEmploymentDBT.SetEarnedIncomeRelevantForCalculation(mFrame.EarnedIncomeRelevantForCalculationVCheckBox.Checked);
			mEmploymentDBT.SetAssignment(mFrame.AssignmentVCheckBox.Checked);
			mEmploymentDBT.SetCarriedForwardMonthlyNetZU(mFrame.CarriedForwardMonthlyNetZUVNumberField.GetFixed());
			mEmploymentDBT.SetCarriedForwardDailyNetZU(mFrame.CarriedForwardDailyNetZUVNumberField.GetFixed());
			mEmploymentDBT.SetMaternityBenefit(mFrame.MaternityBenefitVNumberField.GetFixed());
			mEmploymentDBT.SetAverageMonthlyGrossPay(mFrame.AverageMonthlyGrossPayVNumberField.GetFixed());
			mEmploymentDBT.SetAverageMonthlyNetPay(mFrame.AverageMonthlyNetPayVNumberField.GetFixed());
			mEmploymentDBT.SetCalendarDailyNetPay(mFrame.CalendarDailyNetPayVNumberField.GetFixed());
			mEmploymentDBT.SetPresumableDateofdelivery(mFrame.PresumableDateofdeliveryVDateField.GetVDate());
			mEmploymentDBT.SetAllowanceLtdBy(mFrame.AllowanceLtdByVDateField.GetVDate());
			// When FillData found no person in charge for the company, both boxes were unchecked
			// and disabled, so false is saved here.
			mEmploymentDBT.SetAutomaticPersonInCharge1(mFrame.AutomaticPiC1CheckBox.Checked);
			mEmploymentDBT.SetAutomaticPersonInCharge2(mFrame.AutomaticPiC2CheckBox.Checked);
			
			// A Dbt object is always written back, even for a non-DBT employment; a new Dbt is
			// created when none exists.
			Dbt dbt;
			if (mEmploymentDBT.IsDBT())
			{
				// An existing Dbt is reused, so only the two dates read below change on it.
				dbt = mEmploymentDBT.GetDbt();
			}
			else
			{
				dbt = new Dbt();
			}
			dbt.SetVirtualWithdrawal(mFrame.VirtualWithdrawalVDateField.GetVDate());
			dbt.SetDateOfApplication(mFrame.DateOfApplicationVDateField.GetVDate());
			mEmploymentDBT.SetDbt(dbt);
			// The plant place is written only from mOidPlantPlace. PlantChanged empties both the
			// text and the ID, so a plant change cannot leave an old place behind.
			if (string.IsNullOrEmpty(mFrame.PlantPlaceVEditPanel.Text))
			{
				mEmploymentDBT.SetOidPlantPlace("");
			}
			else
			{
				mEmploymentDBT.SetOidPlantPlace(mOidPlantPlace);
			}
			
			// The working copies go into the BO only after every field has been read, so all
			// values set above are included.
			mBo.SetEmployment(mEmploymentDBT);
			mBo.SetEmployeeShort(mEmployeeShort);
			
			// The saved valid-from date is remembered in the controller.
			// ValidFromVDateFieldVOnExit compares against it to decide whether the search dates
			// must be recomputed.
			mController.SetmVDate(new VDate(mBo.GetValidFrom()));
			// This snapshot is what the error path at the top of this method restores.
			mShadowBo.Assign(mBo);
			if (!this.mChanged)
			{
				// Copying from a reference employee marks the record as changed even when no field
				// was edited, so the copied values are saved.
				if (mFillByReferenz)
				{
					this.mChanged = true;
				}
			}
			// When the screen is opened from the entry workflow, the workflow receives the current
			// BO.
			if (mController.IsFromEntry)
			{
				mController.Workflow.WfEmployment = mBo;
			}
		}
		
		/// <summary>
		///  Returnwert ist die StateID im Controller 
		/// <seealso cref="VDocumentState:GetId"></seealso>
		/// </summary>
		public override string GetId()
		{
			return EEEmploymentDBTDetailState.STATE_ID;
		}
		
		/// <summary>
		/// Funktion von VPDetailState 
		/// <seealso cref="VPDetailState:isCreateable"></seealso>
		/// </summary>
		public override bool IsCreateable()
		{
			// This detail state never offers creating a record; the answer is fixed.
			return false;
		}
		
		/// <summary>
		/// Funktion von VPDetailState 
		/// <seealso cref="VPDetailState:isDeleteable"></seealso>
		/// </summary>
		public override bool IsDeleteable()
		{
			// Deleting is never offered either; the answer is fixed.
			return false;
		}
		
		/// <summary>
		/// A detail shown from the history or effective-date list is not saved.
		/// </summary>
		public override bool IsSaveable()
		{
			// Saving needs list type CreateUpdate and a view that is not linked, in addition to
			// whatever the base requires.
			return GetFieldsEnabledState() && base.IsSaveable();
		}
		
		/// <summary>
		/// Von Formular gerufenes Save.
		/// <seealso cref="AskNextDialog"></seealso>
		/// </summary>
		public override void  Save()
		{
			// A follow-up dialog is offered only from the entry workflow or from a workflow that
			// is not an entry.
			base.Save();
			((EEEmploymentDBTCBListState) mPreviousState).DetailSaved(mBo);
			if (mController.IsFromEntry || (mController.Workflow != null && !mController.Workflow.IsEntry()))
				AskNextDialog(false);
		}
		#endregion
		
		#region "Events"
		/// <summary>
		/// Der Typ der aktuellen Liste wird hier gesichert
		/// </summary>
		public void  SetListType(StateType listType)
		{
			// FieldsEnabled, FillData and MigrationExecuted read this value, so it has to be set
			// before Initialize.
			mListType = listType;
		}
		
		/// <summary>
		/// Objektselektoren zum Editieren freischalten
		/// </summary>
		/// <param name="enabled">true oder false</param>
		public void  FieldsEnabled(bool enabled)
		{
			// The death checkbox is enabled only when the SI withdrawal date has text, even while
			// the other fields are enabled.
			if (enabled && mFrame.DateOfWithDrawalSIVDateField.Text.Length > 0)
			{
				mFrame.WithDrawalDeathVCheckBox.Enabled = enabled;
			}
			else
			{
				mFrame.WithDrawalDeathVCheckBox.Enabled = false;
			}
            // The assignment panels are enabled here and can be locked again by
            // ProcessingAssingnmentFields. RetrieveData clears the ID of each disabled one.
            mFrame.PlantVEditPanel.Enabled = enabled;
            mFrame.EmployeeCircleVEditPanel.Enabled = enabled;
            mFrame.OidEmployeeGroupVEditPanel.Enabled = enabled;
            mFrame.OidEmployeeFunctionVEditPanel.Enabled = enabled;
            mFrame.CostCenterVEditPanel.Enabled = enabled;
            mFrame.CostUnitVEditPanel.Enabled = enabled;
            mFrame.DepartmentVEditPanel.Enabled = enabled;
            mFrame.OrgUnitVEditPanel.Enabled = enabled;
            mFrame.PersonInChargeVEditPanel1.Enabled = enabled;
            mFrame.PersonInChargeVEditPanel2.Enabled = enabled;
			
            mFrame.InHouseAddressVEditPanel.Enabled = enabled;
            mFrame.DebitorCodeVEditPanel.Enabled = enabled;
            mFrame.CreditorCodeVEditPanel.Enabled = enabled;
            mFrame.EmployeeIdCardVEditPanel.Enabled = enabled;
            mFrame.ContractStartVDateField.Enabled = enabled;
            mFrame.ProbationStartVDateField.Enabled = enabled;
            mFrame.ProbationEndVDateField.Enabled = enabled;
            mFrame.AllowableEntryDateVDateField.Enabled = enabled;
            mFrame.EntryDateBrancheVDateField.Enabled = enabled;
            mFrame.LimitedEmploymentDBTVCheckBox.Enabled = enabled;
            mFrame.EmploymentDBTLtdByVDateField.Enabled = enabled;
            mFrame.LimitedWorkPermitVCheckBox.Enabled = enabled;
            mFrame.WorkPermitLtdByVDateField.Enabled = enabled;
            mFrame.LtdResidencePermitVCheckBox.Enabled = enabled;
            mFrame.ResidPermitLtdByVDateField.Enabled = enabled;
            mFrame.PassportValidToVDateField.Enabled = enabled;
            mFrame.OidOccupationPriorERVEditPanel.Enabled = enabled;
            mFrame.OidOccupationPriorERVEdit.Enabled = enabled;
            mFrame.OidOccupationGroupPriorERVEdit.Enabled = enabled;
            mFrame.OidOccupationGroupPriorERVEditPanel.Enabled = enabled;
            mFrame.OidOccupationReEntryVEditPanel.Enabled = enabled;
            mFrame.OidOccupationReEntryVEdit.Enabled = enabled;
            mFrame.OidOccupationGroupReEntryVEdit.Enabled = enabled;
            mFrame.OidOccupationGroupReEntryVEditPanel.Enabled = enabled;
            mFrame.OidEntryReasonVEditPanel.Enabled = enabled;
            mFrame.OidEntryReasonVEdit.Enabled = enabled;
            mFrame.DateOfEntrySIVDateField.Enabled = enabled;
            mFrame.DateDsmRgnVDateField.Enabled = enabled;
            mFrame.DsmRgnByVDateField.Enabled = enabled;
            mFrame.DsmRgnOnPartOfVComboBox.Enabled = enabled;
            mFrame.AmountCompensationVNumberField.Enabled = enabled;
            mFrame.OidDsmRgnReasonVEditPanel.Enabled = enabled;
            mFrame.OidWithDrawalReasonVEditPanel.Enabled = enabled;
            mFrame.OidDsmRgnReasonVEdit.Enabled = enabled;
            mFrame.OidWithDrawalReasonVEdit.Enabled = enabled;
			
            // The part cost grids follow the same flag.
            mFrame.VEEEmplPartCostCenterDBTListFrame1.SetGridEditable(enabled);
            mFrame.VEEEmplPartCostUnitDBTListFrame1.SetGridEditable(enabled);
			
            mFrame.GroupOfPerformanceEnumVComboBox.Enabled = enabled;
            mFrame.EmploymentDBTCategoryEnumVComboBox.Enabled = enabled;
            mFrame.TypeOfEmploymentDBTVComboBox.Enabled = enabled;
            mFrame.ScaleRuleVComboBox.Enabled = enabled;
            mFrame.PaymentGroupVEdit.Enabled = enabled;
            mFrame.EarnedIncomeVNumberField.Enabled = enabled;
            mFrame.TypeOfEarnedIncomVComboBox.Enabled = enabled;
            mFrame.TypeOfTimeOffVComboBox.Enabled = enabled;
            mFrame.EarnedIncomeRelevantForCalculationVCheckBox.Enabled = enabled;
            mFrame.NetIncomeVNumberField.Enabled = enabled;
            mFrame.ReasonForTransferU1VEdit.Enabled = enabled;
            mFrame.ReasonForTransferU2BTVEdit.Enabled = enabled;
            mFrame.ReasonForTransferU2ZUVEdit.Enabled = enabled;
            mFrame.AssignmentVCheckBox.Enabled = enabled;
            mFrame.CarriedForwardMonthlyNetZUVNumberField.Enabled = enabled;
            mFrame.CarriedForwardDailyNetZUVNumberField.Enabled = enabled;
            mFrame.MaternityBenefitVNumberField.Enabled = enabled;
            mFrame.AverageMonthlyGrossPayVNumberField.Enabled = enabled;
            mFrame.AverageMonthlyNetPayVNumberField.Enabled = enabled;
            mFrame.CalendarDailyNetPayVNumberField.Enabled = enabled;
            mFrame.PresumableDateofdeliveryVDateField.Enabled = enabled;
            mFrame.AllowanceLtdByVDateField.Enabled = enabled;
			
            // Fields not set here, such as the entry and withdrawal dates, the different-workplace
            // fields and the automatic person-in-charge boxes, keep whatever enabled state they
            // already have.
            mFrame.AuCertificateFromVNumberField.Enabled = enabled;
			// Runs last, so the maternity field follows the enabled state of the net income field
			// that was just set.
			MaternityBenefitFieldEnabled();
		}
		
		/// <summary>
		/// Liefert true wenn der FrameState z.B. wenn der FrameState nicht im Status C oder V ist.
		/// </summary>
		public bool GetFieldsEnabledState()
		{
			// Example: a CreateUpdate list with an unlinked view gives true. Any other list type,
			// or a linked view, gives false.
			return (mListType == StateType.CreateUpdate) && (!mController.IsViewLinked());
		}
		
		/// <summary>
		/// Called before Initialize, which uses this state without a null check.
		/// </summary>
		public void  SetEEEmplPartCostCenterDBTListState(EEEmplPartCostCenterDBTListState v)
		{
			mEEEmplPartCostCenterDBTListState = v;
		}

		/// <summary>
		/// Like the cost center setter, this must run before Initialize.
		/// </summary>
		public void  SetEEEmplPartCostUnitDBTListState(EEEmplPartCostUnitDBTListState v)
		{
			mEEEmplPartCostUnitDBTListState = v;
		}
		
		public override void  CheckValues()
		{
			// The mandatory plant place is checked after the journal warning. Focus moves to the
			// field before the exception stops the save.
			mController.GetWarning(mFrame.ValidFromVDateField.GetVDate(), mBo.GetRoot().GetJournalizedUntil());
			if (mFrame.PlantPlaceVEditPanel.Text.Length == 0)
			{
				mFrame.PlantPlaceVEditPanel.Focus();
				throw new VException("Priravio", "Der Beschäftigungsort ist ein Pflichtfeld", 0);
			}
		}
		
		/// <summary>
		/// FillEmployee 
		/// <seealso cref="FillEmployee"></seealso>
		/// </summary>
		public void  FillEmployee()
		{
			// Strings[2] of mStringList is placed between the name and the journalized-until date.
			mFrame.DescriptionVEdit.Text = (mEmployeeShort.GetSurname() + ", " + mEmployeeShort.GetFirstname()) + mStringList.Strings[2] + DateHelper.GetViewDate(mEmployeeShort.GetJournalizedUntil());
			// A personnel number of zero or less means none has been assigned yet, and the key
			// field stays empty.
			if (mEmployeeShort.GetPersonnelNumber() > 0)
			{
				// Example: personnel number 0 leaves the key field empty, and 1234 shows "1234".
				mFrame.KeyVEdit.Text = mEmployeeShort.GetPersonnelNumber().ToString();
			}
			else
			{
				mFrame.KeyVEdit.Text = "";
			}
		}
		
		/// <summary>
		/// Is CorrectionOfEntry enabled
		/// </summary>
		public bool  IsCorrectionOfEntryEnabled()
		{
			// Entry correction needs this state to be current and valid and the fields to be
			// editable.
			return IsCurrentState() && IsValid() && GetFieldsEnabledState();
		}
		
		/// <summary>
		/// Execute CorrectionOfEntry
		/// </summary>
		public void  CorrectionOfEntryExecuted()
		{
			// The dialog fills entryDate through the ref parameter only after OK. A cancel leaves
			// the flag and the stored date as they were.
			VDate entryDate = null;
			if (mController.GetCorrectionOfEntryOkCancelDialogDBT().ShowDialog() == DialogResult.OK)
			{
				mController.GetCorrectionOfEntryOkCancelDialogDBT().GetVDate(ref entryDate);
				using (entryDate)
				{
					// The date is copied into the readonly field before the dialog's VDate is
					// disposed.
					mCorrectionOfEntryDate.op_Assign(entryDate);
				}
				// This flag makes RetrieveData use the corrected entry date during this save.
				mController.SetSaveWithEntryDate(true);
				this.mChanged = true;
				// mChanged is set before the save so that the record counts as changed even when
				// no field was edited.
				mController.Save();
			}
		}
		
		/// <summary>
		/// Is ChangePersonnelnumber enabled
		/// </summary>
		public bool  IsChangePersonnelnumberEnabled()
		{
			return IsCurrentState() && IsValid() && GetFieldsEnabledState();
		}
		
		/// <summary>
		/// Execute ChangePersonnelnumber
		/// </summary>
		public void  ChangePersonnelnumberExecuted()
		{
			if (mController.GetChangePersonnelnumberOkCancelDialogDBT().ShowDialog() == DialogResult.OK)
			{
				// The number from the dialog is put on the BO just for this save; the line after
				// the if block sets it back to 0.
				mBo.SetDifferentPersonnelnumber(mController.GetChangePersonnelnumberOkCancelDialogDBT().GetDifferentPersonnelnumber());
				this.mChanged = true;
				mController.Save();
			}
			// Reset to 0 after the dialog on every path, OK or cancel, so a later ordinary save
			// does not carry the personnel number change.
			mBo.SetDifferentPersonnelnumber(0);
		}
		
		public void  ProcessingAssingnmentFields()
		{
			// Created up front, so a failed read still leaves a default CompanySettings to take
			// the Required flags from. The finally disposes it.
			var settings = new CompanySettings();
			try
			{
				try
				{
					using (var referenceDate = new VDate())
					{
						// A new BO uses the valid-from date of the frame as its effective date. An
						// existing BO keeps its own effective-from date.
						if (mBo.IsNew())
						{
							referenceDate.op_Assign(mFrame.ValidFromVDateField.GetVDate());
						}else
						{
							referenceDate.op_Assign(mBo.GetEffectiveFrom());
						}
						// The frame's valid-from is the valid date in both cases; only the
						// effective date depends on whether the BO is new.
						using var validFrom = new VDate(mFrame.ValidFromVDateField.GetVDate());
						using var effectiveFrom = new VDate(referenceDate);
						CompanySettings companySettings = null;
						mController.GetCompanySetting(ref companySettings, effectiveFrom, validFrom);
						using (companySettings)
						{
							// The values are copied into settings because the using block disposes
							// companySettings right after.
							settings.Assign(companySettings);
						}
					}
				}
				catch (VException e)
				{
					// Without company settings the assignments cannot be validated, so the panels
					// are locked. The Required flags below then come from the default
					// CompanySettings.
					mFrame.PlantVEditPanel.Enabled = false;
					mFrame.EmployeeCircleVEditPanel.Enabled = false;
					mFrame.OidEmployeeGroupVEditPanel.Enabled = false;
					mFrame.OidEmployeeFunctionVEditPanel.Enabled = false;
					mFrame.CostCenterVEditPanel.Enabled = false;
					mFrame.CostUnitVEditPanel.Enabled = false;
					mFrame.DepartmentVEditPanel.Enabled = false;
					mFrame.OrgUnitVEditPanel.Enabled = false;
					mFrame.PersonInChargeVEditPanel1.Enabled = false;
					mFrame.PersonInChargeVEditPanel2.Enabled = false;
					// The message is shown only after all ten panels are locked, so the frame is
					// already consistent while it is displayed.
					mDocumentController.ShowException(e);
				}
				// Required is set even when the panels were just locked, from whatever values
				// settings now holds.
				mFrame.PlantVEditPanel.Required = settings.GetUsePlants();
				mFrame.EmployeeCircleVEditPanel.Required = settings.GetUseEmployeeCircle();
				mFrame.OidEmployeeGroupVEditPanel.Required = settings.GetUseEmployeeGroup();
				mFrame.OidEmployeeFunctionVEditPanel.Required = settings.GetUseEmployeeFunction();
				mFrame.CostCenterVEditPanel.Required = settings.GetUseCostCenter();
				mFrame.CostUnitVEditPanel.Required = settings.GetUseCostUnit();
				mFrame.DepartmentVEditPanel.Required = settings.GetUseDepartment();
				mFrame.OrgUnitVEditPanel.Required = settings.GetUseOrgUnit();
				mFrame.PersonInChargeVEditPanel1.Required = settings.GetUsePersonInCharge1();
				mFrame.PersonInChargeVEditPanel2.Required = settings.GetUsePersonInCharge2();
			}
			finally
			{
				settings?.Dispose();
			}
		}
		/// <summary>
		/// Zu füllende Felder freischalten.
		/// </summary>
		public void  FillDependingFields()
		{
			// The scale rule list is rebuilt at the new search dates. FieldsEnabled gets only the
			// list-type test, not the linked-view test of GetFieldsEnabledState.
			FillScaleRuleVComboBox();
			FieldsEnabled(mListType == StateType.CreateUpdate);
		}
		
		public void  FillScaleRuleVComboBox()
		{
			// The old list is disposed before it is replaced. If building the new one fails, the
			// combo gets a null list and no scale rule can be chosen.
			mPCompanyEEScaleRulesStringList?.Dispose();
			mPCompanyEEScaleRulesStringList = null;
			try
			{
				VDate issueDate = null;
				VDate effectiveDate = null;
				mController.GetSearchValidTimePoint(ref issueDate);
				mController.GetSearchEffectiveTimePoint(ref effectiveDate);
				// Rules are listed for this employee and the current company at the search dates.
				var OidEmployee = mEmployeeShort.GetObjectID();
				var OidPCompany = mController.GetCurrentCompany().ObjectID;

				using (issueDate)
				using (effectiveDate)
					mPCompanyEEScaleRulesStringList = new PCompanyEEScaleRulesStringList(OidEmployee, OidPCompany, effectiveDate, issueDate, true);
			}catch (VException e)
			{
				mDocumentController.ShowException(e);
			}
			// The combo gets the new list, which may be null, and its text is cleared. FillData
			// selects the stored rule afterwards, but the valid-from exit handler does not select
			// one.
			mFrame.ScaleRuleVComboBox.VItems = mPCompanyEEScaleRulesStringList;
			mFrame.ScaleRuleVComboBox.Text = "";
		}
		
		public void  InitializeSearchDates()
		{
			// Fuer Rückverarbeitung
			if (mBo.GetValidUntil().op_Inequality(VDate.MAXDATE) && !mBo.IsNew())
			{
				// A stored BO whose validity ends before MAXDATE is searched at its own end, its
				// effective-until and valid-until dates. The method then returns without looking
				// at journalized-until.
				VDate effectiveUntil = null;
				mBo.GetEffectiveUntil(ref effectiveUntil);
				using (effectiveUntil)
				{
					mController.SetSearchEffectiveTimePoint(effectiveUntil);
				}
				mController.SetSearchValidTimePoint(mBo.GetValidUntil());
				return;
			}
			// Otherwise the effective point is the day after journalized-until. The valid point is
			// the later of that day and valid-from. Example: journalized until 31.01 and
			// valid-from 15.03 give 01.02 and 15.03.
			if (mFrame.ValidFromVDateField.GetVDate().op_GreaterThan(mBo.GetRoot().GetJournalizedUntil().AddDay(1)))
			{
				mController.SetSearchEffectiveTimePoint(mBo.GetRoot().GetJournalizedUntil().AddDay(1));
				mController.SetSearchValidTimePoint(mFrame.ValidFromVDateField.GetVDate());
			}
			else
			{
				// A valid-from on or before the day after journalized-until, the equal case
				// included, puts both points on that day. Example: journalized until 31.01 and
				// valid-from 10.01 give 01.02 for both.
				mController.SetSearchEffectiveTimePoint(mBo.GetRoot().GetJournalizedUntil().AddDay(1));
				mController.SetSearchValidTimePoint(mBo.GetRoot().GetJournalizedUntil().AddDay(1));
			}
		}
		
		public void  ValidFromVDateFieldVOnExit()
		{
			// Example: the saved valid-from is 01.03 and the field still shows 01.03. If
			// journalized-until is 31.03, the search valid point is 01.04, so the dates differ and
			// everything is refreshed anyway. A field date other than the saved one always
			// refreshes.
			bool changed = true;
			// When the date equals the last saved date, a refresh is still needed if it differs
			// from the current search valid point.
			if (!mFrame.ValidFromVDateField.GetVDate().op_Inequality(mController.GetmVDate()))
			{
				VDate searchValidTimePoint = null;
				mController.GetSearchValidTimePoint(ref searchValidTimePoint);
				using (searchValidTimePoint)
				{
					changed = mFrame.ValidFromVDateField.GetVDate().op_Inequality(searchValidTimePoint);
				}
			}
			if (changed)
			{
				// The search dates are set first because FillScaleRuleVComboBox reads them. The
				// company settings are read afterwards, from the frame's valid-from and the BO's
				// dates.
				InitializeSearchDates();
				FillDependingFields();
				ProcessingAssingnmentFields();
			}
		}
		
		/// <summary>
		/// Another plant taken, or an emptied plant field, empties the plant place; a refused key
		/// leaves it.
		/// </summary>
		public void  PlantVEditPanelVOnExit()
		{
			// Example: the user clears a plant whose key was "P1". The field is empty while the
			// remembered text is not, so the plant place is emptied before FindByKey forgets the
			// plant.
			if (mFrame.PlantVEditPanel.Text.Length == 0 && !string.IsNullOrEmpty(mPlantVEditPanelText))
			{
				PlantChanged();
			}
			// The ID of the hit goes straight into mEmploymentDBT. The place is cleared only when
			// the found plant differs from the stored one, so retyping the same plant keeps the
			// place.
			FindByKey(mFrame.PlantVEditPanel, ref mPlantVEditPanelText, mFrame.PlantPanel, (key, effectiveDate, issueDate) => PPlantFoundation.GetObjectFromKey(mController.GetCurrentCompany().ObjectID, key, effectiveDate, issueDate), p => { if (p.ObjectID != mEmploymentDBT.GetOidPlant()) PlantChanged(); mEmploymentDBT.SetOidPlant(p.ObjectID); return p.GetPlant().GetLongDescription(); });
		}
		
		public void  PlantPlaceVEditPanelVOnExit()
		{
			// The ID of the place is kept in mOidPlantPlace, and its description is built from the
			// street and city of its address, as in FillPlantPlace.
			FindByKey(mFrame.PlantPlaceVEditPanel, ref mPlantPlaceVEditPanelText, mFrame.PlantPlaceVPanel, PlantPlace.GetObjectFromKey, p => { mOidPlantPlace = p.ObjectID; return p.GetHistory().GetAddress().GetStreet() + ", " + p.GetHistory().GetAddress().GetCity(); });
		}
		
		public void  EmployeeCircleVEditPanelVOnExit()
		{
			// The setter of mEmploymentDBT is passed as the callback, so an accepted key updates
			// the employment at once.
			FindDesignation(mFrame.EmployeeCircleVEditPanel, ref mEmployeeCircleVEditPanelText, TypeOfDesignationEnum.TOD_EECIRCLE, mFrame.EmployeeCirclePanel, mEmploymentDBT.SetOidEmployeeCircle);
		}
		
		public void  OidEmployeeGroupVEditPanelVOnExit()
		{
			FindDesignation(mFrame.OidEmployeeGroupVEditPanel, ref mEmployeeGroupVEditPanelText, TypeOfDesignationEnum.TOD_EEGROUP, mFrame.OidEmployeeGroupVPanel, mEmploymentDBT.SetOidEmployeeGroup);
		}
		
		public void  OidEmployeeFunctionVEditPanelVOnExit()
		{
			FindDesignation(mFrame.OidEmployeeFunctionVEditPanel, ref mEmployeeFunctionVEditPanelText, TypeOfDesignationEnum.TOD_EEFUNCTION, mFrame.OidEmployeeFunctionVPanel, mEmploymentDBT.SetOidEmployeeFunction);
		}
		
		public void  DepartmentVEditPanelVOnExit()
		{
			FindDesignation(mFrame.DepartmentVEditPanel, ref mDepartmentVEditPanelText, TypeOfDesignationEnum.TOD_DEPARTMENT, mFrame.DepartmentPanel, mEmploymentDBT.SetOidDepartment);
		}
		
		public void  OrgUnitVEditPanelVOnExit()
		{
			FindDesignation(mFrame.OrgUnitVEditPanel, ref mOrgUnitVEditPanelText, TypeOfDesignationEnum.TOD_ORGUNIT, mFrame.OrgUnitPanel, mEmploymentDBT.SetOidOrgUnit);
		}
		
		public void  PersonInChargeVEditPanel1VOnExit()
		{
			FindByKey(mFrame.PersonInChargeVEditPanel1, ref mPersonInChargeVEditPanel1Text, mFrame.PersonInChargePanel1, PersonInCharge.GetObjectFromKey, p => { mEmploymentDBT.SetOidPersonInCharge1(p.ObjectID); return p.GetHistory().GetLongDescription(); });
		}
		
		public void  PersonInChargeVEditPanel2VOnExit()
		{
			FindByKey(mFrame.PersonInChargeVEditPanel2, ref mPersonInChargeVEditPanel2Text, mFrame.PersonInChargePanel2, PersonInCharge.GetObjectFromKey, p => { mEmploymentDBT.SetOidPersonInCharge2(p.ObjectID); return p.GetHistory().GetLongDescription(); });
		}
		
		public void  CostCenterVEditPanelVOnExit()
		{
			FindByKey(mFrame.CostCenterVEditPanel, ref mCostCenterVEditPanelText, mFrame.CostCenterPanel, CostCenter.GetObjectFromKey, c => { mEmploymentDBT.SetOidCostCenter(c.ObjectID); return c.GetHistory().GetLongDescription(); });
		}
		
		public void  CostUnitVEditPanelVOnExit()
		{
			FindByKey(mFrame.CostUnitVEditPanel, ref mCostUnitVEditPanelText, mFrame.CostUnitPanel, PCostUnit.GetObjectFromKey, c => { mEmploymentDBT.SetOidCostUnit(c.ObjectID); return c.GetHistory().GetLongDescription(); });
		}
		
		public void  OidEntryReasonVEditPanelVOnExit()
		{
			// Reason IDs go into member fields instead, because RetrieveData writes them from
			// there.
			FindDesignation(mFrame.OidEntryReasonVEditPanel, ref mOidEntryReasonVEditPanelText, TypeOfDesignationEnum.TOD_ENTRYREASON, mFrame.OidEntryReasonVEdit, oid => mOidEntryReason = oid);
		}
		
		public void  OidDsmRgnReasonVEditPanelVOnExit()
		{
			FindDesignation(mFrame.OidDsmRgnReasonVEditPanel, ref mOidDsmRgnReasonVEditPanelText, TypeOfDesignationEnum.TOD_DSMRGNREASON, mFrame.OidDsmRgnReasonVEdit, oid => mOidDsmRgnReason = oid);
		}
		
		public void  OidWithDrawalReasonVEditPanelVOnExit()
		{
			FindDesignation(mFrame.OidWithDrawalReasonVEditPanel, ref mOidWithDrawalReasonVEditPanelText, TypeOfDesignationEnum.TOD_WITHDRAWALREASON, mFrame.OidWithDrawalReasonVEdit, oid => mOidWithDrawalReason = oid);
		}
		
		public void  OidOccupationPriorERVEditVOnExit()
		{
			// The description follows the employee's sex: MALE gets the male text and any other
			// value the female one.
			FindByKey(mFrame.OidOccupationPriorERVEdit, ref mOidOccupationPriorERVEditText, mFrame.OidOccupationPriorERVEditPanel, Occupation.GetObjectFromKey, o => { mOidOccupationPriorER = o.ObjectID; return mEmployeeShort.GetSexEnum() == SexEnum.MALE ? o.GetHistory().GetMLongDescription() : o.GetHistory().GetFLongDescription(); });
		}
		
		public void  OidOccupationGroupPriorERVEditVOnExit()
		{
			FindByKey(mFrame.OidOccupationGroupPriorERVEdit, ref mOidOccupationGroupPriorERVEditText, mFrame.OidOccupationGroupPriorERVEditPanel, OccupationGroup.GetObjectFromKey, o => { mOidOccupationGroupPriorER = o.ObjectID; return mEmployeeShort.GetSexEnum() == SexEnum.MALE ? o.GetHistory().GetMLongDescription() : o.GetHistory().GetFLongDescription(); });
		}
		
		public void  OidOccupationReEntryVEditVOnExit()
		{
			FindByKey(mFrame.OidOccupationReEntryVEdit, ref mOidOccupationReEntryVEditText, mFrame.OidOccupationReEntryVEditPanel, Occupation.GetObjectFromKey, o => { mOidOccupationReEntry = o.ObjectID; return mEmployeeShort.GetSexEnum() == SexEnum.MALE ? o.GetHistory().GetMLongDescription() : o.GetHistory().GetFLongDescription(); });
		}
		
		public void  OidOccupationGroupReEntryVEditVOnExit()
		{
			FindByKey(mFrame.OidOccupationGroupReEntryVEdit, ref mOidOccupationGroupReEntryVEditText, mFrame.OidOccupationGroupReEntryVEditPanel, OccupationGroup.GetObjectFromKey, o => { mOidOccupationGroupReEntry = o.ObjectID; return mEmployeeShort.GetSexEnum() == SexEnum.MALE ? o.GetHistory().GetMLongDescription() : o.GetHistory().GetFLongDescription(); });
		}
		
		public void  DiffWorkplaceStateVEditVOnExit()
		{
			// The tag of the state serves as its key. The accepted ID is stored in
			// mDiffWorkplaceOidState.
			FindByKey(mFrame.DiffWorkplaceStateVEdit, ref mDiffWorkplaceStateVEditText, mFrame.DiffWorkplaceStateVEditPanel, State.GetObjectFromKey, s => { mDiffWorkplaceOidState = s.ObjectID; return s.GetHistory().GetLongDescription(); });
		}
		
		/// <summary>
		/// Runs the exit handler of the field that still has the focus, so the save takes its key.
		/// </summary>
		public override void  PerformOnExit()
		{
			// Delegates to the frame, which knows which field has the focus.
			mFrame.PerformOnExit();
		}
		
		/// <summary>
		/// Looks a key typed into an assignment field up at the search dates: take gets the hit and
		/// the key is remembered; a key that matches nothing is shown and the remembered text put
		/// back. An emptied field forgets its key and shows no description; an unchanged one is not
		/// looked up.
		/// </summary>
		private void  FindByKey<T>(TextBox field, ref string text, Control description, Func<string, VDate, VDate, T> find, Func<T, string> take)
		{
			// An emptied field forgets its remembered text and description, and the equality test
			// below then returns at once because both texts are empty. The stored ID is left
			// alone; RetrieveData clears it because the field is empty.
			if (field.Text.Length == 0)
			{
				text = "";
				description.Text = "";
			}
			// Example: the field shows "10" and the remembered text is "10", so no lookup runs and
			// nothing changes.
			if (field.Text == text)
			{
				return;
			}
			try
			{
				VDate issueDate = null;
				VDate effectiveDate = null;
				mController.GetSearchValidTimePoint(ref issueDate);
				using (issueDate)
				{
					mController.GetSearchEffectiveTimePoint(ref effectiveDate);
					using (effectiveDate)
					{
						// find resolves the key at the search dates, and take stores the ID of the
						// hit and returns its description. A VException from either skips the
						// update of the remembered text below.
						description.Text = take(find(field.Text, effectiveDate, issueDate));
					}
				}
				text = field.Text;
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
				// The field goes back to the last accepted text, so the shown key matches the ID
				// that is still stored.
				field.Text = text;
			}
		}
		
		private void  FindDesignation(TextBox field, ref string text, TypeOfDesignationEnum type, Control description, Action<string> setOid)
		{
			// The ID and the long description both come from the TP part of the designation, while
			// FillData shows the root designation as the key.
			FindByKey(field, ref text, description, (key, effectiveDate, issueDate) => Designation.GetObjectFromKey(key, effectiveDate, issueDate, type), d => { setOid(d.GetDesignationTP().GetOidDesignation()); return d.GetDesignationTP().GetLongDescription(); });
		}
		/// <summary>
		/// MigrationExecuted 
		/// <seealso cref="MigrationExecuted"></seealso>
		/// </summary>
		public void  MigrationExecuted()
		{
            // Unsaved edits are moved into the BO first, so the migration works on the data the
            // user sees.
            if (this.mChanged)
			{
				RetrieveData();
			}
			try
			{
				// On failure the message is shown and nothing below runs, so the frame keeps its
				// earlier values.
				mBo.GetMigrationEmployee();
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
				return;
			}
			// The working copies are refreshed from the changed BO before FillData, which reads
			// only the copies.
			mEmployeeShort.Assign(mBo.GetRoot());
			mEmploymentDBT.Assign(mBo.GetEmployment());
			FillData();
			// Set after FillData, so the migrated values count as unsaved changes.
			this.mChanged = true;
			mEEEmploymentDBTErrorListState.SetBo(mBo);
			mEEEmploymentDBTErrorListState.Initialize();
			// The error tab is shown only when the migration reported errors. Otherwise the
			// assignments tab is brought to the front.
			if (mBo.GetErrorCount() > 0)
			{
				mFrame.PageControl1.ShowPage(mFrame.ErrorTntTabSheet);
				mFrame.PageControl1.ActivePage = mFrame.ErrorTntTabSheet;
			}
			else
			{
				mFrame.PageControl1.HidePage(mFrame.ErrorTntTabSheet);
				mFrame.PageControl1.ActivePage = mFrame.ZuordnungenTntTabSheet;
			}
			// FieldsEnabled here tests only the list type. The limit dates below are adjusted
			// after it.
			FieldsEnabled(mListType == StateType.CreateUpdate);
			
			mEEEmplPartCostCenterDBTListState.SetBo(mBo);
			mEEEmplPartCostCenterDBTListState.Initialize();
			
			mEEEmplPartCostUnitDBTListState.SetBo(mBo);
			mEEEmplPartCostUnitDBTListState.Initialize();
			
			// Each limit date is editable only when its limitation checkbox is set. These lines
			// run after FieldsEnabled, so they override it.
			mFrame.EmploymentDBTLtdByVDateField.Enabled = mEmploymentDBT.GetLimitedEmployment();
			mFrame.WorkPermitLtdByVDateField.Enabled = mEmploymentDBT.GetLimitedWorkPermit();
			mFrame.ResidPermitLtdByVDateField.Enabled = mEmploymentDBT.GetLtdResidencePermit();
		}
		
		/// <summary>
		/// Is Migration Enabled
		/// </summary>
		public bool  IsMigrationEnabled()
		{
			// Unlike entry correction, migration does not require editable fields.
			return IsCurrentState() && IsValid();
		}
		
		public void  SetEEEmploymentDBTErrorListState(EEEmploymentDBTErrorListState v)
		{
			mEEEmploymentDBTErrorListState = v;
		}
		
		/// <summary>
		/// Execute Reference
		/// </summary>
		public void  ReferenceExecuted()
		{
			// Nothing happens unless the dialog ends with OK. The wait cursor stays up for the
			// copy and the refill.
			if (mController.ReferenceOkCancelDialogDBT().ShowDialog() == DialogResult.OK)
			{
				using (new VWaitCursor())
				{
					try
					{
						// The reference copies the payroll fields, the cost splits and all
						// assignment IDs. FillData then reloads the frame from mEmploymentDBT.
						FillByReferenceExecuted(mController.GetReferenceOkCancelDialogDBT().GetOidEmployee());

						//--------------------------- Von der FillByRefereceExecuted übernommmene Elemente ---------------------						
						FillData();
						
						// The sub-lists are reinitialized so their grids show the copied part cost
						// rows.
						mEEEmplPartCostCenterDBTListState.SetBo(mBo);
						mEEEmplPartCostCenterDBTListState.Initialize();
						
						mEEEmplPartCostUnitDBTListState.SetBo(mBo);
						mEEEmplPartCostUnitDBTListState.Initialize();
						
						this.mChanged = true;
					}
					catch (VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
			}
		}
		
		/// <summary>
		/// Is Reference Enabled
		/// </summary>
		public bool  IsReferenceEnabled()
		{
			// A reference copy also needs the employee to already have a personnel number.
			return IsCurrentState() && IsValid() && mBo.GetRoot().GetPersonnelNumber() > 0;
		}
		
		public void  MaternityBenefitFieldEnabled()
		{
			// Example: a blank net income disables the maternity field. A net income of "500" in
			// an enabled field enables it, and a filled but disabled net income field disables it.
			if (string.IsNullOrEmpty(mFrame.NetIncomeVNumberField.Text.Trim()))
			{
				mFrame.MaternityBenefitVNumberField.Enabled = false;
			}
			else
			{
				mFrame.MaternityBenefitVNumberField.Enabled = mFrame.NetIncomeVNumberField.Enabled;
			}
		}
		
		public void  MaternityBenefitFieldCleanUp()
		{
			// When the net income text is empty, the maternity benefit takes the value of the net
			// income field.
			if (string.IsNullOrEmpty(mFrame.NetIncomeVNumberField.Text.Trim()))
			{
				mFrame.MaternityBenefitVNumberField.SetFixed(mFrame.NetIncomeVNumberField.GetFixed());
			}
		}
		
		public void  FillPlantPlace()
		{
			// The place ID is remembered only after a successful lookup; an empty ID clears it.
			if (!string.IsNullOrEmpty(mEmploymentDBT.GetOidPlantPlace()))
			{
				try
				{
					VDate issueDate = null;
					VDate effectiveDate = null;
					mController.GetSearchValidTimePoint(ref issueDate);
					using (issueDate)
					{
						mController.GetSearchEffectiveTimePoint(ref effectiveDate);
						using (effectiveDate)
						{
							using (PlantPlace PlantPlace = new PersonnelCompassignmentWrapper.PlantPlace(PersonnelCompassignmentWrapper.PlantPlace.GetObjectFromObjectId(mEmploymentDBT.GetOidPlantPlace(), effectiveDate, issueDate)))
							{
								mOidPlantPlace = mEmploymentDBT.GetOidPlantPlace();
								mFrame.PlantPlaceVEditPanel.Text = PlantPlace.GetRoot().GetStandardCompanyNumber();
								mFrame.PlantPlaceVPanel.Text = PlantPlace.GetHistory().GetAddress().GetStreet() + ", " + PlantPlace.GetHistory().GetAddress().GetCity();
								mPlantPlaceVEditPanelText = mFrame.PlantPlaceVEditPanel.Text;
							}
						}
					}
				}
				catch (VException e)
				{
					mDocumentController.ShowException(e);
				}
			}
			else
			{
				mOidPlantPlace = "";
			}
			// Set again after both branches, so the remembered text matches the field even after a
			// failed lookup.
			mPlantPlaceVEditPanelText = mFrame.PlantPlaceVEditPanel.Text;
		}
		
		/// <summary>
		/// A new plant makes the old plant place invalid, so the place is cleared.
		/// </summary>
		public void  PlantChanged()
		{
			mFrame.PlantPlaceVEditPanel.Text = "";
			mFrame.PlantPlaceVPanel.Text = "";
			mPlantPlaceVEditPanelText = "";
			mOidPlantPlace = "";
		}
		
		protected override void  EmployeeCopyAssignments()
		{
			// Refreshes only the employment working copy from the BO; the frame is not refilled
			// here.
			mEmploymentDBT.Assign(mBo.GetEmployment());
		}

		private void FillByReference(string oidEmployee)
		{
			// The flag is set before the read, so it stays true even when the read fails.
			mFillByReferenz = true;
			try
			{
				// The reference employee is read at MAXDATE for both time axes, which means its
				// latest state. Unlike FillByReferenceExecuted, this method does not copy any
				// assignment IDs.
				using (var obj = new Employment(EEEmployment.GetObjectFromObjectId(oidEmployee, VDate.MAXDATE, VDate.MAXDATE).GetEmployment()))
				{
					mEmploymentDBT.SetEmploymentCategoryEnum(obj.GetEmploymentCategoryEnum());
					mEmploymentDBT.SetGroupOfPerformanceEnum(obj.GetGroupOfPerformanceEnum());
					mEmploymentDBT.SetOidScaleRule(obj.GetOidScaleRule());
					mEmploymentDBT.SetPaymentGroup(obj.GetPaymentGroup());
					mEmploymentDBT.SetPartCostCenters(obj.GetPartCostCenters());
					mEmploymentDBT.SetPartCostUnits(obj.GetPartCostUnits());
					mBo.SetEmployment(mEmploymentDBT);
					this.mChanged = true;
				}
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
				return;
			}
		}
		
		private void  FillByReferenceExecuted(string oidEmployee)
		{
			// As in FillByReference, the flag is set before the read and stays set after a
			// failure.
			mFillByReferenz = true;
			try
			{
				// Both time axes are MAXDATE, so the reference employee is read in its latest
				// state.
				using (var obj = new Employment(EEEmployment.GetObjectFromObjectId(oidEmployee, VDate.MAXDATE, VDate.MAXDATE).GetEmployment()))
				{
					mEmploymentDBT.SetEmploymentCategoryEnum(obj.GetEmploymentCategoryEnum());
					mEmploymentDBT.SetGroupOfPerformanceEnum(obj.GetGroupOfPerformanceEnum());
					mEmploymentDBT.SetOidScaleRule(obj.GetOidScaleRule());
					mEmploymentDBT.SetPaymentGroup(obj.GetPaymentGroup());
					mEmploymentDBT.SetPartCostCenters(obj.GetPartCostCenters());
					mEmploymentDBT.SetPartCostUnits(obj.GetPartCostUnits());
					
					// The assignment IDs are copied as IDs only, and the plant place ID is not
					// among them. FillData, called next by ReferenceExecuted, resolves them into
					// keys and descriptions.
					mEmploymentDBT.SetOidPlant(obj.GetOidPlant());
					mEmploymentDBT.SetOidEmployeeCircle(obj.GetOidEmployeeCircle());
					mEmploymentDBT.SetOidEmployeeGroup(obj.GetOidEmployeeGroup());
					mEmploymentDBT.SetOidEmployeeFunction(obj.GetOidEmployeeFunction());
					mEmploymentDBT.SetOidCostCenter(obj.GetOidCostCenter());
					mEmploymentDBT.SetOidCostUnit(obj.GetOidCostUnit());
					mEmploymentDBT.SetOidDepartment(obj.GetOidDepartment());		
					mEmploymentDBT.SetOidOrgUnit(obj.GetOidOrgUnit());
					mEmploymentDBT.SetOidPersonInCharge1(obj.GetOidPersonInCharge1());
					mEmploymentDBT.SetOidPersonInCharge2(obj.GetOidPersonInCharge2());
					
					// mChanged is set here, and again by ReferenceExecuted after the refill.
					mBo.SetEmployment(mEmploymentDBT);
					this.mChanged = true;
				}
			}
			catch (VException e)
			{
				// The message is shown here, so the caller's own catch does not see this failure
				// and its FillData still runs.
				mDocumentController.ShowException(e);
				return ;
			}
		}
		#endregion
	}
}
