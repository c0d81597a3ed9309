/*
 * Builds the employment document as a two-page view, with the list frame on page 0 and the detail
 * frame on page 1, under a toolbar that holds the company box and seven actions made by NewAction.
 * Initialize creates the controller and five states. It links the detail state back to the list
 * state and gives it the cost-center, cost-unit and error list states. It then registers the list
 * and detail states with the controller and starts on the list. Each action handler forwards to
 * the list state, the detail state or the controller, and most then call UpdateVActions so the
 * enable flags follow the new situation. Closing and disposal both go through the controller.
 */
using System;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// Form of the employments: the list page and the detail page, the company box and the
	/// actions of the history and effective-date views, the stop of a load, and the correction of
	/// entry, change of personnel number, migration and reference of the detail.
	/// </summary>
	public class TVEEEmploymentDBTForm : TVDocument
	{
		/// <summary>
		/// The five states are built in Initialize and stay null before it; UpdateVActions reads
		/// the list and detail states only after its controller check has passed.
		/// </summary>
		public EEEmploymentDBTCBListState mEEEmploymentDBTCBListState;
		public EEEmploymentDBTDetailState mEEEmploymentDBTDetailState;
		public EEEmplPartCostCenterDBTListState mEEEmplPartCostCenterDBTListState;
		public EEEmplPartCostUnitDBTListState mEEEmplPartCostUnitDBTListState;
		public EEEmploymentDBTErrorListState mEEEmploymentDBTErrorListState;

		public VarCom10.TVToolBar ClientToolBar;
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public System.Windows.Forms.TabPage ListTabSheet;
		public System.Windows.Forms.TabPage DetailTabSheet;
		public TVEEEmploymentDBTCBListFrame VEEEmploymentDBTCBListFrame1;
		public TVEEEmploymentDBTDetailFrame VEEEmploymentDBTDetailFrame1;
		public VarCom10.TTntActionList ActionList1;
		public Burkovsky.Controls.TTntAction HistoryAction;
		public Burkovsky.Controls.TTntAction EffectiveAction;
		public Burkovsky.Controls.TTntAction StopAction;
		public Burkovsky.Controls.TTntAction CorrectionOfEntryAction;
		public Burkovsky.Controls.TTntAction ChangePersonnelnumberAction;
		public Burkovsky.Controls.TTntAction MigrationAction;
		public Burkovsky.Controls.TTntAction ReferenceAction;
		private System.ComponentModel.IContainer components;

		//Controllers
		private EEEmploymentDBTController mEEEmploymentDBTController;

		/// <summary>
		/// Only the controls are built here; the controller and states exist once the host calls
		/// Initialize, and until then the actions have nothing to act on.
		/// </summary>
		public TVEEEmploymentDBTForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The first open form is taken as the main window and becomes the MDI parent.
		/// </summary>
		private void TVEEEmploymentDBTForm_Load(object sender, EventArgs e)
		{
			this.MdiParent = Application.OpenForms[0];
			this.Icon = Application.OpenForms[0].Icon;
		}

		/// <summary>
		/// Closing is cancelled when the controller's OnClose returns false.
		/// </summary>
		private void FormCloseQuery(object Sender, FormClosingEventArgs e)
		{
			// A form closed before Initialize has no controller, so it closes without asking.
			e.Cancel = mEEEmploymentDBTController != null && !mEEEmploymentDBTController.OnClose();
		}

		/// <summary>
		/// Returns null before Initialize has run.
		/// </summary>
		public override VDocumentController GetDocumentController()
		{
			return mEEEmploymentDBTController;
		}

		public override void Initialize()
		{
			// The controller is created first because every state constructor below takes it.
			mEEEmploymentDBTController = new EEEmploymentDBTController(this);
			TVEEEmploymentDBTDetailFrame detailFrame = VEEEmploymentDBTDetailFrame1;
			// The list state gets null as its third argument and is then passed as the detail
			// state's third argument, which links the detail back to the list.
			mEEEmploymentDBTCBListState = new EEEmploymentDBTCBListState(VEEEmploymentDBTCBListFrame1, mEEEmploymentDBTController, null);
			mEEEmploymentDBTDetailState = new EEEmploymentDBTDetailState(detailFrame, mEEEmploymentDBTController, mEEEmploymentDBTCBListState);
			// The cost-center, cost-unit and error states work on grids inside the detail frame;
			// they reach the detail state through the setters below and are not added to the
			// controller with AddState.
			mEEEmplPartCostCenterDBTListState = new EEEmplPartCostCenterDBTListState(detailFrame.VEEEmplPartCostCenterDBTListFrame1, mEEEmploymentDBTController);
			mEEEmplPartCostUnitDBTListState = new EEEmplPartCostUnitDBTListState(detailFrame.VEEEmplPartCostUnitDBTListFrame1, mEEEmploymentDBTController);
			mEEEmploymentDBTErrorListState = new EEEmploymentDBTErrorListState(detailFrame.ErrorVStateGrid, mEEEmploymentDBTController);
			mEEEmploymentDBTDetailState.SetEEEmplPartCostCenterDBTListState(mEEEmplPartCostCenterDBTListState);
			mEEEmploymentDBTDetailState.SetEEEmplPartCostUnitDBTListState(mEEEmplPartCostUnitDBTListState);
			mEEEmploymentDBTDetailState.SetEEEmploymentDBTErrorListState(mEEEmploymentDBTErrorListState);
			// The combo boxes of the enums show the controller's string lists.
			detailFrame.DsmRgnOnPartOfVComboBox.VItems = mEEEmploymentDBTController.GetDsmRgnOnPartOfEnumStringList();
			detailFrame.EmploymentDBTCategoryEnumVComboBox.VItems = mEEEmploymentDBTController.GetEmploymentDBTCategoryEnumStringList();
			detailFrame.TypeOfEmploymentDBTVComboBox.VItems = mEEEmploymentDBTController.GetTypeOfEmploymentDBTEnumStringList();
			detailFrame.GroupOfPerformanceEnumVComboBox.VItems = mEEEmploymentDBTController.GetGroupOfPerformanceEnumStringList();
			detailFrame.TypeOfEarnedIncomVComboBox.VItems = mEEEmploymentDBTController.GetTypeOfEarnedIncomEnumStringList();
			detailFrame.TypeOfTimeOffVComboBox.VItems = mEEEmploymentDBTController.GetTypeOfTimeOffEnumStringList();
			// The states have to be registered with the controller before SetState selects one.
			mEEEmploymentDBTController.AddState(mEEEmploymentDBTCBListState);
			mEEEmploymentDBTController.AddState(mEEEmploymentDBTDetailState);
			// The indices match the order in which ListTabSheet and DetailTabSheet were added to
			// VPageControlWithoutTabs1, which SetActivePageIndex then selects.
			mEEEmploymentDBTCBListState.SetPageIndex(0);
			mEEEmploymentDBTDetailState.SetPageIndex(1);
			mEEEmploymentDBTController.SetState(mEEEmploymentDBTCBListState);
			// The company box is filled only after the list state is the current state.
			mEEEmploymentDBTController.InitCompanyComboBox(FirmaComboBox);
			// First refresh of all enable flags, now that the controller and states exist.
			UpdateVActions();
		}

		/// <summary>
		/// Recomputes every toolbar and action enable flag from the controller and the states;
		/// this does nothing until Initialize has created the controller.
		/// </summary>
		public override void UpdateVActions()
		{
			if (mEEEmploymentDBTController == null)
				return;
			FirmaComboBox.Enabled = mEEEmploymentDBTController.IsCompanySelectable();
			SetReload(mEEEmploymentDBTController.IsReloadable());
			SetBack(mEEEmploymentDBTController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
			SetDetail(mEEEmploymentDBTController.IsStateEnabled(StateNavigation.NEXT_STATE));
			// Next and Last share one flag, and so do Previous and First; on the last item Next
			// and Last are off, while Previous and First still follow IsFirstItem.
			SetNext(!mEEEmploymentDBTController.IsLastItem());
			SetPrevious(!mEEEmploymentDBTController.IsFirstItem());
			SetLast(!mEEEmploymentDBTController.IsLastItem());
			SetFirst(!mEEEmploymentDBTController.IsFirstItem());
			SetSave(mEEEmploymentDBTController.IsSaveable());
			SetNew(mEEEmploymentDBTController.IsCreateable());
			SetDelete(mEEEmploymentDBTController.IsDeleteable());
			SetPrint(mEEEmploymentDBTController.IsPrintable());
			// History and Effective are both enabled by the same controller check.
			HistoryAction.Enabled = mEEEmploymentDBTController.IsHEEnabled();
			EffectiveAction.Enabled = mEEEmploymentDBTController.IsHEEnabled();
			// Stop is enabled only while the list state reports a load in progress.
			StopAction.Enabled = mEEEmploymentDBTCBListState.IsLoading();
			// The four detail actions take their flags from the detail state, not the controller.
			CorrectionOfEntryAction.Enabled = mEEEmploymentDBTDetailState.IsCorrectionOfEntryEnabled();
			ChangePersonnelnumberAction.Enabled = mEEEmploymentDBTDetailState.IsChangePersonnelnumberEnabled();
			MigrationAction.Enabled = mEEEmploymentDBTDetailState.IsMigrationEnabled();
			ReferenceAction.Enabled = mEEEmploymentDBTDetailState.IsReferenceEnabled();
		}

		public override void SetActivePageIndex(int index)
		{
			// Index 0 shows the list page and index 1 the detail page, as set in Initialize.
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}

		private void HistoryActionExecute(object sender, EventArgs e)
		{
			// History and Effective go to the list state and, unlike the detail actions, do not
			// call UpdateVActions afterwards.
			mEEEmploymentDBTCBListState.HistoryExecuted();
		}

		private void EffectiveActionExecute(object sender, EventArgs e)
		{
			mEEEmploymentDBTCBListState.EffectiveExecuted();
		}

		private void StopActionExecute(object sender, EventArgs e)
		{
			mEEEmploymentDBTController.StopExecuted();
		}

		private void CorrectionOfEntryActionExecute(object sender, EventArgs e)
		{
			// The detail state acts first; ShowStored then reads the result of the controller's
			// correction dialog, and UpdateVActions comes last so the flags reflect the outcome.
			mEEEmploymentDBTDetailState.CorrectionOfEntryExecuted();
			// Only the correction's own save takes the entry date of the dialog.
			mEEEmploymentDBTController.SetSaveWithEntryDate(false);
			ShowStored(mEEEmploymentDBTController.GetCorrectionOfEntryOkCancelDialogDBT());
			UpdateVActions();
		}

		private void ChangePersonnelnumberActionExecute(object sender, EventArgs e)
		{
			// The same sequence as the correction, without changing the entry-date flag.
			mEEEmploymentDBTDetailState.ChangePersonnelnumberExecuted();
			ShowStored(mEEEmploymentDBTController.GetChangePersonnelnumberOkCancelDialogDBT());
			UpdateVActions();
		}

		/// <summary>After the save of the dialog's OK the detail shows the record as stored.</summary>
		private void ShowStored(Form dialog)
		{
			// With OK and no pending change the detail is reinitialized. If the state is still
			// saveable after OK, or the dialog was not confirmed, the detail is left as it is.
			if (dialog.DialogResult == DialogResult.OK && !mEEEmploymentDBTDetailState.IsSaveable())
				mEEEmploymentDBTDetailState.Initialize();
		}

		private void MigrationActionExecute(object sender, EventArgs e)
		{
			// Migration and reference open no dialog here, so only the flags are refreshed
			// afterwards.
			mEEEmploymentDBTDetailState.MigrationExecuted();
			UpdateVActions();
		}

		private void ReferenceActionExecute(object sender, EventArgs e)
		{
			mEEEmploymentDBTDetailState.ReferenceExecuted();
			UpdateVActions();
		}

		/// <summary>
		/// The states and the controller are disposed with the form; the finally block runs base
		/// disposal even when one of them throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The null-conditional calls cover a form that is disposed before Initialize
					// ran.
					mEEEmploymentDBTDetailState?.Dispose();
					mEEEmploymentDBTCBListState?.Dispose();
					mEEEmploymentDBTController?.Dispose();
					components?.Dispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
				base.Dispose(disposing);
		}

		/// <summary>
		/// Creates an action with the given ID and text, hooks its handler and adds it to
		/// ActionList1. It then adds a toolbar button with the same text and binds the button to
		/// the action with SetAction. ActionList1 and ClientToolBar must already exist when this is
		/// called, and buttons appear in the order of the calls, after the company box.
		/// </summary>
		private TTntAction NewAction(string id, string text, EventHandler execute)
		{
			TTntAction action = new TTntAction { ID = id, Text = text };
			action.Execute += execute;
			this.ActionList1.Actions.Add(action);
			ToolStripButton button = new ToolStripButton(text);
			this.ClientToolBar.Items.Add(button);
			this.ActionList1.SetAction(button, action);
			return action;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ClientToolBar = new VarCom10.TVToolBar();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.DetailTabSheet = new System.Windows.Forms.TabPage();
			this.VEEEmploymentDBTCBListFrame1 = new TVEEEmploymentDBTCBListFrame();
			this.VEEEmploymentDBTDetailFrame1 = new TVEEEmploymentDBTDetailFrame();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.ClientToolBar.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClientToolBar
			// 
			this.ClientToolBar.Items.Add(this.FirmaComboBox);
			this.FirmaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FirmaComboBox.Width = 220;
			this.HistoryAction = this.NewAction("HistoryAction", "Historie", this.HistoryActionExecute);
			this.EffectiveAction = this.NewAction("EffectiveAction", "Stichtag", this.EffectiveActionExecute);
			this.StopAction = this.NewAction("StopAction", "Stopp", this.StopActionExecute);
			this.CorrectionOfEntryAction = this.NewAction("CorrectionOfEntryAction", "Eintrittskorrektur", this.CorrectionOfEntryActionExecute);
			this.ChangePersonnelnumberAction = this.NewAction("ChangePersonnelnumberAction", "Personalnr. ändern", this.ChangePersonnelnumberActionExecute);
			this.MigrationAction = this.NewAction("MigrationAction", "Migration", this.MigrationActionExecute);
			this.ReferenceAction = this.NewAction("ReferenceAction", "Referenz", this.ReferenceActionExecute);
			// 
			// VPageControlWithoutTabs1
			// 
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.TabPages.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.TabPages.Add(this.DetailTabSheet);
			this.ListTabSheet.Text = "Liste";
			this.ListTabSheet.Controls.Add(this.VEEEmploymentDBTCBListFrame1);
			this.DetailTabSheet.Text = "Detail";
			this.DetailTabSheet.Controls.Add(this.VEEEmploymentDBTDetailFrame1);
			this.VEEEmploymentDBTCBListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VEEEmploymentDBTDetailFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// TVEEEmploymentDBTForm
			// 
			this.ClientSize = new System.Drawing.Size(960, 520);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.ClientToolBar);
			this.Controls.Add(this.ActionList1);
			this.Name = "TVEEEmploymentDBTForm";
			this.Text = "Beschäftigung";
			this.Load += new System.EventHandler(this.TVEEEmploymentDBTForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.ClientToolBar.ResumeLayout(false);
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
