/*
 * Shows, as a read-only grid, the history of the wage factor entry selected in the previous
 * callback list. The Get...Bos methods load mBos from EEWageFactor using the object ID of the data
 * source's selected item. FillData then writes one row at mPos from the selected entry, resolving
 * its linked WageFactor for code, description and tag. GridGetCellFormatter picks a formatter per
 * column, and column 9 depends on mOidWageFactor, which FillData sets. Creating, deleting, detail
 * and cell editing are switched off, and Dispose detaches the state from frame and grid before
 * releasing the base and the date field.
 */
using System;
using System.Collections.Generic;
using PersonnelBosEEWrapper;
using VarCom10;
using BaseWrapper;
using PersonnelWrapper;
using PersonnelGlobalWrapper;
using PersonnelStringLists;
using PersonnelCompassignmentWrapper;
using PersonnelGui;

namespace VEEWageFactorDBT {
    public class EEWageFactorDBTListState : VPListState<EEWageFactor>
    {
        // interne controller reference
        internal EEWageFactorDBTController mController;
        TVEEWageFactorDBTListFrame mFrame;
        // data source
        DataSource<EEWageFactor, EmptyData> mDataSource;

        // states
        string mOidEmployee;
        /// <summary>
        /// Owned by this state: created in the constructor and disposed last in Dispose.
        /// </summary>
        readonly VDate mEEJournalizedUntil;
        TTntStringList mStringList;

        #region Temporary Objects
        /// <summary>
        /// Object ID of the wage factor on the row last filled, or empty when its root has none;
        /// column 9's formatter reads it to decide whether to look up decimal places.
        /// </summary>
        string mOidWageFactor;
        TagEnum mTag;
        List<EEWageFactor> mEEWageFactors;
        /// <summary>
        /// Code and description last written to columns 2 and 3, reset to empty when the row has no
        /// wage factor.
        /// </summary>
        string mOldWagefactor;
        string mOldWfDescription;


        #endregion Temporary Objects

        #region Destructor, Initializer

        public EEWageFactorDBTListState(TVEEWageFactorDBTListFrame frame, EEWageFactorDBTController controller, EEWageFactorDBTCBListState previous) : base(controller, frame.Grid, previous) {
          mFrame = frame;
          // The frame's history and effective actions run while the callback list is shown.
          mFrame.SetState(this);
          mController = controller;
          // Wraps the previous callback list state; its selected item supplies the object ID for
          // every history query in the Get Data region.
          mDataSource = new DataSource<EEWageFactor, EmptyData>(previous);
          mEEJournalizedUntil = new VDate();
        }

        private void DisposeMembers() {
          mFrame.SetState(null);
          mGrid.SetState(null);
          mStringList?.Dispose();

          // Releases the temporary EEWageFactor list through its reference.
          NetHelpers.delVec<EEWageFactor>(ref mEEWageFactors);

        }

        /// <summary>
        /// Points frame and grid at this state again so both refer to it before base.Initialize
        /// runs.
        /// </summary>
        public override void Initialize() {
          mFrame.SetState(this);
          mGrid.SetState(this);
          base.Initialize();
        }

        #endregion Destructor, Initializer

        #region List State Implementation


        public override void FillData() {
          VDate destination_until = null;
          EEWageFactor eewfst = null;
          EEWageFactorRoot pr = null;
          EEWageFactorTP tp = null;
          EmployeeShort emp = null;

          // Editor mode is cleared before the validity check, so an invalid position still leaves
          // the grid out of edit mode.
          mGrid.EditorMode = false;
          if (!IsValid())
            return;

          Guard guard = new Guard(mDocumentController);
          try {
            eewfst = GetSelected();
            // The nested using blocks dispose the employee, history and root wrappers in reverse
            // order, even when an exception leaves the block.
            using (pr = new EEWageFactorRoot(eewfst.GetRoot())) {
              using (tp = new EEWageFactorTP(eewfst.GetHistory())) {
                using (emp = new EmployeeShort(pr.GetEmployeeShort())) {
                  mFrame.PTopPanel1.SetEmployeeDetails(emp);
                  mGrid.SetCellValue(0, mPos, emp.GetPersonnelNumber());
                  mGrid.SetCellValue(1, mPos, emp.GetSurname() + ", " + emp.GetFirstname());
                  // Wage factor columns are filled only when the root links to one; otherwise the
                  // cached ID, code and description are cleared so values from an earlier row do
                  // not carry over.
                  if (pr.GetOidWageFactor().Length > 0) {
                    try {
                      mOidWageFactor = pr.GetOidWageFactor();
                      // Resolves the WageFactor at the entry's effective and valid dates and
                      // stores it on the entry; columns 2, 3 and 10 and the column 9 formatter
                      // read it from there.
                      eewfst.SetWageFactor(WageFactor.GetObjectFromObjectId(mOidWageFactor, eewfst.GetEffectiveFrom(), eewfst.GetValidFrom()));
                      mGrid.SetCellValue(2, mPos, eewfst.GetWageFactor().GetWageFactorRoot().GetWageFactor());
                      mOldWagefactor = eewfst.GetWageFactor().GetWageFactorRoot().GetWageFactor();
                      mGrid.SetCellValue(3, mPos, eewfst.GetWageFactor().GetWageFactorTP().GetLongDescription());
                      mOldWfDescription = eewfst.GetWageFactor().GetWageFactorTP().GetLongDescription();
                      // GetIndex finds the tag's position in the controller's tag list, and
                      // Strings gives the display text at that position.
                      mGrid.SetCellValue(10, mPos, mController.GetTagEnumStringList().Strings[mController.GetTagEnumStringList().GetIndex(eewfst.GetWageFactor().GetWageFactorTP().GetTag())]);

                    }
                    catch (VException ex) {
                      // A VException is shown to the user and the remaining columns are still
                      // filled.
                      mDocumentController.ShowException(ex);
                    }
                  }
                  else {
                    mOldWfDescription = "";
                    mOldWagefactor = "";
                    mOidWageFactor = "";
                  }
                  mGrid.SetCellValue(4, mPos, tp.GetPrintOnStatementOfEarnings());
                  mGrid.SetCellValue(5, mPos, eewfst.GetEffectiveFrom());
                  // The effective-until date arrives through the ref parameter, not a return
                  // value.
                  eewfst.GetEffectiveUntil(ref destination_until);
                  mGrid.SetCellValue(6, mPos, destination_until);
                  mGrid.SetCellValue(7, mPos, eewfst.GetInternalValidFrom());
                  mGrid.SetCellValue(8, mPos, eewfst.GetValidUntil());
                  mGrid.SetCellValue(9, mPos, tp.GetDues());
                  mGrid.SetCellValue(11, mPos, tp.GetNoAutomaticIncrease());
                  // The salary group is shown only for DBT history; any other entry shows 0.
                  if (tp.IsDBT()) {
                    mGrid.SetCellValue(12, mPos, tp.GetSalaryGroup());
                  }
                  else mGrid.SetCellValue(12, mPos, 0);

                }
              }
            }
          }
          finally {
            if (guard != null)
              guard.Dispose();
          }

        }

        public override void RetrieveData() {

        }

        public override bool IsCreateable() {
          return false;
        }

        public override bool IsDeleteable() {
          return false;
        }

        public override bool IsCompanySelectable() {
          return false;
        }

        /// <summary>
        /// Returns null for an invalid row, and also for columns 1 and 10, which are filled only by
        /// FillData.
        /// </summary>
        public override VCellFormatter GridGetCellFormatter(int col, int row) {


          if (!IsValid(row))
            return null;


          switch (col) {
            case 0:
              VIntDetailCellFormatter format = new VIntDetailCellFormatter();
              format.SetInputRequired(true);
              return format;
            case 1:
              return null;
            case 2:
              VDetailCellFormatter wage_format = new VDetailCellFormatter();
              wage_format.SetInputRequired(true);
              return wage_format;
            case 3:
              VDetailCellFormatter description_format = new VDetailCellFormatter();
              description_format.SetInputRequired(false);
              return description_format;
            case 4:
            case 11:
              VBoolCellFormatter bool_format = new VBoolCellFormatter();
              return bool_format;
            case 5:
            case 6:
            case 8:
              VDateCellFormatter date_format = new VDateCellFormatter();
              date_format.SetInputRequired(false);
              return date_format;
            case 7:
              VDateCellFormatter date_from_format = new VDateCellFormatter();
              date_from_format.SetInputRequired(true);
              return date_from_format;
            case 9:
              VFixedCellFormatter value_format = new VFixedCellFormatter();

              // With a linked wage factor, the number of decimal places comes from that row's wage
              // factor; without one, the formatter keeps its default places.
              if (mOidWageFactor.Length > 0) {
                try {
                  value_format.SetDecimalPlaces(GetPos(row).GetWageFactor().GetWageFactorTP().GetNumberDecimalPlaces());

                  value_format.SetInputRequired(true);
                  return value_format;
                }
                catch (VException ex) {
                  // After showing the error, control falls through to return null, so column 9
                  // gets no formatter for that row.
                  mDocumentController.ShowException(ex);
                }
              }
              else {
                value_format.SetInputRequired(true);
                return value_format;
              }
              return null;
            case 10:
              return null;
            case 12:
              VIntDetailCellFormatter salgroup_format = new VIntDetailCellFormatter();
              salgroup_format.SetInputRequired(false);
              return salgroup_format;
            default:
              return null;
          }
        }



        #endregion
        #region Get Data
        public override void GetActiveBos() {

        }

        public override void GetHistoryBos() {
         
          // Loads only the active effective history of the selected entry, in contrast to
          // GetAllEEWageFactorHistory below.
          mBos = EEWageFactor.GetActiveEffectiveEEWageFactorHistory(mDataSource.GetSelected().GetObjectID());
          // Clears the top panel's date because this list is not tied to one time point.
          mFrame.PTopPanel1.SetVDate(null);
        }

        public override void GetALLEffectiveBos() {
          mBos = EEWageFactor.GetAllEEWageFactorHistory(mDataSource.GetSelected().GetObjectID());
          mFrame.PTopPanel1.SetVDate(null);
        }

        public override void GetEffectiveBos(VDate destinationTimePoint) {
          try {
            mBos = EEWageFactor.GetEffectiveEEWageFactorHistory(mDataSource.GetSelected().GetObjectID(), destinationTimePoint);
            // Shows the chosen time point in the top panel before the finally block disposes it.
            mFrame.PTopPanel1.SetVDate(destinationTimePoint);
          }
          finally {
            // Disposes the caller's date, so callers must not use destinationTimePoint after this
            // call.
            if (destinationTimePoint != null)
              destinationTimePoint.Dispose();
          }
        }

        #endregion

        #region UpdateElements

        public override void UpdateActions() {
          // History and effective views follow the controller's IsHEEnabled, detail is always off,
          // and new and delete follow IsCreateable and IsDeleteable, which both return false.
          mFrame.HistoryAction.Enabled = mController.IsHEEnabled();
          mFrame.EffectiveAction.Enabled = mController.IsHEEnabled();
          mFrame.DetailAction.Enabled = false;
          mFrame.DeleteAction.Enabled = IsDeleteable();
          mFrame.NewAction.Enabled = IsCreateable();

        }

        /// <summary>
        /// Every cell is read-only, whatever formatter its column gets.
        /// </summary>
        public override bool GridIsCellEditable(int column, int row) {
          return false;
        }

        public override TVTranslator GetTranslator() {
          return mFrame.VTranslator1;
        }
        #endregion

      

        #region Destructor
        /// <summary>
        /// The nested finally blocks make each step run even if an earlier one throws: first detach
        /// and free members, then the base state, then the date field. The non-disposing path only
        /// calls the base.
        /// </summary>
        protected override void Dispose(bool disposing) {
          if (disposing) {
            try {
              DisposeMembers();
            }
            finally {


              try {
                base.Dispose(true);
              }
              finally {
                mEEJournalizedUntil.Dispose();
              }
            }
          }
          else
            base.Dispose(false);
        }
        #endregion Destructor
    }
}
