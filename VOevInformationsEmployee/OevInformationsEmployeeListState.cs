/*
 * Runs the grid list view for OevInformationsEmployeeWrapper records on top of VPListState. Rows
 * are loaded through a filter built from the frame's fields, or by object ID for the history
 * views. FillData writes the selected record into the grid row at mPos, and RetrieveData reads the
 * edited cells back into that record before saving. The controller flags IsFromEntry and
 * IsEmployeeCopy switch the state into a workflow mode, where creating, deleting, reloading and
 * changing the company are blocked. In that mode, Save and AskNextDialog move on to the next
 * workflow queue's form or end the workflow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OevWrapper;
using PersonnelGui;
using VarCom10;
using BaseWrapper;
using System.Windows.Forms;
using PersonnelWrapper;
using PersonnelBosEEWrapper;
using PersonnelConsts;
using System.Collections;
using PersonnelStringLists;
using PForms;
using XLSExporter;

namespace VOevInformationsEmployee
{
    /// <summary>
    /// Verwaltet die Listen-Ansicht einer Instanz von VPOevInformationsEmployeeBo
    /// </summary>
    public class OevInformationsEmployeeListState : VPListState<OevInformationsEmployeeWrapper>, IPWfState
    {
        #region Instance Variabeln
        /// <summary>
        /// The shared controller supplies the enum string lists, the current company, the workflow
        /// and the entry and copy flags that most methods branch on.
        /// </summary>
        public OevInformationsEmployeeController mController;

        /// <summary>
        /// Die Media View Klasse 
        /// </summary>
        private TVOevInformationsEmployeeListFrame mFrame;
				
        /// <summary>
        /// Datenquelle dieses Zustandes
        /// </summary>
        private DataSource<OevInformationsEmployeeWrapper, EmptyData> mDataSource;

        /// <summary>
        /// Enthaelt alle String fuer die redZahl Enumeration in der Grid-Zelle
        /// </summary>
        private TTntStringList mStringList;

        /// <summary>
        /// String List for methode of relevance
        /// </summary>
        private TTntStringList mRelevantStringList;

        /// <summary>
        /// Maps the list display combo box entries to ListDisplayOfEmployeeEnum values in both
        /// directions: enum to index when selecting, and index to enum when building the filter.
        /// </summary>
        private ListDisplayOfEmployeeEnumStringList mListDisplayStringListForFilter;

	    /// <summary>
	    /// Created in the constructor and released in Dispose, together with mInfEmployeeWrapper.
	    /// </summary>
	    private readonly VDate mVDate;
        private readonly OevInformationsEmployeeWrapper mInfEmployeeWrapper;
        private bool mFutherData;
        /// <summary>
        /// Current node in a linked list of workflow records. Save advances it one node at a time
        /// while in entry mode, and a null node or its last node ends that stepping.
        /// </summary>
        private LinkedListNode<OevInformationsEmployeeWrapper> mWorkflowBo;

		#endregion

		/// <summary>
		/// Fills the list display filter combo box from the string list and preselects
		/// LDoE_PRESENT. ClearFilterFields restores the same default.
		/// </summary>
		public OevInformationsEmployeeListState(TVOevInformationsEmployeeListFrame frame, OevInformationsEmployeeController controller, OevInformationsEmployeeListState previous) : base(controller, frame.Grid, previous)
		{
			mFrame = frame;
			mController = controller;
			mDataSource = new DataSource<OevInformationsEmployeeWrapper, EmptyData>(previous);
			mListDisplayStringListForFilter = new ListDisplayOfEmployeeEnumStringList();
			mVDate = new VDate();
			mInfEmployeeWrapper = new OevInformationsEmployeeWrapper();
			mFrame.ListDisplayForFilterVComboBox.Items.AddRange(mListDisplayStringListForFilter.Strings.ToArray());
			mFrame.ListDisplayForFilterVComboBox.SelectedIndex = mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.LDoE_PRESENT);
		}

		/// <summary>
		/// dtor
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// With disposing true, the owned objects are released in a fixed order. Each nested
			// finally makes the later releases and base.Dispose run even when an earlier release
			// throws.
			if(disposing)
			{
                try
                {
                    if (mFrame != null)
                    {
                        // Unregisters this state from the frame and the grid, undoing Initialize,
                        // so neither keeps calling back into a disposed state.
                        mFrame.SetState(null);
                    }
                    if (mGrid != null)
                    {
                        mGrid.SetState(null);
                    }
                    if(mStringList != null)
                    {
                        mStringList.Dispose();
                    }
                    if (mRelevantStringList != null)
                    {
                        mRelevantStringList.Dispose();
                    }
                }
                finally
                {
                    try
                    {
                        // The base class is disposed after the string lists but before the wrapper
                        // and date objects created in the constructor.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            if (mInfEmployeeWrapper != null)
                            {
                                mInfEmployeeWrapper.Dispose();
                            }
                        }
                        finally
                        {
                            if (mVDate != null)
                            {
                                mVDate.Dispose();
                            }
                        }
                    }
                }
            }
            else
            {
                // A finalizer call only forwards to the base and touches no other managed object.
                base.Dispose(false);
            }
		}
		
		/// <summary>
		/// Initialisiert alle Spalten des Grids
		/// </summary>
        public override void Initialize()
		{
            // Registers the state with the frame and the grid before base.Initialize, so any
            // callbacks raised during base initialization already reach this state.
            mFrame.SetState(this);
            mGrid.SetState(this);

            base.Initialize();
		}

        public override void FillData()
        {
            // Writes the selected record into the grid row at mPos. It runs under a Guard on the
            // document controller and returns early without a valid selection.
            OevInformationsEmployeeWrapper lOevInformationsEmployeeBo = null;
            OevInformationsEmployeeTPWrapper lOevInformationsEmployee = null;
            VDate lVDateTo = null;
            EmployeeShort lEmployee = null;

            this.mGrid.EditorMode = false;

            if (!IsValid())
            {
                return;
            }

            using (Guard guard = new Guard(this.mDocumentController))
            {
                lOevInformationsEmployeeBo = this.GetSelected();

                // The TP wrapper is built over the record's history part and disposed at the end
                // of the block. Its values fill the enum and number columns.
                using (lOevInformationsEmployee = new OevInformationsEmployeeTPWrapper(lOevInformationsEmployeeBo.GetHistory()))
                {

                    // The top panel shows "personnel number - name", for example "1234 - Miller".
                    mFrame.PTopPanel1.SetDescription(lOevInformationsEmployee.GetPersNr() + " - " + lOevInformationsEmployee.GetName());
                    mFrame.PTopPanel1.SetKey(lOevInformationsEmployeeBo.GetObjectID());

                    mGrid.SetCellValue((int)GRID_COLUMN.REVALIDFROM, mPos, lOevInformationsEmployeeBo.GetEffectiveFrom());
                    // The effective-until date comes back through a ref parameter instead of a
                    // return value, so it is read into lVDateTo first.
                    lOevInformationsEmployeeBo.GetEffectiveUntil(ref lVDateTo);
                    mGrid.SetCellValue((int)GRID_COLUMN.REVALIDTO, mPos, lVDateTo);
                    mGrid.SetCellValue((int)GRID_COLUMN.LDGVALIDFROM, mPos, lOevInformationsEmployeeBo.GetValidFrom());
                    mGrid.SetCellValue((int)GRID_COLUMN.LDGVALIDTO, mPos, lOevInformationsEmployeeBo.GetValidUntil());

                    // For an employee copy, or a workflow not at its entry step, the record's root
                    // is replaced by the workflow employment's root. The employee columns below
                    // then describe that employee.
                    if (mController.IsEmployeeCopy || (mController.Workflow != null && !mController.Workflow.IsEntry()))
                        lOevInformationsEmployeeBo.SetRoot(mController.WfEmployment.GetRoot());

                    using (lEmployee = new EmployeeShort(lOevInformationsEmployeeBo.GetRoot()))
                    {

                        // Personnel number and name are shown only for stored records, or in entry
                        // mode. A new record outside entry mode leaves these cells untouched.
                        if (!lOevInformationsEmployeeBo.IsNew() || mController.IsFromEntry)
                        {
                            mGrid.SetCellValue((int)GRID_COLUMN.PNR, mPos, lEmployee.GetPersonnelNumber());
                            mGrid.SetCellValue((int)GRID_COLUMN.SURNAME, mPos, lEmployee.GetSurname() + ", " + lEmployee.GetFirstname());
                        }

                        // Enum fields are shown as text through the controller's string lists.
                        // RetrieveData turns the text back with GetEnum, so both directions must
                        // use the same list.
                        mGrid.SetCellValue((int)GRID_COLUMN.EF6, mPos, mController.GetPS_EF6_ENUMStringList().GetString(lOevInformationsEmployee.GetEF6()));
                        mGrid.SetCellValue((int)GRID_COLUMN.EF10, mPos, mController.GetPS_EF10_ENUMStringList().GetString(lOevInformationsEmployee.GetEF10()));
                        mGrid.SetCellValue((int)GRID_COLUMN.EF11, mPos, mController.GetPS_EF11_ENUMStringList().GetString(lOevInformationsEmployee.GetEF11()));
                        mGrid.SetCellValue((int)GRID_COLUMN.EF12, mPos, mController.GetPS_EF12_ENUMStringList().GetString(lOevInformationsEmployee.GetEF12()));
                        // EF13, EF17, EF42 and EF47 are written as raw values.
                        // GridGetCellFormatter gives them integer formatting, or two decimals for
                        // EF47.
                        mGrid.SetCellValue((int)GRID_COLUMN.EF13, mPos, lOevInformationsEmployee.GetEF13());
                        mGrid.SetCellValue((int)GRID_COLUMN.EF17, mPos, lOevInformationsEmployee.GetEF17());
                        mGrid.SetCellValue((int)GRID_COLUMN.EF18, mPos, mController.GetPS_EF18_ENUMStringList().GetString(lOevInformationsEmployee.GetEF18()));
                        mGrid.SetCellValue((int)GRID_COLUMN.EF42, mPos, lOevInformationsEmployee.GetEF42());
                        mGrid.SetCellValue((int)GRID_COLUMN.EF43, mPos, mController.GetPS_EF43_ENUMStringList().GetString(lOevInformationsEmployee.GetEF43()));
                        mGrid.SetCellValue((int)GRID_COLUMN.EF47, mPos, lOevInformationsEmployee.GetEF47());
                        mGrid.SetCellValue((int)GRID_COLUMN.DATEOFENTRY, mPos, lEmployee.GetDateOfEntry());
                        mGrid.SetCellValue((int)GRID_COLUMN.DATEOFWITHDRAWAL, mPos, lEmployee.GetDateOfWithDrawal());
                    }
                }
            }
        }
        

		/// <summary>
		/// Erzeugt unt schreibt den modifizierten Bo in den Datensatz
		/// </summary>
		public override void RetrieveData()
        {
            // Copies the edited grid row at mPos back into the selected record. It does nothing
            // unless the row is valid and mChanged is set.
            OevInformationsEmployeeTPWrapper lOevInformationsEmployee = null;
            OevInformationsEmployeeWrapper lOevInformationsEmployeeBo = null;
            EmployeeShort lEmployee = null;
                        
            // Closes any open in-place editor and leaves editor mode first, so the values read
            // below are the ones committed to the cells.
            mGrid.HideInplaceEdit();
            mGrid.EditorMode = false;

            if (!IsValid() || !mChanged )
                return;

            lOevInformationsEmployeeBo = this.GetSelected();

            using (lOevInformationsEmployee = new OevInformationsEmployeeTPWrapper(lOevInformationsEmployeeBo.GetHistory()))
            {
                using (lEmployee = new EmployeeShort(lOevInformationsEmployeeBo.GetRoot()))
                {

                    // The controller receives its own copy of the valid-from date before the
                    // record is updated.
                    mController.SetmVDate(new VDate(mGrid.GetCellValueAsVDate((int)GRID_COLUMN.LDGVALIDFROM, mPos)));

                    lOevInformationsEmployeeBo.SetValidFrom(mGrid.GetCellValueAsVDate((int)GRID_COLUMN.LDGVALIDFROM, mPos));
                    lOevInformationsEmployeeBo.SetValidUntil(mGrid.GetCellValueAsVDate((int)GRID_COLUMN.LDGVALIDTO, mPos));
                    lOevInformationsEmployeeBo.SetEffectiveFrom(mGrid.GetCellValueAsVDate((int)GRID_COLUMN.REVALIDFROM, mPos));
                    lOevInformationsEmployeeBo.SetEffectiveUntil(mGrid.GetCellValueAsVDate((int)GRID_COLUMN.REVALIDTO, mPos));
                    lOevInformationsEmployee.SetEF6(mController.GetPS_EF6_ENUMStringList().GetEnum(mGrid.GetCellValueAsString((int)GRID_COLUMN.EF6, mPos)));
                    lOevInformationsEmployee.SetEF10(mController.GetPS_EF10_ENUMStringList().GetEnum(mGrid.GetCellValueAsString((int)GRID_COLUMN.EF10, mPos)));
                    lOevInformationsEmployee.SetEF11(mController.GetPS_EF11_ENUMStringList().GetEnum(mGrid.GetCellValueAsString((int)GRID_COLUMN.EF11, mPos)));
                    lOevInformationsEmployee.SetEF12(mController.GetPS_EF12_ENUMStringList().GetEnum(mGrid.GetCellValueAsString((int)GRID_COLUMN.EF12, mPos)));
                    lOevInformationsEmployee.SetEF13(mGrid.GetCellValueAsInt((int)GRID_COLUMN.EF13, mPos));
                    lOevInformationsEmployee.SetEF17(mGrid.GetCellValueAsInt((int)GRID_COLUMN.EF17, mPos));
                    lOevInformationsEmployee.SetEF18(mController.GetPS_EF18_ENUMStringList().GetEnum(mGrid.GetCellValueAsString((int)GRID_COLUMN.EF18, mPos)));
                    // EF20 has no grid column and is always set to a single space.
                    lOevInformationsEmployee.SetEF20(" ");
                    lOevInformationsEmployee.SetEF42(mGrid.GetCellValueAsInt((int)GRID_COLUMN.EF42, mPos));                    
                    lOevInformationsEmployee.SetEF43(mController.GetPS_EF43_ENUMStringList().GetEnum(mGrid.GetCellValueAsString(((int)GRID_COLUMN.EF43), mPos)));
                    lOevInformationsEmployee.SetEF47(mGrid.GetCellValueAsFixed((int)GRID_COLUMN.EF47, mPos));

                    lOevInformationsEmployee.SetPersNr(mGrid.GetCellValueAsString((int)GRID_COLUMN.PNR, mPos));

                    // The company always comes from the controller's current company, not from the
                    // grid.
                    lOevInformationsEmployee.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
                    mController.SetOid(lOevInformationsEmployeeBo.GetObjectID());
                    // The filled history wrapper and the employee are attached to the record last.
                    // This makes the record carry the grid values that base.Save stores.
                    lOevInformationsEmployeeBo.SetHistory(lOevInformationsEmployee);
                    lOevInformationsEmployeeBo.SetRoot(lEmployee);
                }
            }
        }
		
		/// <summary>
		/// Speichert die Datenzeile
		/// </summary>
        public override void Save()
        {
            OevInformationsEmployeeWrapper lOevInformationsEmployeeBo = null;

            // For an employee copy, a record created by copying has its object structure cleared
            // before saving. Otherwise the record before mPos is selected and filled from the
            // grid, so the grid values land in that record instead.
            if (mController.IsEmployeeCopy)
            {
                lOevInformationsEmployeeBo = this.GetSelected();

                if (lOevInformationsEmployeeBo.GetCreateByCopy())
                    lOevInformationsEmployeeBo.ClearObjectStruct();
                else
                {
                    this.SetSelectedBo(this.mBos[this.mPos - 1]);
                    RetrieveData();
                }
            }

            base.Save();

            // In entry mode, a successful save either steps to the next workflow record or, when
            // none is left, hands over to AskNextDialog.
            if(this.mController.IsFromEntry)
            {
                if (mWorkflowBo != null && this.mWorkflowBo.Next != null)
                {
                    mWorkflowBo = mWorkflowBo.Next;

                    // The last list entry is dropped before the next record is appended, unless
                    // the record just left was created by copy. Either way the next record becomes
                    // the selected last row.
                    if(!mWorkflowBo.Previous.Value.GetCreateByCopy()) 
                        mBos.RemoveAt(mBos.Count - 1);

                    this.mBos.Add(mWorkflowBo.Value);

                    this.FillAndSelectLast();
                    this.EnableSave();
                }
                else
                    this.AskNextDialog(false);
            }
        }

        /// <summary>
        /// Cells are editable only on a valid row while the list is in CreateUpdate mode. The name,
        /// the second validity bound, the effective dates, and the entry and withdrawal dates stay
        /// read-only here.
        /// </summary>
        public override bool GridIsCellEditable(int column, int row)
        {
            if (IsValid(row) && this.mListType == StateType.CreateUpdate)
            {
                switch (column)
                {
                    case (int)GRID_COLUMN.LDGVALIDFROM:
                    case (int)GRID_COLUMN.PNR:
                    case (int)GRID_COLUMN.EF6:
                    case (int)GRID_COLUMN.EF10:
                    case (int)GRID_COLUMN.EF11:
                    case (int)GRID_COLUMN.EF12:
                    case (int)GRID_COLUMN.EF13:
                    case (int)GRID_COLUMN.EF17:
                    case (int)GRID_COLUMN.EF18:
                    case (int)GRID_COLUMN.EF42:
                    case (int)GRID_COLUMN.EF43:
                    case (int)GRID_COLUMN.EF47:
                        return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Adjust Data, after Sw_Company Changed
        /// </summary>
        /// <param name="index"></param>
        public override void CompanySelectionChanged(int index)
        {
            // Delete Old Rows
            ClearBos();
            // After the rows are cleared, the extended filter panel is switched to the newly
            // selected company, so the next query uses it.
            mFrame.TPEmployeeExtendedFilterPanel1.SetCompany(mController.GetCurrentCompany().ObjectID);

        }
        /// <summary>
        /// In entry mode the list is fixed to the workflow's records. Creating, deleting, reloading
        /// and choosing a company are refused, while saving is always allowed.
        /// </summary>
        public override bool IsCreateable()
        {
            return (mController.IsFromEntry) ? false : base.IsCreateable();
        }

        public override bool IsSaveable()
        {
            return (mController.IsFromEntry) ? true : base.IsSaveable();
        }

        public override bool IsDeleteable()
        {
            return (mController.IsFromEntry) ? false : base.IsDeleteable();
        }

        public override bool IsReloadable()
        {
            return (mController.IsFromEntry) ? false : base.IsReloadable();
        }

        public override bool IsCompanySelectable()
        {
            return (mController.IsFromEntry) ? false : true;
        }

        public override VarCom10.TVTranslator GetTranslator()
        {
            return this.mFrame.VTranslator1;
        }

        public override void Create()
        {
            // Makes sure the record list exists before base.Create, which works on mBos.
            if (this.mBos == null)
            {
                this.mBos = new List<OevInformationsEmployeeWrapper>();
            }

            base.Create();
            // Selects the grid row at mPos after the base has set it. In entry mode saving is
            // enabled at once.
            this.mGrid.SelectRow(this.mPos);
            if (this.mController.IsFromEntry)
            {
                this.EnableSave();
            }
        }

        /// <summary>
        /// Builds a single-element filter list from the frame's filter fields for the current
        /// company. Callers release the list with NetHelpers.delVec.
        /// </summary>
        public List<OevInformationsEmployeeFilter> GetFilter()
        {
            OevInformationsEmployeeFilter filter = null;
            List<OevInformationsEmployeeFilter> filters = null;

            filters = new List<OevInformationsEmployeeFilter>();
            filter = new OevInformationsEmployeeFilter();
            filter.SetOidPCompany(mController.GetCurrentCompany().ObjectID);

            // An empty personnel number field clears the number criterion instead of setting it.
            if (this.mFrame.PersNumberVNumberField.Text.Length > 0)
            {
                filter.SetPnr(this.mFrame.PersNumberVNumberField.GetInt());
            }
            else
            {
                filter.ClearPnr();
            }

            filter.SetSurnameEmployee(this.mFrame.SurnameVEdit.Text);
            filter.SetFixedDateOfWithDrawal(this.mFrame.FixedDateOfWithDrawalVDateField.GetVDate());
            filter.SetExtendedFilter(this.mFrame.TPEmployeeExtendedFilterPanel1.GetFilter());

            // When a personnel number is entered, the display combo box is switched to LDoE_ALL
            // before its index is read below, so the searched employee is listed whatever the
            // display setting was.
            if (this.mFrame.PersNumberVNumberField.Text.Length > 0)
            {
                this.mFrame.ListDisplayForFilterVComboBox.SelectedIndex = this.mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.LDoE_ALL);
            }

            filter.SetListDisplayOfEmployeeEnum(this.mListDisplayStringListForFilter.GetEnum(this.mFrame.ListDisplayForFilterVComboBox.SelectedIndex));

            filters.Add(filter);

            return filters;
        }

        /// <summary>
        /// Loads the active records that match the frame's filter into mBos, then frees the filter
        /// list.
        /// </summary>
        public override void GetActiveBos()
        {
            List<OevInformationsEmployeeFilter> filters = null;

            filters = GetFilter();

            this.mBos = OevInformationsEmployeeWrapper.GetActiveOevInformationsEmployees(filters);

            NetHelpers.delVec<OevInformationsEmployeeFilter>(ref filters);
        }

        public override void GetHistoryBos()
        {
            List<OevInformationsEmployeeFilter> filters = null;

            filters = GetFilter();

            // The history views query by the object ID of the record selected in the data source
            // and clear the top panel date. The filter list built above does not take part in this
            // query.
            this.mBos = OevInformationsEmployeeWrapper.GetActiveEffectiveOevInformationsEmployeesHistory(mDataSource.GetSelected().GetObjectID());
            mFrame.PTopPanel1.SetVDate(null);

            NetHelpers.delVec<OevInformationsEmployeeFilter>(ref filters);
        }

        public override void GetALLEffectiveBos()
        {
            this.mBos = OevInformationsEmployeeWrapper.GetAllOevInformationsEmployeesHistory(mDataSource.GetSelected().GetObjectID());
            mFrame.PTopPanel1.SetVDate(null);
        }

        /// <summary>
        /// Loads the records effective at the given time point and shows that date in the top
        /// panel. The passed VDate is disposed in the finally block whether the query succeeds or
        /// throws, so callers must not use it afterwards.
        /// </summary>
        public override void GetEffectiveBos(VDate destinationTimePoint)
        {
            try
            {
                this.mBos = OevInformationsEmployeeWrapper.GetEffectiveOevInformationsEmployeesHistory(mDataSource.GetSelected().GetObjectID(), destinationTimePoint);
                mFrame.PTopPanel1.SetVDate(destinationTimePoint);
            }
            finally
            {
                if (null != destinationTimePoint)
                {
                    destinationTimePoint.Dispose();
                }
            }
        }

        public override void UpdateActions()
        {
            // History and effective views depend on the controller's setting. Detail needs a valid
            // selection, and delete and new follow the entry-mode rules above.
            this.mFrame.HistoryAction.Enabled = mController.IsHEEnabled();
            this.mFrame.EffectiveAction.Enabled = mController.IsHEEnabled();
            this.mFrame.DetailAction.Enabled = this.IsValid();
            this.mFrame.DeleteAction.Enabled = this.IsDeleteable();
            this.mFrame.NewAction.Enabled = this.IsCreateable();
        }

        /// <summary>
        /// Columns with no case here get null, so this method sets no formatter for the name and
        /// enum columns.
        /// </summary>
        public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
            switch (col)
            {
                case ((int)GRID_COLUMN.PNR):
                case ((int)GRID_COLUMN.EF13):
                case ((int)GRID_COLUMN.EF17):
                case ((int)GRID_COLUMN.EF42):
                    return new VIntDetailCellFormatter();

                case ((int)GRID_COLUMN.LDGVALIDFROM):
                case ((int)GRID_COLUMN.LDGVALIDTO):
                case ((int)GRID_COLUMN.REVALIDFROM):
                case ((int)GRID_COLUMN.REVALIDTO):
                case ((int)GRID_COLUMN.DATEOFENTRY):
                case ((int)GRID_COLUMN.DATEOFWITHDRAWAL):
                    return new VDateCellFormatter();

                case ((int)GRID_COLUMN.EF47):
                    VFixedCellFormatter fcf = new VFixedCellFormatter();
                    // Two decimals match EF47 being read back with GetCellValueAsFixed in
                    // RetrieveData.
                    fcf.SetDecimalPlaces(2);
                    return fcf;
            }

            return null;
        }

        public override void GridDetailInvoked(int col, int row, ref string s, bool mustShow)
        {
            EmployeeShort employee = null;
            OevInformationsEmployeeWrapper lOEEBo = null;

            // Only the personnel number column reacts to a detail request. It opens the employee
            // search with the current cell text.
            lOEEBo = GetPos(row);

            switch (col)
            {
                case ((int)GRID_COLUMN.PNR):
                        this.SearchEmployee(false, s, "");

                        // On OK, the chosen employee's number is written into s, which the caller
                        // sees through ref. The number and name cells are updated, and the
                        // employee becomes the root of the record at that row.
                        if (mController.GetEmployeeSearchForm().DialogResult == DialogResult.OK)
                        {
                            employee = mController.GetEmployeeSearchForm().GetSelected().GetRoot();
                            s = employee.GetPersonnelNumber().ToString();
                            mGrid.SetCellValue((int)GRID_COLUMN.PNR, row, s);
                            mGrid.SetCellValue((int)GRID_COLUMN.SURNAME, row, employee.GetSurname() + ", " + employee.GetFirstname());
                            lOEEBo.SetRoot(employee);
                        }
                    break;

                default:
                    break;
            }
        }
        public override void TranslationStarted()
        { }

        /// <summary>
        /// Outside entry mode, the controller is asked for a warning about the valid-from date
        /// entered in the current row.
        /// </summary>
        public override void CheckValues()
        {
            if (!mController.IsFromEntry)
                mController.GetVTWarning(mGrid.GetCellValueAsVDate((int)GRID_COLUMN.LDGVALIDFROM, mPos));
        }

        /// <summary>
        /// In entry mode a failed save starts a fresh row right away, after the base handling.
        /// </summary>
        public override void NotSaved()
        {
            base.NotSaved();

            if (mController.IsFromEntry)
                Create();
        }

        /// <summary>
        /// Marks the first unfinished workflow queue as done, then searches the following queues
        /// for one the user accepts. Example with three undone queues: queue 0 is marked done and
        /// index becomes 1. If queue 1 is licensed and answered Yes, index becomes 2 and is stepped
        /// back to 1, and queue 1's form opens.
        /// </summary>
        public virtual void AskNextDialog(bool fromFormCloseQuery)
        {
            int index = 0;
            List<WorkflowQueue> workflowqueues = null;
            PWorkflow pWorkflow = this.mController.Workflow;

            // Get Workflowqueues from Workflow
            workflowqueues = pWorkflow.GetWorkflowQueues();
            // Try to get Index of First Not Done Queue
            for (int i = 0; i < workflowqueues.Count; i++)
            {
                // Only the first not-done queue is marked here. The search for the next queue
                // starts at the queue after it.
                if (!workflowqueues[i].Done)
                {
                    workflowqueues[i].Done = true;
                    index = i + 1;
                    break;
                }
            }

            // When Index == 0 and Count > 0 and first Queue is Done --> We made a loop and ther is nothing to do. --> Workflow End
            if ((index == 0 && workflowqueues.Count > 0 && workflowqueues[index].Done)
                || (index == workflowqueues.Count))
            {
                // Workflow End
                this.WorkflowEnd(pWorkflow, false);

                // Exit this Function
                return;
            }

            // Messagedialog
            DialogResult ret = DialogResult.None;

            // Queues that are unlicensed or declined are marked done, so a later call skips them.
            // The loop stops at the first Yes or after the last queue.
            do
            {
                // Quick and dirty way to ask all Queues if they are licensed
                ret = DialogResult.No;

                if (workflowqueues[index].CheckLicense())
                    ret = TVMessageDialog.MessageDlg(workflowqueues[index].GetQuestion(), MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0);

                if (ret != DialogResult.Yes)
                    workflowqueues[index].Done = true;

                index++;
            }
            while (ret != DialogResult.Yes && index < workflowqueues.Count);

            if (ret == DialogResult.Yes)
            {
                // One before Current, because we shoul stay in the workfløow:
                index--;
                // Bei Workflow End wieder das TagetDocument vom PreviousController anzeigen
                this.mController.IsWorkflowEnd = true;

                // The accepted queue's form is opened as a main module without its own window. The
                // workflow, with the updated queue states and this controller as previous
                // controller, is then sent to it as a user message.
                TVObjectDetails od = new TVObjectDetails();
                od.ModuleType = EnumModuleType.EMT_Main;
                od.FormClassName = workflowqueues[index].GetFormClassName();
                od.PackageName = workflowqueues[index].GetPackageName();
                od.DoNotShowInWindow = true;
                od.ShowObjectDetails();

                // Retrieving Workflow Instance
                pWorkflow.SetWorkflowQueues(workflowqueues);
                pWorkflow.PreviousController = this.mController;

                // Send object over od.
                od.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, pWorkflow);
            }
            else
            {
                // No Licence for Any Queue --> Workflow End
                WorkflowEnd(pWorkflow, fromFormCloseQuery);
            }
        }

        /// <summary>
        /// Shows the workflow's end text, leaves entry mode and flags the workflow end. The
        /// document is closed only when not called from a form close query.
        /// </summary>
        public virtual void WorkflowEnd(PWorkflow pWorkflow, bool fromFormCloseQuery)
        {
            TVMessageDialog.MessageDlg(pWorkflow.GetEndString(), MessageBoxIcon.Question, MessageBoxButtons.OK, 0);
            this.mController.IsFromEntry = false;
            this.mController.IsWorkflowEnd = true;

            if (!fromFormCloseQuery)
                this.mController.GetVDocument().Close();
        }

        public void GridDrawCell(DataGridViewCellPaintingEventArgs e)
        {
            // Grid cell indices are converted to data row and column indices before the switch.
            int row = mGrid.CellToDataRowIndex(e.RowIndex);
            int col = mGrid.CellToDataColumnIndex(e.ColumnIndex);

            switch (col)
            {
                case ((int)GRID_COLUMN.PNR):
                    // Only the personnel number cell is marked through PHelper.MarkWithDrawalEE,
                    // and only when rows are loaded and the row index is valid. The temporary
                    // EmployeeShort is disposed right after.
                    if (this.mBos != null && this.mBos.Count > 0 && this.mGrid.IsRowIndexValid(row))
                    {
                        using (EmployeeShort lEmployee = new EmployeeShort(this.GetPos(row).GetRoot()))
                            PHelper.MarkWithDrawalEE(e, lEmployee, this.mGrid);
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets every filter field, including the extended panel, and sets the display back to
        /// LDoE_PRESENT as the constructor does.
        /// </summary>
        public void ClearFilterFields()
        {
            this.mFrame.PersNumberVNumberField.Text = "";
            this.mFrame.SurnameVEdit.Text = "";
            this.mFrame.FixedDateOfWithDrawalVDateField.Text = "";
            this.mFrame.ListDisplayForFilterVComboBox.SelectedIndex = this.mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.LDoE_PRESENT); 

            this.mFrame.TPEmployeeExtendedFilterPanel1.ClearFilterFields();
        }

        public void ManageMoreFilterView()
        {
            // Checking the box enlarges the filter page from 109 to 230 pixels. Unchecking also
            // clears the extended filter, so hidden criteria no longer reach GetFilter.
            if (this.mFrame.MoreFilterVCheckBox.Checked)
            {
                this.mFrame.PageControl1.Height = 230;
            }
            else
            {
                this.mFrame.TPEmployeeExtendedFilterPanel1.ClearFilterFields();
                this.mFrame.PageControl1.Height = 109;
            }
        }

        public override List<OevInformationsEmployeeWrapper> GetEmployeeCopyData(string oidRefEmp, DateTime validfrom)
        {
            string month;
            string day;
            string objectID;

            // Builds an object ID of the form "A", year, "-", two-digit month, "-", two-digit day,
            // then oidRefEmp. For example, month 3 becomes "03" while 11 stays "11", and day 5
            // becomes "05".
            month = "" + validfrom.Month;
            if (month.Length == 1)
            {
                month = "0" + month;
            }

            day = "" + validfrom.Day;
            if (day.Length == 1)
            {
                day = "0" + day;
            }

            objectID = "A" + validfrom.Year + "-" + month + "-" + day + oidRefEmp;
            
            return OevInformationsEmployeeWrapper.GetAllOevInformationsEmployeesHistory(objectID);
        }

		/// <summary> Laedt den Mitarbeiter mit der angegebenen Personalnummer.
		/// </summary>
		/// <param name="pnr">Nummer des zu ladden Mitabeiters</param>
        private void LoadPnr(int pnr)
        {
            // Setting the number field before GetFilter makes the filter search for that number
            // with the display forced to LDoE_ALL. The matching active records are then shown and
            // the document is brought to the front.
            List<OevInformationsEmployeeFilter> filters = null;

            this.mFrame.PersNumberVNumberField.SetInt(pnr);

            filters = GetFilter();

            this.mBos = OevInformationsEmployeeWrapper.GetActiveOevInformationsEmployees(filters);

            NetHelpers.delVec<OevInformationsEmployeeFilter>(ref filters);

            this.FillAndSelect();
        
            this.mController.GetVDocument().BringToFront();
        }
    }
}
