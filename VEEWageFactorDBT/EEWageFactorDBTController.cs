using System;
using System.Collections.Generic;

namespace VEEWageFactorDBT
{
  public class EEWageFactorDBTController
    : PersonnelGui.VPWfDocumentController
  {
    private TVEEWageFactorDBTForm mForm;
    private PersonnelStringLists.TagEnumStringList mTagEnumStringList;
    private readonly BaseWrapper.VDate mVDate;
    private string mOid;

    public EEWageFactorDBTController(TVEEWageFactorDBTForm form)
      : base(form)
    {
      this.mForm = form;
      this.mTagEnumStringList = new PersonnelStringLists.TagEnumStringList();
      this.mVDate = new BaseWrapper.VDate();
      this.mOid = "";
    }

    /// <summary>
    /// Disposes every helper that was created. A null check skips the ones that were never set.
    /// </summary>
    private void DisposeMembers()
    {
      if (this.mTagEnumStringList != null)
        this.mTagEnumStringList.Dispose();
    }

    /// <summary>
    /// Returns a sort order with no sort elements. The temporary is disposed after being copied
    /// into e, even if the copy throws.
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
    /// The display strings of the wage factors' tags; Save compares the tag text of a row with
    /// them.
    /// </summary>
    public PersonnelStringLists.TagEnumStringList GetTagEnumStringList()
    {
      return this.mTagEnumStringList;
    }

    public bool IsHEEnabled()
    {
      // The state id is checked before the cast, so the cast runs only for the callback list
      // state. && short-circuits when there is no state.
      return this.mState != null && this.mState.GetId() == "EEWageFactorDBTCBListState0" && ((EEWageFactorDBTCBListState) this.mState).IsValid();
    }

    /// <summary>
    /// The object id of the entry saved last; the list state selects it again after a reload.
    /// </summary>
    public string GetOid()
    {
      return this.mOid;
    }

    public void SetOid(string value)
    {
      this.mOid = value;
    }

    /// <summary>
    /// Takes ownership of value. Its content is assigned into the readonly field's object, and
    /// then value is disposed even if the assignment fails.
    /// </summary>
    public void SetmVDate(BaseWrapper.VDate value)
    {
      try
      {
        this.mVDate.op_Assign(value);
      }
      finally
      {
        if (value != null)
          value.Dispose();
      }
    }

    /// <summary>
    /// Managed disposal runs the members first, then the base class, then the readonly date.
    /// Each step sits in a finally block, so a throwing step does not stop the later ones.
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
            this.mVDate.Dispose();
          }
        }
      }
      else
        base.Dispose(false);
    }
  }
}
