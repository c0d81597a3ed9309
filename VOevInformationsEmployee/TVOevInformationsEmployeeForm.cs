/*
 * Hosts two list frames on a tabless page control, the list page and the history page, each driven
 * by its own OevInformationsEmployeeListState, with one OevInformationsEmployeeController that
 * owns both states. Initialize builds the controller first, then the states, registers them, gives
 * each its page index and makes the list state current; UpdateVActions then copies the
 * controller's answers onto the toolbar and the host's actions. On load the form becomes an MDI
 * child of the first open form and borrows that form's actions for its own buttons. Closing first
 * asks the controller; once closed, the states and then the controller are disposed.
 */
using System;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;
using VarCom10.NullStrings;

namespace VOevInformationsEmployee
{
    /// <summary>
    /// Das Formular der OEV-Informationen der Mitarbeiter, wie es der Host oeffnet
    /// </summary>
    public class TVOevInformationsEmployeeForm : TVDocument
    {
        /// <summary>
        /// State of the list page; it is also passed to the history state, which follows it.
        /// </summary>
        public OevInformationsEmployeeListState mOevInformationsEmployeeListState;
        /// <summary>
        /// Uses the same state class as the list, bound to the second frame.
        /// </summary>
        public OevInformationsEmployeeListState mOevInformationsEmployeeHistoryState;

        public VarCom10.TVToolBar ClientToolBar;
        public System.Windows.Forms.ToolStripButton FirstToolButton;
        public System.Windows.Forms.ToolStripButton UpToolButton;
        public System.Windows.Forms.ToolStripButton DownToolButton;
        public System.Windows.Forms.ToolStripButton LastToolButton;
        public VarCom10.TVCompanyComboBox FirmaComboBox;
        public System.Windows.Forms.ToolStripButton ReloadToolButton;
        public System.Windows.Forms.ToolStripButton SaveToolButton;
        public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public System.Windows.Forms.TabPage ListTabSheet;
        public TVOevInformationsEmployeeListFrame VOevInformationsEmployeeListFrame1;
        public System.Windows.Forms.TabPage HistoryTabSheet;
        public TVOevInformationsEmployeeListFrame VOevInformationsEmployeeListFrame2;

        //Controllers
        private OevInformationsEmployeeController mOevInformationsEmployeeController;

        public TVOevInformationsEmployeeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null before Initialize and after FormDestroy has cleared the field.
        /// </summary>
        public override VDocumentController GetDocumentController()
        {
            return mOevInformationsEmployeeController;
        }

        public override void Initialize()
        {
            mOevInformationsEmployeeController = new OevInformationsEmployeeController(this);
            // On the first call the field is still null when it is passed as the third argument,
            // while the history state below receives the list state just created.
            mOevInformationsEmployeeListState = new OevInformationsEmployeeListState(VOevInformationsEmployeeListFrame1, mOevInformationsEmployeeController, mOevInformationsEmployeeListState);
            // The history list follows the list state and shows the versions of its selected record.
            mOevInformationsEmployeeHistoryState = new OevInformationsEmployeeListState(VOevInformationsEmployeeListFrame2, mOevInformationsEmployeeController, mOevInformationsEmployeeListState);
            // Both states are registered with the one controller, so its navigation and action
            // queries cover both pages.
            mOevInformationsEmployeeController.AddState(mOevInformationsEmployeeListState);
            mOevInformationsEmployeeController.AddState(mOevInformationsEmployeeHistoryState);

            // The indices match the order in which InitializeComponent adds the pages:
            // ListTabSheet is 0 and HistoryTabSheet is 1.
            mOevInformationsEmployeeListState.SetPageIndex(0);
            mOevInformationsEmployeeHistoryState.SetPageIndex(1);
            // The list state is current at start, so the history page stays behind it until the
            // controller switches state.
            mOevInformationsEmployeeController.SetState(mOevInformationsEmployeeListState);
            // The controller fills the company box; UpdateVActions later decides whether it is
            // shown and whether it can be changed.
            mOevInformationsEmployeeController.InitCompanyComboBox(FirmaComboBox);

            // Brings the toolbar in line with the state just set.
            UpdateVActions();
        }

        /// <summary>
        /// Recomputes the toolbar and the host's actions from the controller; nothing before
        /// Initialize has created it.
        /// </summary>
        public override void UpdateVActions()
        {
            if (mOevInformationsEmployeeController != null)
            {
                // Visibility and enabling are asked separately, so the box can be shown but
                // locked.
                FirmaComboBox.Visible = mOevInformationsEmployeeController.IsCompanySelectionEnabled();
                FirmaComboBox.Enabled = mOevInformationsEmployeeController.IsCompanySelectable();
                SetReload(mOevInformationsEmployeeController.IsReloadable());
                SetBack(mOevInformationsEmployeeController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
                SetDetail(mOevInformationsEmployeeController.IsStateEnabled(StateNavigation.NEXT_STATE));
                // Next and Last depend on the same test, as do Previous and First, so each pair is
                // always enabled together.
                SetNext(!mOevInformationsEmployeeController.IsLastItem());
                SetPrevious(!mOevInformationsEmployeeController.IsFirstItem());
                SetLast(!mOevInformationsEmployeeController.IsLastItem());
                SetFirst(!mOevInformationsEmployeeController.IsFirstItem());
                SetSave(mOevInformationsEmployeeController.IsSaveable());
                SetNew(mOevInformationsEmployeeController.IsCreateable());
                SetDelete(mOevInformationsEmployeeController.IsDeleteable());
                SetPrint(mOevInformationsEmployeeController.IsPrintable());
                // The form-level actions are set first; then each state refreshes the actions of
                // its own frame.
                mOevInformationsEmployeeListState.UpdateActions();
                mOevInformationsEmployeeHistoryState.UpdateActions();
            }
        }

        public override void SetActivePageIndex(int index)
        {
            // Index 0 shows the list page and 1 the history page.
            VPageControlWithoutTabs1.ActivePageIndex = index;
        }

        /// <summary>
        /// The list frame hides its top panel and the history frame hides its filter page; the
        /// close and load handlers are hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ClientToolBar = new VarCom10.TVToolBar();
            this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
            this.UpToolButton = new System.Windows.Forms.ToolStripButton();
            this.DownToolButton = new System.Windows.Forms.ToolStripButton();
            this.LastToolButton = new System.Windows.Forms.ToolStripButton();
            this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
            this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
            this.SaveToolButton = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.ListTabSheet = new System.Windows.Forms.TabPage();
            this.VOevInformationsEmployeeListFrame1 = new VOevInformationsEmployee.TVOevInformationsEmployeeListFrame();
            this.HistoryTabSheet = new System.Windows.Forms.TabPage();
            this.VOevInformationsEmployeeListFrame2 = new VOevInformationsEmployee.TVOevInformationsEmployeeListFrame();
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.ListTabSheet.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClientToolBar
            // 
            this.ClientToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FirstToolButton, this.UpToolButton, this.DownToolButton, this.LastToolButton, this.FirmaComboBox, this.ReloadToolButton, this.SaveToolButton });
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.FirstToolButton.Text = "First";
            this.UpToolButton.Text = "Up";
            this.DownToolButton.Text = "Down";
            this.LastToolButton.Text = "Last";
            this.FirmaComboBox.Name = "FirmaComboBox";
            this.FirmaComboBox.Size = new System.Drawing.Size(192, 23);
            this.ReloadToolButton.Text = "Laden";
            this.SaveToolButton.Text = "Speichern";
            // 
            // VPageControlWithoutTabs1
            // 
            this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
            this.VPageControlWithoutTabs1.Controls.Add(this.HistoryTabSheet);
            this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
            // 
            // ListTabSheet
            // 
            this.ListTabSheet.Controls.Add(this.VOevInformationsEmployeeListFrame1);
            this.ListTabSheet.Name = "ListTabSheet";
            this.ListTabSheet.Text = "Liste";
            this.VOevInformationsEmployeeListFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VOevInformationsEmployeeListFrame1.Name = "VOevInformationsEmployeeListFrame1";
            this.VOevInformationsEmployeeListFrame1.PTopPanel1.Visible = false;
            // 
            // HistoryTabSheet: the history list has no filter
            // 
            this.HistoryTabSheet.Controls.Add(this.VOevInformationsEmployeeListFrame2);
            this.HistoryTabSheet.Name = "HistoryTabSheet";
            this.HistoryTabSheet.Text = "Historie";
            this.VOevInformationsEmployeeListFrame2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VOevInformationsEmployeeListFrame2.Name = "VOevInformationsEmployeeListFrame2";
            this.VOevInformationsEmployeeListFrame2.PageControl1.Visible = false;
            // 
            // TVOevInformationsEmployeeForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ID = "VOevInformationsEmployeeForm";
            this.Name = "TVOevInformationsEmployeeForm";
            this.Text = "ÖD-Informationen Mitarbeiter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
            this.Load += new System.EventHandler(this.TVOevInformationsEmployeeForm_Load);
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.ListTabSheet.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The states are disposed before the controller; the controller reference is cleared so
        /// UpdateVActions does nothing after close.
        /// </summary>
        private void FormDestroy(object Sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Disposal runs in reverse order of creation: history state, list state, then the
            // controller.
            if (mOevInformationsEmployeeHistoryState != null)
            {
                mOevInformationsEmployeeHistoryState.Dispose();
            }
            if (mOevInformationsEmployeeListState != null)
            {
                mOevInformationsEmployeeListState.Dispose();
            }
            if (mOevInformationsEmployeeController != null)
            {
                mOevInformationsEmployeeController.Dispose();
            }
            mOevInformationsEmployeeController = null;
        }

        private void FormCloseQuery(object Sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A false answer from OnClose cancels the close, so FormDestroy runs only when closing
            // went ahead.
            e.Cancel = !mOevInformationsEmployeeController.OnClose();
        }

        /// <summary>
        /// The first open form is the main window: it becomes the MDI parent, and the navigation,
        /// reload and save buttons are bound to its actions.
        /// </summary>
        private void TVOevInformationsEmployeeForm_Load(object sender, System.EventArgs e)
        {
            // The first entry of OpenForms is taken as the main window that hosts this form.
            Form lMain = Application.OpenForms[0];
            this.MdiParent = lMain;
            this.Icon = lMain.Icon;

            // The action list owning ReloadAction is used to bind all six buttons.
            TTntActionList lMainActionList = (VarCom10.TTntActionList)NetHelpers.FindActionByName(lMain, "ReloadAction").ActionList;
            lMainActionList.SetAction(this.FirstToolButton, NetHelpers.FindActionByName(lMain, "FirstAction"));
            // Up is bound to PreviousAction and Down to NextAction.
            lMainActionList.SetAction(this.UpToolButton, NetHelpers.FindActionByName(lMain, "PreviousAction"));
            lMainActionList.SetAction(this.DownToolButton, NetHelpers.FindActionByName(lMain, "NextAction"));
            lMainActionList.SetAction(this.LastToolButton, NetHelpers.FindActionByName(lMain, "LastAction"));
            lMainActionList.SetAction(this.ReloadToolButton, NetHelpers.FindActionByName(lMain, "ReloadAction"));
            lMainActionList.SetAction(this.SaveToolButton, NetHelpers.FindActionByName(lMain, "SaveAction"));
        }
    }
}
