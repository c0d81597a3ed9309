/*
 * Shows and edits employee wage-factor records for the current company in a grid, one record per
 * row, with the selected record spread over data columns 0 to 14. Records are loaded from a filter
 * built from the frame's search fields. That happens either through a callback with a hit limit or
 * directly for one personnel number. FillData copies the selected record into row mPos, and
 * RetrieveData writes edited cells back into the record's root and history parts, so the column
 * numbers in FillData, RetrieveData, CheckValues, GridGetCellFormatter and GridIsCellEditable must
 * stay in step. The controller flags IsEmployeeCopy, IsFromEntry and IsWorkflowEnd switch between
 * list editing and workflow creation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using ForwardSoftware.Windows.Forms.SharedImageLists.SharedImageListVarcom;
using PersonnelBosEEWrapper;
using PersonnelConsts;
using PersonnelGui;
using PersonnelStringLists;
using PersonnelWrapper;
using PForms;
using VarCom10;
using Control = System.Windows.Forms.Control;

namespace VEEWageFactorDBT
{
	/// <summary>
	/// mBos, mPos, mGrid, mChanged and mDocumentController are not declared here and are used as
	/// inherited members.
	/// </summary>
	public class EEWageFactorDBTCBListState : VPWfCBListState<EEWageFactor, EEWageFactorCallback, EmptyData>
	{
		internal EEWageFactorDBTController mController;
		TVEEWageFactorDBTCBListFrame mFrame;
		DataSource<EEWageFactor, EmptyData> mDataSource = null;
		readonly BaseWrapper.VDate mEEJournalizedUntil = null;
		/// <summary>
		/// Read by index: Strings[3] is the missing-input message thrown by CheckValues and
		/// Strings[4] is the fixed-payment question.
		/// </summary>
		TTntStringList mStringList;
		/// <summary>
		/// Object id of the wage factor found by FillData, or empty when the record has none;
		/// RetrieveData stores it only on new records.
		/// </summary>
		string mOidWageFactor;
		TagEnum mTag;
		List<EEWageFactor> mEEWageFactors = null;
		/// <summary>
		/// Cleared by each GetCallback; while it is non-null PopFront throws, and Finished shows
		/// and disposes it.
		/// </summary>
		BaseWrapper.VException mException;
		PersonnelStringLists.ListDisplayOfEmployeeEnumStringList mListDisplayStringListForFilter = null;
		/// <summary>
		/// Together with mOldWfDescription, holds the wage factor code and description as FillData
		/// last showed them, or empty strings when the record has no wage factor.
		/// </summary>
		string mOldWagefactor;
		string mOldWfDescription;

		public EEWageFactorDBTCBListState(TVEEWageFactorDBTCBListFrame frame, EEWageFactorDBTController controller, VState previous) : base(controller, frame.Grid, frame.CallbackListener1, previous)
		{
			mFrame = frame;
			mController = controller;
			mEEJournalizedUntil = new VDate();
			mStringList = new TTntStringList("", "", "", "Bitte Personalnummer und Lohnfaktor eingeben.", "Soll jetzt eine feste Zahlung zu diesem Lohnfaktor erfasst werden?");
			mListDisplayStringListForFilter = new ListDisplayOfEmployeeEnumStringList();
			mFrame.ListDisplayForFilterVComboBox.Items.AddRange(mListDisplayStringListForFilter.Strings.ToArray());
			// The filter combo starts on the empty display entry, the same entry ClearFilterFields
			// restores.
			mFrame.ListDisplayForFilterVComboBox.SelectedIndex = mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.LiDisplayOfEmployee_empty);
		}

		/// <summary>
		/// Reverses Initialize by unregistering the state from frame and grid, then disposes the
		/// owned exception, string list, record list and filter display list.
		/// </summary>
		void DisposeMembers()
		{
			this.mFrame.SetState(null);
			mGrid.SetState(null);
			mException.SafeCastAndDispose();
			mStringList.SafeCastAndDispose();
			NetHelpers.delVec(ref mEEWageFactors);
			mListDisplayStringListForFilter.SafeCastAndDispose();
		}

		public override void Initialize()
		{
			// Frame and grid get the state before base initialization runs.
			mFrame.SetState(this);
			mGrid.SetState(this);
			base.Initialize();
		}

		/// <summary>
		/// Fills row mPos from the selected record inside a Guard on the document controller;
		/// nothing happens without a valid selection.
		/// </summary>
		public override void FillData()
		{
			if (!IsValid())
				return;
			using (new Guard(this.mDocumentController))
			{
				EEWageFactor eewfst = GetSelected();
				using (EEWageFactorRoot eewfrt = new EEWageFactorRoot(eewfst.GetRoot()))
				using (EEWageFactorTP eewftp = new EEWageFactorTP(eewfst.GetHistory()))
				{
					// In employee-copy mode the record is first moved to the workflow employment's
					// employee and valid-from, so the row shows the copy target and not the source
					// employee.
					if (mController.IsEmployeeCopy)
					{
						eewfrt.SetEmployeeShort(this.mController.WfEmployment.GetRoot());
						eewfst.SetRoot(eewfrt);
						eewfst.SetInternalValidFrom(this.mController.WfEmployment.GetValidFrom());
					}
					using (EmployeeShort es = new EmployeeShort(eewfrt.GetEmployeeShort()))
					{
						// Personnel number 0 leaves columns 0 and 1 as they were.
						if (es.GetPersonnelNumber() != 0)
						{
							mGrid.SetCellValue(0, mPos, es.GetPersonnelNumber());
							mGrid.SetCellValue(1, mPos, es.GetSurname() + ", " + es.GetFirstname());
						}
						if (eewfrt.GetOidWageFactor().Length > 0)
						{
							// The wage factor is looked up by object id at the record's
							// effective-from and valid-from; the first VException stops the
							// remaining wage-factor cells and its message goes into the
							// description column.
							try
							{
								this.mOidWageFactor = eewfrt.GetOidWageFactor();
								eewfst.SetWageFactor(WageFactor.GetObjectFromObjectId(this.mOidWageFactor, eewfst.GetEffectiveFrom(), eewfst.GetValidFrom()));
								mGrid.SetCellValue(2, mPos, this.GetSelected().GetWageFactor().GetWageFactorRoot().GetWageFactor());
								this.mOldWagefactor = this.GetSelected().GetWageFactor().GetWageFactorRoot().GetWageFactor();
								mGrid.SetCellValue(3, mPos, this.GetSelected().GetWageFactor().GetWageFactorTP().GetLongDescription());
								this.mOldWfDescription = this.GetSelected().GetWageFactor().GetWageFactorTP().GetLongDescription();
								// For new records the print flag comes from the wage factor's
								// defaults; existing records take it from their own history
								// further down.
								if (eewfst.IsNew())
								{
									mGrid.SetCellValue(4, mPos, eewfst.GetWageFactor().GetWageFactorTP().GetPrintOnStatementOfEarnings());
								}
								// Column 10 shows the wage factor's tag as text, by mapping the
								// tag to an index in the controller's tag string list.
								mGrid.SetCellValue(10, mPos, mController.GetTagEnumStringList().Strings[mController.GetTagEnumStringList().GetIndex(eewfst.GetWageFactor().GetWageFactorTP().GetTag())]);
							}
							catch (BaseWrapper.VException exception)
							{
								mGrid.SetCellValue(3, mPos, exception.What());
							}
						}
						else
						{
							mOldWfDescription = "";
							mOldWagefactor = "";
							mOidWageFactor = "";
						}
						mGrid.SetCellValue(5, mPos, eewfst.GetEffectiveFrom());
						VDate d = null;
						// The effective-until date is handed back through the ref argument.
						eewfst.GetEffectiveUntil(ref d);
						mGrid.SetCellValue(6, mPos, d);
						if (!eewfst.IsNew())
						{
							mGrid.SetCellValue(4, mPos, eewftp.GetPrintOnStatementOfEarnings());
						}
						// Coming from entry without employee copy, column 7 shows the workflow
						// employment's valid-from instead of the record's internal valid-from.
						if (mController.IsFromEntry && !mController.IsEmployeeCopy)
						{
							mGrid.SetCellValue(7, mPos, mController.WfEmployment.GetValidFrom());
						}
						else
						{
							mGrid.SetCellValue(7, mPos, eewfst.GetInternalValidFrom());
						}
						mGrid.SetCellValue(8, mPos, eewfst.GetValidUntil());
						mGrid.SetCellValue(9, this.mPos, eewftp.GetDues());
						mGrid.SetCellValue(11, this.mPos, es.GetDateOfEntry());
						mGrid.SetCellValue(12, this.mPos, es.GetDateOfWithDrawal());
						mGrid.SetCellValue(13, this.mPos, eewftp.GetNoAutomaticIncrease());
						// Column 14 shows the salary group only for DBT records, otherwise 0.
						if (eewftp.IsDBT())
						{
							mGrid.SetCellValue(14, this.mPos, eewftp.GetSalaryGroup());
						}
						else
						{
							mGrid.SetCellValue(14, this.mPos, 0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Closes the in-place editor before reading cells, then writes row mPos back into the
		/// selected record only when there is a valid selection and mChanged is set.
		/// </summary>
		public override void RetrieveData()
		{
			mGrid.HideInplaceEdit();
            if (!IsValid() || !this.mChanged)
                return;
			EEWageFactor eewfst = GetSelected();
			using (EEWageFactorRoot eewfr = new EEWageFactorRoot(eewfst.GetRoot()))
			using (EEWageFactorTP eewftp = new EEWageFactorTP(eewfst.GetHistory()))
			using (EmployeeShort es = new EmployeeShort(eewfr.GetEmployeeShort()))
			{
				es.SetOidPCompany(this.mController.GetCurrentCompany().ObjectID);
				eewfst.SetValidFrom(mGrid.GetCellValueAsVDate(7, this.mPos));
				// Valid-until from column 8 is taken over only in employee-copy mode.
				if (mController.IsEmployeeCopy)
				{
					eewfst.SetValidUntil(mGrid.GetCellValueAsVDate(8, this.mPos)); 
				}
				this.mController.SetmVDate(new VDate(mGrid.GetCellValueAsVDate(7, this.mPos)));
				this.mController.SetOid(eewfr.GetObjectID());
				// The wage factor link is written only for new records: a non-empty column 2
				// stores mOidWageFactor, an empty one stores an empty id; existing records keep
				// theirs.
				if (eewfst.IsNew())
				{
					if (mGrid.GetCellValueAsVString(2, this.mPos).size() > 0)
						eewfr.SetOidWageFactor(this.mOidWageFactor);
					else
						eewfr.SetOidWageFactor("");
				}
				eewftp.SetDues(mGrid.GetCellValueAsFixed(9, this.mPos));
				eewftp.SetPrintOnStatementOfEarnings(mGrid.GetCellValueAsBool(4, this.mPos));
				eewftp.SetNoAutomaticIncrease(mGrid.GetCellValueAsBool(13, this.mPos));
				// Non-DBT records have their DBT marking cleared instead of storing column 14.
				if (eewftp.IsDBT())
				{
					eewftp.SetSalaryGroup(mGrid.GetCellValueAsInt(14, this.mPos));
				}
				else
				{
					eewftp.ClearIsDBT();
				}
				// The employee goes into the root before the root goes into the record, so the
				// record gets the root that carries the updated company.
				eewfr.SetEmployeeShort(es);
				eewfst.SetHistory(eewftp);
				eewfst.SetRoot(eewfr);
				// This second SetOid uses the record's own object id, and that is the value the
				// controller holds afterwards.
				this.mController.SetOid(eewfst.GetObjectid());
			}
		}

		/// <summary>
		/// Builds a single-element filter list. The personnel number is only set when its field has
		/// text.
		/// </summary>
		public List<PersonnelBosEEWrapper.EEWageFactorFilter> GetFilter()
		{
			List<PersonnelBosEEWrapper.EEWageFactorFilter> filters = new List<EEWageFactorFilter>();
			PersonnelBosEEWrapper.EEWageFactorFilter filter = new EEWageFactorFilter();
			filter.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
			if (mFrame.PersNumberVNumberField.Text.Length > 0)
				filter.SetPnr(mFrame.PersNumberVNumberField.GetInt());
			filter.SetSurname(mFrame.SurnameVEdit.Text);
			filter.SetWageFactor(mFrame.WageFactorVEditPanel.Text);
			filter.SetFixedDateOfWithDrawal(mFrame.FixedDateOfWithDrawalVDateField.GetVDate());
			// A personnel number forces the display combo to the "all" entry before it is read.
			// Example: typing 1234 with the combo on the empty entry switches the visible combo to
			// "all" and filters with "all".
			if (mFrame.PersNumberVNumberField.Text.Length > 0)
			{
				mFrame.ListDisplayForFilterVComboBox.SelectedIndex = mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.LiDisplayOfEmployee_all);
				filter.SetListDisplayOfEmployeeEnum(mListDisplayStringListForFilter.GetEnum(mFrame.ListDisplayForFilterVComboBox.SelectedIndex));
			}
			else
			{
				filter.SetListDisplayOfEmployeeEnum(mListDisplayStringListForFilter.GetEnum(mFrame.ListDisplayForFilterVComboBox.SelectedIndex));
			}
			filter.SetExtendedFilter(mFrame.TPEmployeeExtendedFilterPanel1.GetFilter());
			filters.Add(filter);
			return filters;
		}

        public bool AskCreateEEFixedPayment()
        {
	        // True only when the user answers Yes.
	        DialogResult result = TVMessageDialog.MessageDlg(this.mStringList.Strings[4], MessageBoxIcon.Question, MessageBoxButtons.YesNo);
	        return System.Windows.Forms.DialogResult.Yes == result;
        }


        /// <summary>
        /// Builds new formatter objects on every call and returns them by column. Column 0 is a
        /// required integer, 2 is required and 3 optional, 4 and 13 are booleans, and 5, 6, 8, 11
        /// and 12 are optional dates while 7 is a required date. Column 9 is a fixed number, 14 an
        /// optional integer, and 10, 1 and any other column get null.
        /// </summary>
        public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			VDateCellFormatter cellDateFmtNotReq = new VDateCellFormatter();
			VFixedCellFormatter cellFFmtReq = new VFixedCellFormatter();
			VDetailCellFormatter cellFmtReq = new VDetailCellFormatter();
			VIntDetailCellFormatter ifmtReq = new VIntDetailCellFormatter();
			VBoolCellFormatter cellBoolFmtNotReq = new VBoolCellFormatter();
			try
			{
				switch (col)
				{
					case 0:
                        ifmtReq.SetInputRequired(true);
						return ifmtReq;
					case 2:
						cellFmtReq.SetInputRequired(true);
						return cellFmtReq;
					case 3:
						cellFmtReq.SetInputRequired(false);
						return cellFmtReq;
					case 13:
					case 4:
						return cellBoolFmtNotReq;
					case 5:
					case 6:
					case 8:
					case 11:
					case 12:
						cellDateFmtNotReq.SetInputRequired(false);
						return cellDateFmtNotReq;
					case 7:
						cellDateFmtNotReq.SetInputRequired(true);
						return cellDateFmtNotReq;
					case 9:
						// On an invalid row column 9 gets a plain fixed formatter without decimal
						// places or required flag.
						if (!IsValid(row))
							return cellFFmtReq;
						// Decimal places follow the row's wage factor; a wage factor with 2 places
						// formats column 9 with 2.
						int decimalPlaces = GetPos(row).GetWageFactor().GetWageFactorTP().GetNumberDecimalPlaces();
						cellFFmtReq.SetDecimalPlaces(decimalPlaces);
						cellFFmtReq.SetInputRequired(true);
						return cellFFmtReq;
					case 10:
						return null;
					case 14:
						ifmtReq.SetInputRequired(false);
						return ifmtReq;
				}
				return null;
			}
			catch (BaseWrapper.VException vex)
			{
				// A VException is shown and the cell falls back to a null formatter.
				mDocumentController.ShowException(vex);
			}
			return null;
		}


		/// <summary>
		/// After the base switch, loaded records and filter fields are cleared and the extended
		/// filter panel is pointed at the new company.
		/// </summary>
		public override void CompanySelectionChanged(int index)
		{
			base.CompanySelectionChanged(index);
			this.ClearBos();
			ClearFilterFields();
			mFrame.TPEmployeeExtendedFilterPanel1.SetCompany(mController.GetCurrentCompany().ObjectID);
			UpdateActions();
		}
		public override EEWageFactorCallback GetCallback()
		{
			mException.SafeCastAndDispose();
			mException = null;
			int iNoOfRecs;
			try
			{
				// The hit limit comes from system options, falling back to 1000 when reading it
				// throws a VException.
				iNoOfRecs = BaseWrapper.SystemOptions.GetSystemOptions().GetMaxHitsForCallback();
			}
			catch (BaseWrapper.VException)
			{
				iNoOfRecs = 1000;
			}
			Sortierung sortierung = null;
			EEWageFactorDBTController.GetSortierung(ref sortierung);
			// The sort order is disposed once the callback has been created.
			using (sortierung)
			{
				return PersonnelBosEEWrapper.EEWageFactor.GetActiveEEWageFactorsCB(GetFilter(), sortierung, iNoOfRecs);
			}
		}
		public override void SetGridFormat()
		{
			// Without a valid selection, focus goes to the personnel number field unless the
			// workflow has ended; otherwise the row is refilled.
			if (!IsValid())
			{
				if (!mController.IsWorkflowEnd)
				{
					mFrame.ActiveControl = mFrame.PersNumberVNumberField;
				}
				return;
			}
			FillData();
		}
		/// <summary>
		/// Finds the record whose root object id equals the controller's oid; with several matches
		/// the last one wins, and mPos stays unchanged if none matches.
		/// </summary>
		public override void SetmPos()
		{
			for (int i = 0; i < mBos.Count; i++)
			{
				PersonnelBosEEWrapper.EEWageFactor eewfst = mBos[i];
				if (eewfst.GetRoot().GetObjectID() == this.mController.GetOid())
				{
					mPos = i;
				}
			}
		}

		/// <summary>
		/// Putting pnr into the field makes GetFilter use it and switch the display combo to "all";
		/// records then load directly without a hit limit and the document is brought to the front.
		/// </summary>
		public override void LoadPnr(int pnr)
		{
			mFrame.PersNumberVNumberField.SetInt(pnr);
			List<EEWageFactorFilter> filter = GetFilter();
			Sortierung sortierung = null;
			EEWageFactorDBTController.GetSortierung(ref sortierung);
			using (sortierung)
			{
				base.mBos = PersonnelBosEEWrapper.EEWageFactor.GetActiveEEWageFactors(filter, sortierung);
			}
			NetHelpers.delVec(ref filter);
			base.FillAndSelect();
			this.mDocumentController.GetVDocument().BringToFront();
		}

		public override void UpdateActions()
		{
			// Detail is always disabled here.
			mFrame.DetailAction.Enabled = false;
			mFrame.DeleteAction.Enabled = IsDeleteable();
			mFrame.NewAction.Enabled = IsCreateable();
		}
		/// <summary>
		/// Column 0 is checked before column 2; an empty one gets selected and a VException with
		/// Strings[3] is thrown, so the warning check only runs when both are filled.
		/// </summary>
		public override void CheckValues()
		{
			if (string.IsNullOrEmpty(this.mGrid.GetCellValueAsString(0, this.mPos)))
			{
				this.mGrid.SelectCellAt(0, this.mPos);
				throw new BaseWrapper.VException("Priravio", mStringList.Strings[3]);
			}
			if (string.IsNullOrEmpty(this.mGrid.GetCellValueAsString(2, this.mPos)))
			{
				this.mGrid.SelectCellAt(2, this.mPos);
				throw new BaseWrapper.VException("Priravio", mStringList.Strings[3]);
			}

			// The controller compares the valid-from in column 7 with the employee's
			// journalized-until date.
			this.mController.GetWarning(this.mGrid.GetCellValueAsVDate(7, this.mPos), this.GetSelected().GetRoot().GetEmployeeShort().GetJournalizedUntil());

		}

		public override void Finished()
		{
			// A stored exception is shown only after the base finishes, then disposed and cleared
			// so it is shown once.
			base.Finished();
			if (this.mException != null)
			{
				mDocumentController.ShowException(this.mException);
				this.mException.SafeCastAndDispose();
				this.mException = null;
			}
		}

		public override EEWageFactor PopFront(EEWageFactorCallback callback)
		{
			if (mException != null)
				throw new InternalException();
			return base.PopFront(callback);
		}

		/// <summary>
		/// Shows the callback's exception and disposes it right away, unlike mException, which
		/// waits for Finished.
		/// </summary>
		public void CallbackListener1Exception(VException ex)
		{
			mDocumentController.ShowException(ex);
			ex.SafeCastAndDispose();
		}

		public override void Save()
		{
			// Read before base.Save runs, so the question depends on whether the record was new
			// before saving.
			bool newEntry = this.GetSelected().IsNew();
			base.Save();
			if (!mController.IsFromEntry &&!mController.IsWorkflowEnd)
			{
				// The fixed-payment question only comes outside entry and workflow end, for new
				// records whose tag text in column 10 is one of the two listed values; on Yes the
				// object details get a new EEWageFactor built from the selected record.
				if (this.mGrid.GetCellValueAsString(10, this.mPos) == "Anzahl/Menge" || this.mGrid.GetCellValueAsString(10, this.mPos) == "Lohnsatz")
				{
					if (newEntry)
					{
						if (AskCreateEEFixedPayment())
						{
							this.mFrame.VObjectDetails2.ShowObjectDetails();
							this.mFrame.VObjectDetails2.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, new EEWageFactor(this.GetSelected()));
						}
					}
				}
			}
		}


		/// <summary>
		/// Within the same row, leaving column 2 blank clears column 3 and leaving column 3 blank
		/// clears column 2, so code and description are emptied together.
		/// </summary>
		public void GridCellChanging(int OldRow, int OldCol, int NewRow, int NewCol)
		{
			if (OldRow == NewRow)
			{
				if (OldCol == 2 && this.mGrid.GetCellValueAsString(2, NewRow).Trim().Length == 0)
				{
					this.mGrid.SetCellValue(3, NewRow, "");
				}
				else if (OldCol == 3 && this.mGrid.GetCellValueAsString(3, NewRow).Trim().Length == 0)
				{
					this.mGrid.SetCellValue(2, NewRow, "");
				}
			}

		}

		/// <summary>
		/// Converts display indexes to data indexes and lets PHelper mark column 0 by the
		/// employee's withdrawal, only when records are loaded.
		/// </summary>
		public void GridDrawCell(DataGridViewCellPaintingEventArgs e)
		{
			int col = this.mGrid.CellToDataColumnIndex(e.ColumnIndex);
			int row = this.mGrid.CellToDataRowIndex(e.RowIndex);
			if (col == 0 && this.mGrid.IsRowIndexValid(row))
			{
				if (this.mBos != null && this.mBos.Count > 0)
				{
					using (EmployeeShort eesv = new EmployeeShort(this.GetPos(row).GetRoot().GetEmployeeShort()))
                    PHelper.MarkWithDrawalEE(e, eesv, this.mGrid);
				}
			}
		}

		/// <summary>
		/// Invalid rows are never editable, and in entry mode only row mPos is. Columns 0, 2 and 3
		/// are editable for new records or in entry mode, except column 0 in entry mode. Columns
		/// 13, 14 and any unlisted column fall through to true.
		/// </summary>
		public override bool GridIsCellEditable(int column, int row)
		{
			if (!IsValid(row))
				return false;
			if (mController.IsFromEntry && row != mPos)
				return false;
			switch (column)
			{
				case 0:
				case 2:
				case 3:
					if (GetPos(row).IsNew() || mController.IsFromEntry)
					{
						if (column == 0 && mController.IsFromEntry)
							return false;
						return true;
					}
					return false;
				case 1:
					return false;
				case 4:
					return true;
				case 5:
					return false;
				case 6:
					return false;
				case 7:
					return true;
				case 8:
					return false;
				case 9:
					return true;
				case 10:
					return false;
				case 11:
					return false;
				case 12:
					return false;
			}
			return true;
		}

		public override VarCom10.TVTranslator GetTranslator()
		{
			return mFrame.VTranslator1;
		}

		/// <summary>
		/// Creates the list if needed and appends a new record for the workflow employment's
		/// employee and valid-from. Since the employee is already set, the cursor starts in column
		/// 2.
		/// </summary>
		public override void CreateFromWorkflow()
		{
			if (this.mBos == null)
			{
				this.mBos = new List<PersonnelBosEEWrapper.EEWageFactor>();
			}
			PersonnelBosEEWrapper.EEWageFactor eewfst = new EEWageFactor();
			using (PersonnelBosEEWrapper.EEWageFactorRoot eewfr = new EEWageFactorRoot(eewfst.GetRoot()))
			{
				eewfr.SetEmployeeShort(mController.WfEmployment.GetRoot());
				eewfst.SetRoot(eewfr);
				eewfst.SetInternalValidFrom(this.mController.WfEmployment.GetValidFrom());
				this.mBos.Add(eewfst);
				base.FillAndSelect();
				mGrid.SelectCellAt(2, this.mPos);
			}
		}

		public void ManageMoreFilterView()
		{
			// The page control is 273 high with more filters shown and 147 otherwise; hiding them
			// also clears the extended filter fields.
			if (mFrame.MoreFilterVCheckBox.Checked)
			{
				mFrame.PageControl1.Height = 273;
			}
			else
			{
				mFrame.TPEmployeeExtendedFilterPanel1.ClearFilterFields();
				mFrame.PageControl1.Height = 147;
			}
		}

		public void ClearFilterFields()
		{
			// Resets every search input, including the display combo back to its empty entry as
			// set in the constructor.
			mFrame.PersNumberVNumberField.Text = "";
			mFrame.SurnameVEdit.Text = "";
			mFrame.FixedDateOfWithDrawalVDateField.Text = "";
			mFrame.ListDisplayForFilterVComboBox.SelectedIndex = mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.LiDisplayOfEmployee_empty);// leer
			mFrame.WageFactorVEditPanel.Text = "";
			mFrame.TPEmployeeExtendedFilterPanel1.ClearFilterFields();
		}
		protected override List<PersonnelBosEEWrapper.EEWageFactor> GetEmployeeCopyData(string oidEmployee, DateTime validFrom)
		{
			return EEWageFactor.GetWageFactorsForEmployeeCopy(oidEmployee, validFrom);
		}
		protected override String GetFurtherDataQuestion()
		{
			return "Soll jetzt ein weiterer Lohnfaktor erfasst werden?";
		}
		/// <summary>
		/// Disposal runs DisposeMembers, then the base class, then the journalized-until date, each in
		/// a finally so an exception in one step still lets the later ones run.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Without disposing only the base class runs and owned members are left alone.
			if (disposing)
			{
				try
				{
					this.DisposeMembers();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						this.mEEJournalizedUntil.Dispose();
					}
				}
			}
			else
				base.Dispose(false);

		}
	}
}
