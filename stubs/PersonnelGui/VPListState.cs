// Stand-in for PersonnelGui.VPListState: the personnel list state. It lists the active records
// (ReloadAction), the history of the selected record, all its effective versions or the versions
// effective at a date; creates, saves and deletes records; and searches an employee for a cell.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseComponents;
using BaseWrapper;
using PForms;
using VarCom10;

namespace PersonnelGui
{
  public abstract class VPListState<T> : VListState<T, EmptyData> where T : VRecord, new()
  {
    protected StateType mListType = StateType.CreateUpdate;
    protected bool mChanged;

    protected VPListState(VDocumentController controller, VStateGrid grid, VState previous) : base(controller, grid, previous)
    {
      grid.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && !mDocumentController.IsInUpdate()) EnableSave(); };
    }

    public abstract void GetActiveBos();
    public abstract void GetHistoryBos();
    public abstract void GetALLEffectiveBos();
    public abstract void GetEffectiveBos(VDate destinationTimePoint);
    public virtual void TranslationStarted() { }

    public override string GetId() => GetType().Name + mPageIndex;
    public bool IsValid(int row) => mBos != null && row >= 0 && row < mBos.Count;
    public StateType GetListType() => mListType;

    public override bool SetSelected(int pos)
    {
      base.SetSelected(pos);
      mDocumentController.UpdateActions();
      return true;
    }

    public void SetSelectedBo(T bo) => mPos = mBos.IndexOf(bo);

    public void EnableSave()
    {
      mChanged = true;
      mDocumentController.UpdateActions();
    }

    public override void FillAndSelect()
    {
      using (new Guard(mDocumentController)) base.FillAndSelect();
      mChanged = false;
    }

    public void FillAndSelectLast()
    {
      FillAndSelect();
      mGrid.SelectRow(mBos.Count - 1);
      base.SetSelected(mBos.Count - 1);
    }

    private void Show(StateType type)
    {
      mListType = type;
      FillAndSelect();
      mDocumentController.UpdateActions();
    }

    public override void Reload()
    {
      GetActiveBos();
      Show(StateType.CreateUpdate);
    }

    public void ShowHistory()
    {
      GetHistoryBos();
      Show(StateType.History);
    }

    /// <summary>Asks for a date: empty shows all effective versions, a date those effective then.</summary>
    public void ShowEffective()
    {
      using (TVEffectiveDateForm form = new TVEffectiveDateForm())
      {
        if (form.ShowDialog() != DialogResult.OK) return;
        VDate date = form.DateField.GetVDate();
        if (date.IsEmpty()) { GetALLEffectiveBos(); Show(StateType.AllEffective); }
        else { GetEffectiveBos(date); Show(StateType.Effective); }
      }
    }

    public override bool IsCreateable() => mListType == StateType.CreateUpdate;
    public override bool IsDeleteable() => IsValid() && mListType == StateType.CreateUpdate;
    public override bool IsSaveable() => mChanged && IsValid() && mListType == StateType.CreateUpdate;
    public override bool IsReloadable() => true;

    public override void Create()
    {
      mBos.Add(new T());
      FillAndSelect();
      mPos = mBos.Count - 1;
      mChanged = true;
    }

    /// <summary>Stores the selected record (a new version from its valid-from date) and shows it again.</summary>
    public override void Save()
    {
      if (!IsValid() || !mChanged) return;
      Store.Save(GetSelected());
      mChanged = false;
      using (new Guard(mDocumentController)) FillData();
      mDocumentController.UpdateActions();
    }

    public override void Delete()
    {
      if (!IsValid() || TVMessageDialog.MessageDlg("Soll der Datensatz gelöscht werden?", MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
      if (!GetSelected().IsNew()) Store.Delete(GetSelected());
      mBos.RemoveAt(mPos);
      FillAndSelect();
    }

    /// <summary>Shows the controller's employee search with the hits of the number or surname given (all when showAll).</summary>
    public void SearchEmployee(bool showAll, string pnr, string surname)
    {
      TVEmployeeSearchForm form = ((VPWfDocumentController)mDocumentController).GetEmployeeSearchForm();
      form.Search(mDocumentController.GetCurrentCompany().ObjectID, showAll ? "" : pnr, showAll ? "" : surname);
    }
  }

  /// <summary>The dialog asking for the effective date of the versions to show.</summary>
  public class TVEffectiveDateForm : Form
  {
    public readonly TVDateField DateField = new TVDateField { Location = new Point(150, 12), Width = 100 };

    public TVEffectiveDateForm()
    {
      Text = "Wirksamkeit";
      ClientSize = new Size(270, 80);
      StartPosition = FormStartPosition.CenterScreen;
      Controls.Add(new Label { Text = "Wirksam am (leer: alle)", Location = new Point(8, 15), AutoSize = true });
      Controls.Add(DateField);
      Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(8, 46) });
      Controls.Add(new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(98, 46) });
    }
  }
}
