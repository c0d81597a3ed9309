// Stand-in for PersonnelGui.VPWfCBListState: a personnel list state (inside a document that may
// run a workflow) whose rows come from a server callback: read with PopFront until it is empty
// (or the user stops it), then Finished; an error of the reading reaches the callback listener
// once the list is finished.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseComponents;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelWrapper;
using PForms;
using VarCom10;

namespace PersonnelGui
{
  /// <summary>The server's callback: hands out the hits one by one; a hit past the maximum throws VException.</summary>
  public class VCallback<T> : IDisposable where T : class
  {
    private readonly Queue<T> mHits;
    private readonly int mMaxHits;
    private int mRead;

    public VCallback(IEnumerable<T> hits, int maxHits) { mHits = new Queue<T>(hits); mMaxHits = maxHits; }

    public T PopFront()
    {
      if (mHits.Count == 0) return null;
      if (mRead++ == mMaxHits) throw new VException("Server", "Es gibt mehr als " + mMaxHits + " Treffer; nur die ersten " + mMaxHits + " werden angezeigt.", 2);
      return mHits.Dequeue();
    }

    public void Dispose() { }
  }

  /// <summary>A business object whose detail cells take an object the user searches (an employee, a wage factor).</summary>
  public interface IPDetailBo
  {
    /// <summary>The type of object the column's detail button searches; null when it has none.</summary>
    Type GetDetailType(int column);
    void SetDetail(int column, VRecord picked);
  }

  public abstract class VPWfCBListState<T, CB, F> : VPListState<T>, IPWfState where T : VRecord, new() where CB : VCallback<T>
  {
    private readonly TVCallbackListener mCallbackListener;
    private bool mLoading;
    private bool mStop;

    protected VPWfCBListState(VDocumentController controller, VStateGrid grid, TVCallbackListener listener, VState previous) : base(controller, grid, previous)
    {
      mCallbackListener = listener;
    }

    public abstract CB GetCallback();
    public virtual T PopFront(CB callback) => callback.PopFront();
    public virtual void SetGridFormat() { }
    public virtual void SetmPos() { }
    public virtual void LoadPnr(int pnr) { }
    protected new virtual List<T> GetEmployeeCopyData(string oidEmployee, DateTime validFrom) => new List<T>();

    /// <summary>The workflow's record: a list of the workflow employment's own type shows it in the following (detail) state.</summary>
    public virtual void CreateFromWorkflow()
    {
      if (!(((VPWfDocumentController)mDocumentController).WfEmployment is T bo)) return;
      mBos.Add(bo);
      FillAndSelect();
      NextState(StateNavigation.NEXT_STATE);
    }

    /// <summary>An entry, or an employee copy of the list's own type, starts the normal list anew with the workflow's record; other copies show the reference's records.</summary>
    public override void StartWorkflow()
    {
      VPWfDocumentController controller = (VPWfDocumentController)mDocumentController;
      mListType = StateType.CreateUpdate;
      if (!controller.IsEmployeeCopy || controller.WfEmployment is T)
      {
        ClearBos();
        CreateFromWorkflow();
        return;
      }
      mBos = GetEmployeeCopyData(controller.Workflow.ReferenceEmployee, controller.Workflow.ReferenceDate);
      FillAndSelect();
      EnableSave();
    }
    protected virtual string GetFurtherDataQuestion() => "";
    /// <summary>Offers the workflow's next step, or ends the workflow.</summary>
    public virtual void AskNextDialog(bool fromFormCloseQuery) => ((VPWfDocumentController)mDocumentController).Workflow.AskNext((VPWfDocumentController)mDocumentController, fromFormCloseQuery);
    public void StopCallback() => mStop = true;
    public bool IsLoading() => mLoading;
    public override bool IsReloadable() => !mLoading && base.IsReloadable();

    /// <summary>Reads the callback row by row (the user's events are served between rows; during an entry only the workflow employee's rows are kept), then Finished.</summary>
    public override void Reload()
    {
      ClearBos();
      mLoading = true;
      mStop = false;
      mDocumentController.UpdateActions();
      VException error = null;
      using (CB callback = GetCallback())
      {
        try
        {
          for (T bo = PopFront(callback); bo != null && !mStop; bo = PopFront(callback))
          {
            mBos.Add(bo);
            Application.DoEvents();
          }
        }
        catch (InternalException) { }
        catch (VException e) { error = e; }
      }
      VPWfDocumentController controller = (VPWfDocumentController)mDocumentController;
      if (controller.IsFromEntry) mBos.RemoveAll(b => b.Get("Employee") != controller.WfEmployment.Get("Employee"));
      mLoading = false;
      Finished();
      if (error != null) mCallbackListener?.RaiseException(error);
    }

    /// <summary>Shows the rows and selects the first, or a new row at the end (a workflow's further record).</summary>
    public override void FillAndSelect()
    {
      base.FillAndSelect();
      if (mBos.Count > 0 && mBos[mBos.Count - 1].IsNew()) SetSelected(mBos.Count - 1);
    }

    /// <summary>Shows the rows read and selects the one SetmPos finds (else the first).</summary>
    public virtual void Finished()
    {
      FillAndSelect();
      SetmPos();
      if (IsValid()) mGrid.SelectRow(mPos);
      SetGridFormat();
      mChanged = false;
      mDocumentController.UpdateActions();
    }

    /// <summary>
    /// Ends the cell edit (a typed search text is looked up), checks, takes over and stores the
    /// selected row; the list is read again with the stored row selected (added at the end when
    /// the query does not find it, e.g. valid only later). During an entry only the workflow
    /// employee's rows are read, and the rows stored before in it stay as well.
    /// </summary>
    public override void Save()
    {
      mGrid.EndEdit();
      VPWfDocumentController controller = (VPWfDocumentController)mDocumentController;
      if (controller.IsEmployeeCopy)
      {
        SaveEmployeeCopy(controller);
        return;
      }
      CheckValues();
      RetrieveData();
      T saved = GetSelected();
      Store.Save(saved);
      List<T> kept = controller.IsFromEntry ? mBos.FindAll(b => !b.IsNew()) : new List<T> { saved };
      Reload();
      List<T> missing = kept.FindAll(k => mBos.FindIndex(b => b.ObjectID == k.ObjectID) < 0);
      if (missing.Count > 0)
      {
        mBos.AddRange(missing);
        FillAndSelect();
      }
      mGrid.SelectRow(mBos.FindIndex(b => b.ObjectID == saved.ObjectID));
      if (!controller.IsFromEntry) return;
      if (TVMessageDialog.MessageDlg(GetFurtherDataQuestion(), MessageBoxIcon.Question, MessageBoxButtons.YesNo) == DialogResult.Yes) CreateFromWorkflow();
      else controller.Workflow.AskNext(controller, false);
    }

    /// <summary>
    /// An employee copy stores every copied row, each filled (FillData takes it for the new employee)
    /// with the values typed into its row; then the workflow goes on.
    /// </summary>
    private void SaveEmployeeCopy(VPWfDocumentController controller)
    {
      for (mPos = 0; mPos < mBos.Count; mPos++)
      {
        object[] typed = new object[mGrid.ColumnCount];
        for (int col = 0; col < typed.Length; col++) typed[col] = mGrid.GetCellValue(col, mPos);
        FillData();
        for (int col = 0; col < typed.Length; col++) mGrid.SetCellValue(col, mPos, typed[col]);
        CheckValues();
        RetrieveData();
        Store.Save(mBos[mPos]);
      }
      mPos = mBos.Count - 1;
      mChanged = false;
      controller.Workflow.AskNext(controller, false);
    }

    /// <summary>
    /// The detail button of a cell: the search of the object the row's business object takes in
    /// that column (the company's employees by number, the wage factors by code or description);
    /// a typed text that takes no hit is cleared from the cell. The row's other cells are taken into
    /// its business object first, so the row filled anew keeps what is typed there.
    /// </summary>
    public override void GridDetailInvoked(int col, int row, ref string s, bool mustShow)
    {
      if (!(GetPos(row) is IPDetailBo bo) || bo.GetDetailType(col) == null) return;
      VRecord picked = null;
      string company = mDocumentController.GetCurrentCompany().ObjectID;
      if (bo.GetDetailType(col) == typeof(EmployeeShort))
        using (TVEmployeeSearchForm form = new TVEmployeeSearchForm())
          picked = form.Execute(company, form.Find(company, s, ""), mustShow) == DialogResult.OK ? form.GetSelected() : null;
      else if (bo.GetDetailType(col) == typeof(WageFactor))
        using (TVWageFactorSearchForm form = new TVWageFactorSearchForm())
          picked = form.Search(s, mustShow);
      if (picked == null && mustShow) return;
      if (picked == null) mGrid.SetCellValue(col, row, "");
      mPos = row;
      mChanged = true;
      RetrieveData();
      if (picked != null) bo.SetDetail(col, picked);
      FillData();
      mDocumentController.UpdateActions();
    }
  }
}
