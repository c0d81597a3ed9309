/*
 * Runs the wage factor document as two pages under one controller: the CB list state on page 0 and
 * a history list state chained to it on page 1. The constructor only builds the controls, and
 * Initialize must run after it because both states wrap the frames created there. Initialize
 * registers both states, starts in the CB list, fills the company combo box and then refreshes
 * every action. UpdateVActions copies the controller's answers onto the host's actions and both
 * frames. Messages from the details control load one employee's entries, and closing asks the
 * controller first and then disposes the states and the controller.
 */
using System;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;
using VarCom10.NullStrings;

namespace VEEWageFactorDBT
{
	/// <summary>
	/// The form of the employees' wage factors: the callback list first, the history list of the
	/// selected entry as the next state.
	/// </summary>
	public class TVEEWageFactorDBTForm : TVDocument
	{
		public EEWageFactorDBTCBListState mCBListState;
		public EEWageFactorDBTListState mListState;

		public VarCom10.TVToolBar ClientToolBar;
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
		public System.Windows.Forms.ToolStripButton HistoryToolButton;
		public System.Windows.Forms.ToolStripButton EffectiveToolButton;
		public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
		public System.Windows.Forms.TabPage CBListTabSheet;
		public System.Windows.Forms.TabPage ListTabSheet;
		public TVEEWageFactorDBTCBListFrame VEEWageFactorDBTCBListFrame1;
		public TVEEWageFactorDBTListFrame VEEWageFactorDBTListFrame1;
		public VarCom10.TVObjectDetails VObjectDetails1;

		//Controllers
		private EEWageFactorDBTController mController;

		public TVEEWageFactorDBTForm()
		{
			InitializeComponent();
		}

		public override VDocumentController GetDocumentController()
		{
			return mController;
		}

		public override void Initialize()
		{
			mController = new EEWageFactorDBTController(this);
			// A null third argument gives the CB list state no state to follow, so it heads the
			// chain.
			mCBListState = new EEWageFactorDBTCBListState(VEEWageFactorDBTCBListFrame1, mController, null);
			// The history list follows the callback list and shows the history of its selection.
			mListState = new EEWageFactorDBTListState(VEEWageFactorDBTListFrame1, mController, mCBListState);
			// The states are added in page order, CB list first.
			mController.AddState(mCBListState);
			mController.AddState(mListState);
			// These indexes match the order in which the tab sheets are added to the page control:
			// CBListTabSheet is 0 and ListTabSheet is 1.
			mCBListState.SetPageIndex(0);
			mListState.SetPageIndex(1);
			mController.SetState(mCBListState);
			mController.InitCompanyComboBox(FirmaComboBox);
			// This runs last because UpdateVActions returns early until mController is set, and it
			// calls into both states.
			UpdateVActions();
		}

		/// <summary>
		/// Recomputes the host's actions and both frames' actions from the controller; this does
		/// nothing until Initialize has created the controller.
		/// </summary>
		public override void UpdateVActions()
		{
			if (mController != null)
			{
				FirmaComboBox.Enabled = mController.IsCompanySelectable();
				SetReload(mController.IsReloadable());
				SetBack(mController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				SetDetail(mController.IsStateEnabled(StateNavigation.NEXT_STATE));
				// Next and Last share one condition, and Previous and First share another, so at
				// the last item both Next and Last are off.
				SetNext(!mController.IsLastItem());
				SetPrevious(!mController.IsFirstItem());
				SetLast(!mController.IsLastItem());
				SetFirst(!mController.IsFirstItem());
				SetSave(mController.IsSaveable());
				SetNew(mController.IsCreateable());
				SetDelete(mController.IsDeleteable());
				SetPrint(mController.IsPrintable());
				mCBListState.UpdateActions();
				mListState.UpdateActions();
			}
		}

		public override void SetActivePageIndex(int index)
		{
			// The index comes from the states' SetPageIndex values, so 0 shows the CB list and 1
			// shows the history.
			VPageControlWithoutTabs1.ActivePageIndex = index;
		}

		private void InitializeComponent()
		{
			this.ClientToolBar = new VarCom10.TVToolBar();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.HistoryToolButton = new System.Windows.Forms.ToolStripButton();
			this.EffectiveToolButton = new System.Windows.Forms.ToolStripButton();
			this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
			this.CBListTabSheet = new System.Windows.Forms.TabPage();
			this.ListTabSheet = new System.Windows.Forms.TabPage();
			this.VEEWageFactorDBTCBListFrame1 = new VEEWageFactorDBT.TVEEWageFactorDBTCBListFrame();
			this.VEEWageFactorDBTListFrame1 = new VEEWageFactorDBT.TVEEWageFactorDBTListFrame();
			this.VObjectDetails1 = new VarCom10.TVObjectDetails();
			this.ClientToolBar.SuspendLayout();
			this.VPageControlWithoutTabs1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClientToolBar
			// 
			this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FirmaComboBox, this.ReloadToolButton, this.HistoryToolButton, this.EffectiveToolButton });
			this.ClientToolBar.Name = "ClientToolBar";
			this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ClientToolBar.TabIndex = 0;
			// 
			// FirmaComboBox
			// 
			this.FirmaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(220, 23);
			// 
			// ReloadToolButton
			// 
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Text = "Laden";
			// 
			// HistoryToolButton
			// 
			this.VEEWageFactorDBTListFrame1.ActionList1.SetAction(this.HistoryToolButton, this.VEEWageFactorDBTListFrame1.HistoryAction);
			this.HistoryToolButton.Name = "HistoryToolButton";
			this.HistoryToolButton.Text = "Historie";
			// 
			// EffectiveToolButton
			// 
			this.VEEWageFactorDBTListFrame1.ActionList1.SetAction(this.EffectiveToolButton, this.VEEWageFactorDBTListFrame1.EffectiveAction);
			this.EffectiveToolButton.Name = "EffectiveToolButton";
			this.EffectiveToolButton.Text = "Wirksamkeit";
			// 
			// VPageControlWithoutTabs1
			// 
			this.VPageControlWithoutTabs1.Controls.Add(this.CBListTabSheet);
			this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
			this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
			this.VPageControlWithoutTabs1.TabIndex = 1;
			// 
			// CBListTabSheet
			// 
			this.CBListTabSheet.Controls.Add(this.VEEWageFactorDBTCBListFrame1);
			this.CBListTabSheet.Name = "CBListTabSheet";
			this.CBListTabSheet.Text = "Liste";
			// 
			// ListTabSheet
			// 
			this.ListTabSheet.Controls.Add(this.VEEWageFactorDBTListFrame1);
			this.ListTabSheet.Name = "ListTabSheet";
			this.ListTabSheet.Text = "Historie";
			// 
			// VEEWageFactorDBTCBListFrame1
			// 
			this.VEEWageFactorDBTCBListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VEEWageFactorDBTCBListFrame1.Name = "VEEWageFactorDBTCBListFrame1";
			// 
			// VEEWageFactorDBTListFrame1
			// 
			this.VEEWageFactorDBTListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VEEWageFactorDBTListFrame1.Name = "VEEWageFactorDBTListFrame1";
			// 
			// VObjectDetails1
			// 
			this.VObjectDetails1.Name = "VObjectDetails1";
			this.VObjectDetails1.Visible = false;
			this.VObjectDetails1.OnReceiveMessage += new PersonnelBosEEWrapper.MasterMessageEvent(this.VObjectDetails1ReceiveMessage);
			// 
			// TVEEWageFactorDBTForm
			// 
			this.ClientSize = new System.Drawing.Size(920, 560);
			this.Controls.Add(this.VPageControlWithoutTabs1);
			this.Controls.Add(this.ClientToolBar);
			this.Controls.Add(this.VObjectDetails1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ID = "VEEWageFactorDBTForm";
			this.Name = "TVEEWageFactorDBTForm";
			this.Text = "Lohnfaktoren";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.Load += new System.EventHandler(this.TVEEWageFactorDBTForm_Load);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.VPageControlWithoutTabs1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// A personnel number sent by another package loads that employee's entries.
		/// </summary>
		private void VObjectDetails1ReceiveMessage(int MessageID, object MessageObject)
		{
			// A message whose object is null or not an int is ignored, as is any message that
			// arrives before Initialize.
			if (mCBListState != null && MessageObject is int)
				mCBListState.LoadPnr((int)MessageObject);
		}

		/// <summary>
		/// The states are disposed before the controller, and the controller reference is cleared
		/// so UpdateVActions does nothing after close.
		/// </summary>
		private void FormDestroy(object Sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (mListState != null)
				mListState.Dispose();
			if (mCBListState != null)
				mCBListState.Dispose();
			if (mController != null)
				mController.Dispose();
			mController = null;
		}

		/// <summary>
		/// Closing is cancelled when the controller's OnClose returns false.
		/// </summary>
		private void FormCloseQuery(object Sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// With no controller, either before Initialize or after FormDestroy, Cancel is false
			// and the form closes.
			e.Cancel = mController != null && !mController.OnClose();
		}

		/// <summary>
		/// The first open form is the main window: it becomes the MDI parent and holds the reload
		/// action the toolbar button runs.
		/// </summary>
		private void TVEEWageFactorDBTForm_Load(object sender, System.EventArgs e)
		{
			this.MdiParent = Application.OpenForms[0];
			TTntAction reloadAction = NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction");
			// If the first open form has no action named ReloadAction, the reload button stays
			// unbound.
			if (reloadAction != null)
				((TTntActionList)reloadAction.ActionList).SetAction(this.ReloadToolButton, reloadAction);
		}
	}
}
