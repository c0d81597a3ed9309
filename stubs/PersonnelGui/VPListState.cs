// Stand-in for PersonnelGui.VPListState: a personnel list state; its list type decides what it
// loads: the active rows, or (a list following another) the history of the entry selected there,
// all its effective versions, or the versions effective at a date. It saves (a new version from
// the valid-from date) and deletes the selected row, and searches an employee for a cell. A
// workflow reaching its document shows only the workflow employee's new row or an employee copy's rows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseComponents;
using BaseWrapper;
using PForms;
using VarCom10;

namespace PersonnelGui
{
  /// <summary>A business object that belongs to an employee.</summary>
  public interface IPEmployeeBo
  {
    void SetRoot(PersonnelBosEEWrapper.EmployeeShort employee);
  }

  public abstract class VPListState<T> : VListState<T, EmptyData> where T : VRecord, new()
  {
    protected StateType mListType = StateType.CreateUpdate;
    protected bool mChanged;
    private Dictionary<string, string> mSelectedFields;
    private VDate mEffectiveDate = new VDate();

    protected VPListState(VDocumentController controller, VStateGrid grid, VState previous) : base(controller, grid, previous)
    {
      if (previous != null) mListType = StateType.History;
      grid.CellValueChanged += (s, e) =>
      {
        if (controller.IsInUpdate() || mChanged) return;
        mChanged = true;
        controller.UpdateActions();
      };
    }

    public override string GetId() => GetType().Name + (int)mListType;
    public bool IsValid(int row) => row >= 0 && row < mBos.Count;
    public virtual void UpdateActions() { }
    public virtual void NotSaved() { }
    public virtual void TranslationStarted() { }
    public virtual void GetActiveBos() { }
    public virtual void GetHistoryBos() { }
    public virtual void GetALLEffectiveBos() { }
    public virtual void GetEffectiveBos(VDate destinationTimePoint) { }
    /// <summary>A running workflow: no new row, no reload.</summary>
    protected bool IsInWorkflow() => mDocumentController is VPWfDocumentController wf && wf.IsInWorkflow();
    public override bool IsCreateable() => mListType == StateType.CreateUpdate && !IsInWorkflow();
    public override bool IsDeleteable() => mListType == StateType.CreateUpdate && IsValid();
    public override bool IsSaveable() => mListType == StateType.CreateUpdate && mChanged && IsValid();
    public override bool IsReloadable() => mListType == StateType.CreateUpdate && !IsInWorkflow();
    public override bool IsCompanySelectable() => !IsInWorkflow();

    /// <summary>A list following another one loads its rows whenever it is shown.</summary>
    public override void Initialize()
    {
      if (mListType != StateType.CreateUpdate) Reload();
    }

    public override void Reload()
    {
      switch (mListType)
      {
        case StateType.CreateUpdate: GetActiveBos(); break;
        case StateType.History: GetHistoryBos(); break;
        case StateType.AllEffective: GetALLEffectiveBos(); break;
        case StateType.Effective: GetEffectiveBos(new VDate(mEffectiveDate)); break;
      }
      FillAndSelect();
      mChanged = false;
    }

    /// <summary>
    /// Shows this list as the document's state with the list type; the effective list first asks
    /// for its date (left empty: all effective versions; cancelled: nothing happens).
    /// </summary>
    public void ShowList(StateType type)
    {
      if (type == StateType.Effective)
      {
        VDate date = AskDate("Wirksam am (leer: alle wirksamen Stände):");
        if (date == null) return;
        if (date.IsEmpty()) type = StateType.AllEffective;
        else mEffectiveDate = date;
      }
      mListType = type;
      mDocumentController.SetState(this);
    }

    private static VDate AskDate(string question)
    {
      using Form form = new Form { Text = Application.ProductName, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(300, 90) };
      TVDateField field = new TVDateField { Location = new Point(12, 30), Width = 100 };
      form.Controls.Add(new Label { Text = question, Location = new Point(12, 8), AutoSize = true });
      form.Controls.Add(field);
      form.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(12, 58) });
      form.Controls.Add(new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(100, 58) });
      return form.ShowDialog() == DialogResult.OK ? field.GetVDate() : null;
    }

    /// <summary>
    /// Before the selection leaves a row with unsaved changes the user is asked whether to save
    /// them: Ja saves as the save action does (a refused save keeps the row; a save that read the
    /// list again selects the row by its object), Nein gives the row back the values it had when it
    /// was selected or last saved and fills its emptied cells from them. The rows of an employee
    /// copy are not asked for. A save that closed the document (the end of a workflow) stops the
    /// row change.
    /// </summary>
    public override bool SetSelected(int pos)
    {
      T target = GetPos(pos);
      if (pos != mPos && mChanged && IsValid() && mListType == StateType.CreateUpdate && !(mDocumentController is VPWfDocumentController { IsEmployeeCopy: true }))
      {
        if (TVMessageDialog.MessageDlg("Sollen die Änderungen gespeichert werden?", MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.Yes)
          mDocumentController.Save();
        else
        {
          GetSelected().F = new Dictionary<string, string>(mSelectedFields ?? GetSelected().F);
          for (int col = 0; col < mGrid.ColumnCount; col++) mGrid[col, mPos].Value = null;
          FillData();
          mChanged = false;
        }
        if (mDocumentController.GetVDocument().IsDisposed) return false;
        int index = mBos.FindIndex(b => b == target || target != null && !target.IsNew() && b.ObjectID == target.ObjectID);
        if (mChanged || index != pos)
        {
          if (!mChanged && index >= 0) mGrid.SelectRow(index);
          return false;
        }
      }
      if (pos != mPos) mSelectedFields = target == null ? null : new Dictionary<string, string>(target.F);
      base.SetSelected(pos);
      mDocumentController.UpdateActions();
      return true;
    }

    public void SetSelectedBo(T bo) => mPos = mBos.IndexOf(bo);

    /// <summary>The selected row takes the record as stored elsewhere (by a detail): it shows it, with no change left unsaved.</summary>
    protected void SetStoredBo(T bo)
    {
      mBos[mPos] = bo;
      mSelectedFields = new Dictionary<string, string>(bo.F);
      FillData();
      mChanged = false;
    }

    public void EnableSave()
    {
      mChanged = true;
      mDocumentController.UpdateActions();
    }

    /// <summary>Every row shows its business object again, so no change is left unsaved.</summary>
    public override void FillAndSelect()
    {
      mChanged = false;
      base.FillAndSelect();
    }

    public void FillAndSelectLast()
    {
      FillAndSelect();
      if (mBos.Count > 0) mGrid.SelectRow(mBos.Count - 1);
    }

    /// <summary>
    /// Ends the cell edit (a typed search text is looked up), checks, takes over and stores the
    /// selected row, then shows it again; a failed save is NotSaved. An employee copy's save goes
    /// on with the workflow.
    /// </summary>
    public override void Save()
    {
      mGrid.EndEdit();
      CheckValues();
      RetrieveData();
      if (!IsValid() || !mChanged) return;
      try
      {
        Store.Save(GetSelected());
      }
      catch (VException)
      {
        NotSaved();
        throw;
      }
      mChanged = false;
      mSelectedFields = new Dictionary<string, string>(GetSelected().F);
      FillData();
      if (mDocumentController is VPWfDocumentController { IsEmployeeCopy: true, IsWorkflowEnd: false } && this is IPWfState state) state.AskNextDialog(false);
    }

    /// <summary>
    /// Deletes the selected row (from the store when it was stored; a copied row not saved yet
    /// still holds the reference's ObjectID) once the user confirms.
    /// </summary>
    public override void Delete()
    {
      if (!IsValid() || TVMessageDialog.MessageDlg("Soll der Datensatz gelöscht werden?", MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
      if (!GetSelected().IsNew() && !GetSelected().GetBool("CreateByCopy")) Store.Delete(GetSelected());
      mBos.RemoveAt(mPos);
      FillAndSelect();
      mChanged = false;
    }

    /// <summary>The controller's employee search shows the company's employees by number and surname (all when showAll); a typed number's single hit is taken without it.</summary>
    public void SearchEmployee(bool showAll, string personnelNumber, string surname)
    {
      TVEmployeeSearchForm form = ((VPWfDocumentController)mDocumentController).GetEmployeeSearchForm();
      string company = mDocumentController.GetCurrentCompany().ObjectID;
      form.Execute(company, form.Find(company, showAll ? "" : personnelNumber, showAll ? "" : surname), mMustShow);
    }

    /// <summary>The records of the reference employee of an employee copy.</summary>
    public virtual List<T> GetEmployeeCopyData(string oidEmployee, DateTime validFrom) => new List<T>();

    public override void StartWorkflow()
    {
      VPWfDocumentController controller = (VPWfDocumentController)mDocumentController;
      if (!controller.IsEmployeeCopy)
      {
        ClearBos();
        Create();
        return;
      }
      mBos = GetEmployeeCopyData(controller.Workflow.ReferenceEmployee, controller.Workflow.ReferenceDate);
      FillAndSelect();
      EnableSave();
    }

    /// <summary>A new row at the end of the list, selected; in an entry workflow it is the workflow employee's from his valid-from date and replaces the rows.</summary>
    public override void Create()
    {
      T bo = new T();
      if (mDocumentController is VPWfDocumentController wf && wf.IsFromEntry && bo is IPEmployeeBo employeeBo)
      {
        mBos.Clear();
        employeeBo.SetRoot(wf.WfEmployment.GetRoot());
        bo.SetValidFrom(wf.WfEmployment.GetValidFrom());
      }
      mBos.Add(bo);
      FillAndSelect();
      mGrid.SelectRow(mBos.Count - 1);
      mChanged = true;
    }
  }
}
