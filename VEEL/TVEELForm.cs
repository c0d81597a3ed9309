/*
 * Runs the EEL document with a single editing list state. Initialize creates the controller,
 * registers and selects that state, and fills the company box. The navigation and reload toolbar
 * buttons have no handlers of their own. On Load they are bound to the main window's First,
 * Previous, Next, Last and Reload actions, so pressing them runs the host's commands, whose enable
 * flags UpdateVActions sets. Closing asks the controller, and Dispose releases the state and then
 * the controller.
 */
using System;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;
using VarCom10.NullStrings;

namespace VEEL
{
	/// <summary>
	/// The EEL document: the company box, the navigation and reload buttons and the list frame.
	/// </summary>
	public class TVEELForm : TVDocument
	{
		public EELDisplayEditingListState mEELListState;

		public VarCom10.TVToolBar ClientToolBar;
		public System.Windows.Forms.ToolStripButton FirstToolButton;
		public System.Windows.Forms.ToolStripButton UpToolButton;
		public System.Windows.Forms.ToolStripButton DownToolButton;
		public System.Windows.Forms.ToolStripButton LastToolButton;
		public VarCom10.TVCompanyComboBox FirmaComboBox;
		public System.Windows.Forms.ToolStripButton ReloadToolButton;
		public TVEELDisplayEditingListFrame VEELDisplayEditingListFrame1;

		//Controllers
		private EELController mEELController;

		/// <summary>
		/// Only the controls are built here; the controller and list state come from Initialize.
		/// </summary>
		public TVEELForm()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
		}

		/// <summary>
		/// Returns null before Initialize and again after Dispose.
		/// </summary>
		public override VDocumentController GetDocumentController()
		{
			return mEELController;
		}

		public override void Initialize()
		{
			mEELController = new EELController(this);
			mEELListState = new EELDisplayEditingListState(VEELDisplayEditingListFrame1, mEELController, mEELListState);
			// The state must be added before SetState selects it.
			mEELController.AddState(mEELListState);
			mEELController.SetState(mEELListState);
			mEELController.InitCompanyComboBox(FirmaComboBox);

			UpdateVActions();
		}

		/// <summary>
		/// Recomputes the host's actions from the controller; does nothing until Initialize has
		/// created the controller.
		/// </summary>
		public override void UpdateVActions()
		{
			if (mEELController != null)
			{
				FirmaComboBox.Enabled = mEELController.IsCompanySelectable();
				SetReload(mEELController.IsReloadable());
				SetBack(mEELController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				SetDetail(mEELController.IsStateEnabled(StateNavigation.NEXT_STATE));
				// Next and Last share one flag, and so do Previous and First.
				SetNext(!mEELController.IsLastItem());
				SetPrevious(!mEELController.IsFirstItem());
				SetLast(!mEELController.IsLastItem());
				SetFirst(!mEELController.IsFirstItem());
				SetSave(mEELController.IsSaveable());
				SetNew(mEELController.IsCreateable());
				SetDelete(mEELController.IsDeleteable());
				SetPrint(mEELController.IsPrintable());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mEELListState?.Dispose();
				mEELController?.Dispose();
				// Clearing the field makes UpdateVActions skip and FormCloseQuery allow closing
				// once the controller is gone.
				mEELController = null;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ClientToolBar = new VarCom10.TVToolBar();
			this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
			this.UpToolButton = new System.Windows.Forms.ToolStripButton();
			this.DownToolButton = new System.Windows.Forms.ToolStripButton();
			this.LastToolButton = new System.Windows.Forms.ToolStripButton();
			this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
			this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
			this.VEELDisplayEditingListFrame1 = new VEEL.TVEELDisplayEditingListFrame();
			this.ClientToolBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClientToolBar
			// 
			this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FirstToolButton, this.UpToolButton, this.DownToolButton, this.LastToolButton, this.FirmaComboBox, this.ReloadToolButton });
			this.ClientToolBar.Name = "ClientToolBar";
			// 
			// FirstToolButton
			// 
			this.FirstToolButton.Name = "FirstToolButton";
			this.FirstToolButton.Text = "|<";
			this.FirstToolButton.ToolTipText = "Erster";
			// 
			// UpToolButton
			// 
			this.UpToolButton.Name = "UpToolButton";
			this.UpToolButton.Text = "<";
			this.UpToolButton.ToolTipText = "Voriger";
			// 
			// DownToolButton
			// 
			this.DownToolButton.Name = "DownToolButton";
			this.DownToolButton.Text = ">";
			this.DownToolButton.ToolTipText = "Nächster";
			// 
			// LastToolButton
			// 
			this.LastToolButton.Name = "LastToolButton";
			this.LastToolButton.Text = ">|";
			this.LastToolButton.ToolTipText = "Letzter";
			// 
			// FirmaComboBox
			// 
			this.FirmaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FirmaComboBox.Name = "FirmaComboBox";
			this.FirmaComboBox.Size = new System.Drawing.Size(250, 21);
			// 
			// ReloadToolButton
			// 
			this.ReloadToolButton.Name = "ReloadToolButton";
			this.ReloadToolButton.Text = "Laden";
			this.ReloadToolButton.ToolTipText = "Laden";
			// 
			// VEELDisplayEditingListFrame1
			// 
			this.VEELDisplayEditingListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VEELDisplayEditingListFrame1.Name = "VEELDisplayEditingListFrame1";
			// 
			// TVEELForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 530);
			this.Controls.Add(this.VEELDisplayEditingListFrame1);
			this.Controls.Add(this.ClientToolBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ID = "VEELForm";
			this.Name = "TVEELForm";
			this.Text = "EEL";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
			this.Load += new System.EventHandler(this.TVEELForm_Load);
			this.ClientToolBar.ResumeLayout(false);
			this.ClientToolBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Closing is cancelled when the controller's OnClose returns false; a form not yet initialized closes.
		/// </summary>
		private void FormCloseQuery(object Sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			e.Cancel = mEELController != null && !mEELController.OnClose();
		}

		/// <summary>
		/// The first open form is the host's main window: it becomes the MDI parent, and the
		/// navigation and reload buttons are bound to its actions of the same name.
		/// </summary>
		private void TVEELForm_Load(object sender, System.EventArgs e)
		{
			this.MdiParent = Application.OpenForms[0];
			this.Icon = Application.OpenForms[0].Icon;

			// The host's ReloadAction supplies the action list that binds all five buttons; the
			// other four actions are looked up by name on the same main window.
			TTntAction reloadAction = NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction");
			TTntActionList actionList = (TTntActionList)reloadAction.ActionList;
			actionList.SetAction(this.FirstToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
			actionList.SetAction(this.UpToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
			actionList.SetAction(this.DownToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
			actionList.SetAction(this.LastToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
			actionList.SetAction(this.ReloadToolButton, reloadAction);
		}
	}
}
