// Stand-in for the GUI framework's document controller: holds the document's states, the one
// shown, the current company and the bound business object, and passes the host's actions on.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseComponents;
using BaseWrapper;
using PersonnelWrapper;

namespace VarCom10
{
  public class VDocumentController : IDisposable
  {
    protected TVDocument mDocument;
    protected List<VState> mStates = new List<VState>();
    protected VState mState;
    protected object mBoInterface;
    protected TVCompanyComboBox mCompanyComboBox;
    public int mUpdateCount;

    public VDocumentController(TVDocument document) { mDocument = document; }

    public TVDocument GetVDocument() => mDocument;
    public VState GetState() => mState;
    public void AddState(VState state) => mStates.Add(state);
    public void SetBoInterface(object bo) => mBoInterface = bo;
    public bool IsInUpdate() => mUpdateCount > 0;

    public virtual void SetState(VState state)
    {
      mState = state;
      state.Initialize();
      mDocument.SetActivePageIndex(state.GetPageIndex());
      UpdateActions();
    }

    /// <summary>Fills the company box from the server and follows its selection.</summary>
    public void InitCompanyComboBox(TVCompanyComboBox box)
    {
      mCompanyComboBox = box;
      box.Fill(Store.Active<Company>());
      box.SelectedIndexChanged += (s, e) => CompanySelectionChanged(box.SelectedIndex);
    }

    public virtual Company GetCurrentCompany() => mCompanyComboBox?.GetSelectedCompany() ?? Store.Active<Company>().FirstOrDefault();

    public virtual void CompanySelectionChanged(int index)
    {
      mState?.CompanySelectionChanged(index);
      UpdateActions();
    }

    public virtual void UpdateActions() => mDocument.UpdateVActions();
    public virtual void ShowException(Exception e) => TVMessageForm.ShowException(e);

    /// <summary>Runs an action on the state; the server's error is shown, then the actions follow the state.</summary>
    private void Run(Action action) { try { action(); } catch (VException e) { ShowException(e); } UpdateActions(); }
    public virtual void Print() => Run(() => mState?.Print());
    public virtual void Delete() => Run(() => mState?.Delete());
    public virtual void Create() => Run(() => mState?.Create());
    public virtual void Reload() => Run(() => mState?.Reload());
    public virtual void Save() => Run(() => mState?.Save());
    public virtual void NextPage() => mState?.NextState(StateNavigation.NEXT_STATE);
    public virtual void PreviousPage() => mState?.NextState(StateNavigation.PREVIOUS_STATE);
    public void First() => mState?.First();
    public void Previous() => mState?.Previous();
    public void Next() => mState?.Next();
    public void Last() => mState?.Last();
    public virtual bool OnClose() => true;
    public virtual void ReceiveMessage(int messageId, object obj) { }

    public virtual bool IsCompanySelectionEnabled() => true;
    public virtual bool IsCompanySelectable() => mState != null && mState.IsCompanySelectable();
    public virtual bool IsReloadable() => mState != null && mState.IsReloadable();
    public virtual bool IsStateEnabled(int direction) => mState != null && mState.IsStateEnabled(direction);
    public virtual bool IsFirstItem() => mState == null || mState.IsFirstItem();
    public virtual bool IsLastItem() => mState == null || mState.IsLastItem();
    public virtual bool IsSaveable() => mState != null && mState.IsSaveable();
    public virtual bool IsCreateable() => mState != null && mState.IsCreateable();
    public virtual bool IsDeleteable() => mState != null && mState.IsDeleteable();
    public virtual bool IsPrintable() => mState != null && mState.IsPrintable();

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) { }
  }
}
