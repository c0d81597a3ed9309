/*
 * Backs an employment form in a personnel workflow by holding the form's search forms, enum string
 * lists, dialogs, dates and an employee root record, and handing them out through getters.
 * GetCompanySetting resolves company settings for an effective and a valid time point from a
 * history list that is loaded for the current company on first use and dropped when the company
 * selection changes. Save runs the current state's exit, check, retrieve and save steps when
 * IsFromEntry is set, and otherwise defers to the base class. Dispose releases the owned members
 * first, then the base, then the date and employee objects.
 */
using System;
using System.Collections.Generic;

namespace VEEEmploymentDBT
{
  public class EEEmploymentDBTController
    : PersonnelGui.VPWfDocumentController
  {
    /// <summary>
    /// The search-form fields below are left null by the constructor, so their getters return null
    /// until something stores an instance; DisposeMembers checks each one for null.
    /// </summary>
    private TVEEEmploymentDBTForm mForm;
    private PForms.TVPlantSearchForm mVPlantSearchForm;
    private DbtPForms.TVPlantMasterSearchForm mVPlantMasterSearchForm;
    private PForms.TVDesignationsSearchForm mVDesignationsSearchForm;
    private PForms.TVCostCenterSearchForm mVCostCenterSearchForm;
    private PForms.TVCostUnitSearchForm mVCostUnitSearchForm;
    private PForms.TVPersonInChargeSearchForm mVPersonInChargeSearchForm;
    private PForms.TVEmployeeSearchForm mVEmployeeSearchForm;
    /// <summary>
    /// Readonly: setters copy into this object with op_Assign instead of replacing it, so a
    /// reference returned by GetmVDate stays current.
    /// </summary>
    private readonly BaseWrapper.VDate mVDate;
    private PersonnelStringLists.DsmRgnOnPartOfEnumStringList mDsmRgnOnPartOfEnumStringList;
    private PForms.TVOccupationSearchForm mVOccupationSearchForm;
    private PForms.TVOccupationGroupSearchForm mVOccupationGroupSearchForm;
    private PersonnelStringLists.EmploymentCategoryEnumStringList mEmploymentDBTCategoryEnumStringList;
    private PersonnelStringLists.TypeOfEmploymentEnumStringList mTypeOfEmploymentDBTEnumStringList;
    private PersonnelStringLists.GroupOfPerformanceEnumStringList mGroupOfPerformanceEnumStringList;
    private TCorrectionOfEntryOkCancelDialogDBT mCorrectionOfEntryOkCancelDialogDBT;
    private TChangePersonnelnumberOkCancelDialogDBT mChangePersonnelnumberOkCancelDialogDBT;
    private bool mSaveWithEntryDate;
    /// <summary>
    /// Starts as a default instance. GetCompanySetting replaces it with whichever history entry
    /// matches, and it keeps its last value when no entry matches.
    /// </summary>
    private PersonnelCompassignmentWrapper.CCompanySettings mCCompanySettings;
    /// <summary>
    /// Null until first needed. It is cleared on company change and reloaded when null or empty.
    /// </summary>
    private List<PersonnelCompassignmentWrapper.CCompanySettings> mCCompanySettingsHistory;
    private PForms.TVStateSearchForm mVStateSearchForm;
    private PForms.TVPostalCodeSearchForm mVPostalCodeSearchForm;
    private PersonnelStringLists.TypeOfEarnedIncomEnumStringList mTypeOfEarnedIncomEnumStringList;
    private PForms.TVPlantPlaceSearchForm mVPlantPlaceSearchForm;
    private PersonnelStringLists.TypeOfTimeOffEnumStringList mTypeOfTimeOffEnumStringList;
    private readonly BaseWrapper.VDate mSearchEffectiveTimePoint;
    private readonly BaseWrapper.VDate mSearchValidTimePoint;
    /// <summary>
    /// Replaced by a new dialog on each call to ReferenceOkCancelDialogDBT.
    /// </summary>
    private PForms.TReferenceOkCancelDialog mReferenceOkCancelDialogDBT;
    private bool mViewLinkedHistory;
    private bool mViewLinkedAllHistory;
    /// <summary>
    /// Readonly: SetEERootCB copies into it with Assign, and GetEERootCB hands out a new instance
    /// built from it.
    /// </summary>
    private readonly PersonnelBosEEWrapper.EmployeeShort mEERootCB;

    public EEEmploymentDBTController(TVEEEmploymentDBTForm form) : base(form)
    {
      this.mForm = form;
      // Only the date objects, the employee root, the enum string lists, the two dialogs and a
      // default settings object are created here.
      this.mVDate = new BaseWrapper.VDate();
      this.mSearchEffectiveTimePoint = new BaseWrapper.VDate();
      this.mSearchValidTimePoint = new BaseWrapper.VDate();
      this.mEERootCB = new PersonnelBosEEWrapper.EmployeeShort();
      this.mDsmRgnOnPartOfEnumStringList = new PersonnelStringLists.DsmRgnOnPartOfEnumStringList();
      this.mEmploymentDBTCategoryEnumStringList = new PersonnelStringLists.EmploymentCategoryEnumStringList();
      this.mTypeOfEmploymentDBTEnumStringList = new PersonnelStringLists.TypeOfEmploymentEnumStringList();
      this.mGroupOfPerformanceEnumStringList = new PersonnelStringLists.GroupOfPerformanceEnumStringList();
      this.mTypeOfEarnedIncomEnumStringList = new PersonnelStringLists.TypeOfEarnedIncomEnumStringList();
      this.mTypeOfTimeOffEnumStringList = new PersonnelStringLists.TypeOfTimeOffEnumStringList();
      this.mCorrectionOfEntryOkCancelDialogDBT = new TCorrectionOfEntryOkCancelDialogDBT();
      this.mChangePersonnelnumberOkCancelDialogDBT = new TChangePersonnelnumberOkCancelDialogDBT();
      this.mCCompanySettings = new PersonnelCompassignmentWrapper.CCompanySettings();
    }

    /// <summary>
    /// Releases the search forms, string lists and dialogs. The date objects and the employee root
    /// are released later in Dispose, after the base class.
    /// </summary>
    private void DisposeMembers()
    {
      if (this.mVPlantSearchForm != null)
        this.mVPlantSearchForm.Dispose();
      if (this.mVPlantMasterSearchForm != null)
        this.mVPlantMasterSearchForm.Dispose();
      if (this.mVPersonInChargeSearchForm != null)
        this.mVPersonInChargeSearchForm.Dispose();
      if (this.mVDesignationsSearchForm != null)
        this.mVDesignationsSearchForm.Dispose();
      if (this.mVCostCenterSearchForm != null)
        this.mVCostCenterSearchForm.Dispose();
      if (this.mVCostUnitSearchForm != null)
        this.mVCostUnitSearchForm.Dispose();
      if (this.mVEmployeeSearchForm != null)
        this.mVEmployeeSearchForm.Dispose();
      if (this.mVOccupationSearchForm != null)
        this.mVOccupationSearchForm.Dispose();
      if (this.mVOccupationGroupSearchForm != null)
        this.mVOccupationGroupSearchForm.Dispose();
      if (this.mDsmRgnOnPartOfEnumStringList != null)
        this.mDsmRgnOnPartOfEnumStringList.Dispose();
      if (this.mCorrectionOfEntryOkCancelDialogDBT != null)
        this.mCorrectionOfEntryOkCancelDialogDBT.Dispose();
      if (this.mChangePersonnelnumberOkCancelDialogDBT != null)
        this.mChangePersonnelnumberOkCancelDialogDBT.Dispose();
      if (this.mEmploymentDBTCategoryEnumStringList != null)
        this.mEmploymentDBTCategoryEnumStringList.Dispose();
      if (this.mGroupOfPerformanceEnumStringList != null)
        this.mGroupOfPerformanceEnumStringList.Dispose();
      if (this.mTypeOfEmploymentDBTEnumStringList != null)
        this.mTypeOfEmploymentDBTEnumStringList.Dispose();
      if (this.mVStateSearchForm != null)
        this.mVStateSearchForm.Dispose();
      if (this.mVPostalCodeSearchForm != null)
        this.mVPostalCodeSearchForm.Dispose();
      if (this.mReferenceOkCancelDialogDBT != null)
        this.mReferenceOkCancelDialogDBT.Dispose();
      if (this.mTypeOfEarnedIncomEnumStringList != null)
        this.mTypeOfEarnedIncomEnumStringList.Dispose();
      if (this.mVPlantPlaceSearchForm != null)
        this.mVPlantPlaceSearchForm.Dispose();
      if (this.mTypeOfTimeOffEnumStringList != null)
        this.mTypeOfTimeOffEnumStringList.Dispose();
    }

    /// <summary>
    /// Builds a temporary sort order with no elements and copies it into e. The finally releases
    /// the temporary even if the copy throws, and the caller owns the returned object.
    /// </summary>
    public static void GetSortierung(ref BaseWrapper.Sortierung e)
    {
      BaseWrapper.Sortierung sortierung = new BaseWrapper.Sortierung();
      try
      {
        sortierung.SetSortierungElements(null);
        e = new BaseWrapper.Sortierung(sortierung);
      }
      finally
      {
        sortierung.Dispose();
      }
    }

    /// <summary>
    /// This and the similar getters below return the stored instance itself, not a copy. The
    /// controller keeps ownership and disposes it in DisposeMembers, so callers must not dispose
    /// it.
    /// </summary>
    public PForms.TVPlantSearchForm GetPlantSearchForm()
    {
      return this.mVPlantSearchForm;
    }

    public DbtPForms.TVPlantMasterSearchForm GetPlantMasterSearchForm()
    {
      return this.mVPlantMasterSearchForm;
    }

    public PForms.TVPersonInChargeSearchForm GetPersonInChargeSearchForm()
    {
      return this.mVPersonInChargeSearchForm;
    }

    public PForms.TVDesignationsSearchForm GetDesignationsSearchForm()
    {
      return this.mVDesignationsSearchForm;
    }

    public PForms.TVCostCenterSearchForm GetCostCenterSearchForm()
    {
      return this.mVCostCenterSearchForm;
    }

    public PForms.TVCostUnitSearchForm GetCostUnitSearchForm()
    {
      return this.mVCostUnitSearchForm;
    }

    public PForms.TVEmployeeSearchForm GetEmployeeSearchForm()
    {
      return this.mVEmployeeSearchForm;
    }

    public PersonnelStringLists.DsmRgnOnPartOfEnumStringList GetDsmRgnOnPartOfEnumStringList()
    {
      return this.mDsmRgnOnPartOfEnumStringList;
    }

    public PForms.TVOccupationSearchForm GetOccupationSearchForm()
    {
      return this.mVOccupationSearchForm;
    }

    public PForms.TVOccupationGroupSearchForm GetOccupationGroupSearchForm()
    {
      return this.mVOccupationGroupSearchForm;
    }

    public PersonnelStringLists.EmploymentCategoryEnumStringList GetEmploymentDBTCategoryEnumStringList()
    {
      return this.mEmploymentDBTCategoryEnumStringList;
    }

    public PersonnelStringLists.TypeOfEmploymentEnumStringList GetTypeOfEmploymentDBTEnumStringList()
    {
      return this.mTypeOfEmploymentDBTEnumStringList;
    }

    public PersonnelStringLists.GroupOfPerformanceEnumStringList GetGroupOfPerformanceEnumStringList()
    {
      return this.mGroupOfPerformanceEnumStringList;
    }

    public PForms.TVStateSearchForm GetStateSearchForm()
    {
      return this.mVStateSearchForm;
    }

    public PForms.TVPostalCodeSearchForm GetPostalCodeSearchForm()
    {
      return this.mVPostalCodeSearchForm;
    }

    public PersonnelStringLists.TypeOfEarnedIncomEnumStringList GetTypeOfEarnedIncomEnumStringList()
    {
      return this.mTypeOfEarnedIncomEnumStringList;
    }

    public PForms.TVPlantPlaceSearchForm GetPlantPlaceSearchForm()
    {
      return this.mVPlantPlaceSearchForm;
    }

    public PersonnelStringLists.TypeOfTimeOffEnumStringList GetTypeOfTimeOffEnumStringList()
    {
      return this.mTypeOfTimeOffEnumStringList;
    }

    public override bool IsCompanySelectionEnabled()
    {
      return true;
    }

    /// <summary>
    /// The id is compared before the cast, so the cast runs only on the list state. The result is
    /// true only when that state reports valid and no workflow is running.
    /// </summary>
    public bool IsHEEnabled()
    {
      return this.mState != null && this.mState.GetId() == "EEEmploymentDBTCBListState0" && ((EEEmploymentDBTCBListState) this.mState).IsValid() && !this.IsInWorkflow();
    }

    /// <summary>
    /// The current state must be an EEEmploymentDBTCBListState; for any other state or a null
    /// state, the cast or the call throws.
    /// </summary>
    public void StopExecuted()
    {
      ((EEEmploymentDBTCBListState) this.mState).StopCallback();
    }

    /// <summary>
    /// The caller receives a separate VDate built from the stored one and is responsible for
    /// disposing it.
    /// </summary>
    public void GetVDate(ref BaseWrapper.VDate e)
    {
      e = new BaseWrapper.VDate(this.mVDate);
    }

    /// <summary>
    /// The value's contents are copied into the existing field. Unlike SetEERootCB, this does not
    /// dispose value, so the caller still owns it.
    /// </summary>
    public void SetVDate(BaseWrapper.VDate value)
    {
      this.mVDate.op_Assign(value);
    }

    public void SetmVDate(BaseWrapper.VDate value)
    {
      this.SetVDate(value);
    }

    /// <summary>
    /// Returns the live field, so changes made through this reference alter the controller's date.
    /// </summary>
    public BaseWrapper.VDate GetmVDate()
    {
      return this.mVDate;
    }

    public TCorrectionOfEntryOkCancelDialogDBT GetCorrectionOfEntryOkCancelDialogDBT()
    {
      return this.mCorrectionOfEntryOkCancelDialogDBT;
    }

    public bool GetSaveWithEntryDate()
    {
      return this.mSaveWithEntryDate;
    }

    public void SetSaveWithEntryDate(bool value)
    {
      this.mSaveWithEntryDate = value;
    }

    public TChangePersonnelnumberOkCancelDialogDBT GetChangePersonnelnumberOkCancelDialogDBT()
    {
      return this.mChangePersonnelnumberOkCancelDialogDBT;
    }

    /// <summary>
    /// In the entry path, nothing happens during an update or when there is no state. The steps run
    /// in order, so a VException from CheckValues stops before RetrieveData and Save. An
    /// InternalException is swallowed without a message, while other VExceptions are shown to the
    /// user.
    /// </summary>
    public override void Save()
    {
      if (this.IsFromEntry)
      {
        if (this.IsInUpdate() || this.mState == null)
          return;
        try
        {
          this.mState.PerformOnExit();
          this.mState.CheckValues();
          this.mState.RetrieveData();
          this.mState.Save();
        }
        catch (BaseWrapper.InternalException)
        {
        }
        catch (BaseWrapper.VException ex)
        {
          this.ShowException(ex);
        }
      }
      else
        base.Save();
    }

    /// <summary>
    /// Ownership of both date arguments passes to this method, which disposes them in the finally.
    /// When validTimePoint is empty it is first overwritten with the effective point. Every history
    /// entry whose effective range and valid range both contain the points replaces
    /// mCCompanySettings, and the loop has no break, so the last match wins. For example, with
    /// effective day 10 and entries spanning days 1–20 and 6–15 whose valid ranges both contain the
    /// valid point, the second entry is chosen. The result is a new CompanySettings built from the
    /// chosen entry.
    /// </summary>
    public void GetCompanySetting(ref PersonnelCompassignmentWrapper.CompanySettings e, BaseWrapper.VDate effectiveTimePoint, BaseWrapper.VDate validTimePoint)
    {
      try
      {
        if (validTimePoint.IsEmpty())
          validTimePoint.op_Assign(effectiveTimePoint);
        // An empty loaded history counts as not loaded, so it is fetched again on each call.
        if (this.mCCompanySettingsHistory == null || this.mCCompanySettingsHistory.Count == 0)
          this.SetCompanySettingsHistory();
        for (int index = 0; index < this.mCCompanySettingsHistory.Count; ++index)
        {
          if (effectiveTimePoint.op_GreaterThanOrEqual(this.mCCompanySettingsHistory[index].GetEffectiveFrom()))
          {
            BaseWrapper.VDate effectiveUntil = null;
            // effectiveUntil is filled through the ref parameter and released in the finally
            // below, after each comparison.
            this.mCCompanySettingsHistory[index].GetEffectiveUntil(ref effectiveUntil);
            try
            {
              if (effectiveTimePoint.op_LessThanOrEqual(effectiveUntil) && validTimePoint.op_GreaterThanOrEqual(this.mCCompanySettingsHistory[index].GetValidFrom()) && validTimePoint.op_LessThanOrEqual(this.mCCompanySettingsHistory[index].GetValidUntil()))
                this.mCCompanySettings = this.mCCompanySettingsHistory[index];
            }
            finally
            {
              effectiveUntil.Dispose();
            }
          }
        }
        e = new PersonnelCompassignmentWrapper.CompanySettings(this.mCCompanySettings.GetCompanySettings());
      }
      finally
      {
        try
        {
          if (effectiveTimePoint != null)
            effectiveTimePoint.Dispose();
        }
        finally
        {
          if (validTimePoint != null)
            validTimePoint.Dispose();
        }
      }
    }

    public void GetSearchEffectiveTimePoint(ref BaseWrapper.VDate e)
    {
      e = new BaseWrapper.VDate(this.mSearchEffectiveTimePoint);
    }

    public void GetSearchValidTimePoint(ref BaseWrapper.VDate e)
    {
      e = new BaseWrapper.VDate(this.mSearchValidTimePoint);
    }

    public void SetSearchEffectiveTimePoint(BaseWrapper.VDate value)
    {
      this.mSearchEffectiveTimePoint.op_Assign(value);
    }

    public void SetSearchValidTimePoint(BaseWrapper.VDate value)
    {
      this.mSearchValidTimePoint.op_Assign(value);
    }

    /// <summary>
    /// Any earlier dialog is disposed before a new one bound to this controller is created, so
    /// references returned by earlier calls point to disposed dialogs.
    /// </summary>
    public PForms.TReferenceOkCancelDialog ReferenceOkCancelDialogDBT()
    {
      this.mReferenceOkCancelDialogDBT?.Dispose();
      this.mReferenceOkCancelDialogDBT = new PForms.TReferenceOkCancelDialog(this);
      return this.mReferenceOkCancelDialogDBT;
    }

    /// <summary>
    /// Returns the current dialog without creating one, so it is null before the first call to
    /// ReferenceOkCancelDialogDBT.
    /// </summary>
    public PForms.TReferenceOkCancelDialog GetReferenceOkCancelDialogDBT()
    {
      return this.mReferenceOkCancelDialogDBT;
    }

    /// <summary>
    /// Loads the history for the ObjectID of the currently selected company and replaces any cached
    /// list.
    /// </summary>
    public void SetCompanySettingsHistory()
    {
      this.mCCompanySettingsHistory = PersonnelCompassignmentWrapper.CCompanySettings.GetActiveEffectiveCompanySettingsHistory(this.GetCurrentCompany().ObjectID);
    }

    /// <summary>
    /// The new company's settings history is loaded at its next use.
    /// </summary>
    public override void CompanySelectionChanged(int index)
    {
      // mCCompanySettings is not reset here. It keeps the old company's entry until a lookup finds
      // a match for the new company.
      this.mCCompanySettingsHistory = null;
      base.CompanySelectionChanged(index);
    }

    public bool IsViewLinkedHistory()
    {
      return this.mViewLinkedHistory;
    }

    public void SetViewLinkedHistory(bool value)
    {
      this.mViewLinkedHistory = value;
    }

    public bool IsViewLinkedAllHistory()
    {
      return this.mViewLinkedAllHistory;
    }

    public void SetViewLinkedAllHistory(bool value)
    {
      this.mViewLinkedAllHistory = value;
    }

    /// <summary>
    /// True when either the linked-history flag or the linked-all-history flag is set.
    /// </summary>
    public bool IsViewLinked()
    {
      return this.mViewLinkedAllHistory || this.mViewLinkedHistory;
    }

    public void GetEERootCB(ref PersonnelBosEEWrapper.EmployeeShort e)
    {
      e = new PersonnelBosEEWrapper.EmployeeShort(this.mEERootCB);
    }

    /// <summary>
    /// The contents are copied with Assign. The finally disposes value even if Assign throws, so
    /// callers hand the object over and must not use it afterwards.
    /// </summary>
    public void SetEERootCB(PersonnelBosEEWrapper.EmployeeShort value)
    {
      try
      {
        this.mEERootCB.Assign((BWBoInterface) value);
      }
      finally
      {
        if (value != null)
          value.Dispose();
      }
    }

    /// <summary>
    /// Each release is wrapped in finally, so a failure in one step does not skip the later ones.
    /// In the finalizer path (disposing false), only the base class is called and the wrapped
    /// objects are left untouched.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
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
            try
            {
              this.mEERootCB.Dispose();
            }
            finally
            {
              try
              {
                this.mSearchValidTimePoint.Dispose();
              }
              finally
              {
                try
                {
                  this.mSearchEffectiveTimePoint.Dispose();
                }
                finally
                {
                  this.mVDate.Dispose();
                }
              }
            }
          }
        }
      }
      else
        base.Dispose(false);
    }
  }
}
