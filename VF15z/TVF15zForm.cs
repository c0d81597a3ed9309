/*
 * Runs a document window that shows one list page inside a tabless page control, under a toolbar
 * and above a status bar. Initialize creates the controller and a list state tied to the embedded
 * list frame, registers and selects that state, and fills the company box. UpdateVActions then
 * reads each toolbar and action enable flag from the controller and the list state. The archive,
 * call-archive and data-transfer handlers all forward to the list state. Print, navigation and
 * reload buttons are bound at load time to actions owned by the first open form. Closing asks the
 * controller for permission, and after close the state and controller are disposed.
 */
using System;
using VarCom10;
using VarCom10.Attributes;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10.NullStrings;
using ForwardSoftware.Windows.Forms;
using Le.ReportService;
    
namespace VF15z
{
	public class TVF15zForm : TVDocument
	{
		/// <summary>
		/// The list state is public and is read by UpdateVActions and by the archive, call-archive
		/// and data-transfer handlers; FormDestroy disposes it but leaves the reference set.
		/// </summary>
		public F15zListState mF15zListState;

		// Translated components
		private VarCom10.SharedImageList1 sharedImageList11;
        /// <summary>
        /// Built in InitializeComponent from the shared image lists and registered with components;
        /// it is ActionList1's image source, so action ImageIndex values such as 100 and 65 index
        /// into this list.
        /// </summary>
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        public VarCom10.TVToolBar ClientToolBar;
        public System.Windows.Forms.ToolStripSplitButton PrintButton;
        public System.Windows.Forms.ToolStripButton ArchivToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton8;
        public System.Windows.Forms.ToolStripButton FirstToolButton;
        public System.Windows.Forms.ToolStripButton UpToolButton;
        public System.Windows.Forms.ToolStripButton DownToolButton;
        public System.Windows.Forms.ToolStripButton LastToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton3;
        public System.Windows.Forms.ToolStripButton ProtokollButton;
        public VarCom10.TVCompanyComboBox FirmaComboBox;
        public System.Windows.Forms.ToolStripSeparator ToolButton2;
        public System.Windows.Forms.ToolStripButton ReloadToolButton;
        public System.Windows.Forms.ToolStripSeparator ToolButton4;
        public System.Windows.Forms.ToolStripButton TntToolButtonCallArchive;
        /// <summary>
        /// Holds ListTabSheet as its one page in the designer layout, so SetActivePageIndex and
        /// SetPageIndex(0) both refer to that sheet at index 0.
        /// </summary>
        public VarCom10.TVPageControlWithoutTabs VPageControlWithoutTabs1;
        public System.Windows.Forms.TabPage ListTabSheet;
        public TVF15zListFrame VF15zListFrame1;
        public System.Windows.Forms.StatusStrip BoStatusBar;
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction DataTransferAction;
        public Burkovsky.Controls.TTntAction ArchivAction;
        public Burkovsky.Controls.TTntAction ActionCallArchive;
        public VarCom10.TVTranslator FormVTranslator;
        public VarCom10.TVTranslator ToolBarTranslator;
        public VarCom10.TVHelpInfo VHelpInfo1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.ComponentModel.IContainer components;

        //Controllers
        private F15zController mF15zController;

		public TVF15zForm()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
	    }
	    
	    /// <summary>
	    /// Returns null before Initialize has run and again after FormDestroy clears the field.
	    /// </summary>
	    public override VDocumentController GetDocumentController()
	    {
	        return mF15zController;
	    }

	    public override void Initialize()
	    {
			mF15zController = new F15zController(this);
	        // The previous list state is passed in before the field is overwritten; on the first
	        // call it is null.
	        mF15zListState = new F15zListState(VF15zListFrame1, mF15zController, mF15zListState);
			// The state has to be registered with the controller before SetState selects it.
			mF15zController.AddState(mF15zListState);

	        // Index 0 is ListTabSheet, the single page added to VPageControlWithoutTabs1 in
	        // InitializeComponent.
	        mF15zListState.SetPageIndex(0);
            mF15zController.SetState(mF15zListState);
			// The company box is filled after the state is set, and UpdateVActions runs last so
			// the toolbar reflects the loaded state.
			mF15zController.InitCompanyComboBox(FirmaComboBox);

			UpdateVActions();
		}
		
		/// <summary>
		/// Recomputes every toolbar and action enable flag from the controller; this does nothing
		/// until Initialize has created the controller.
		/// </summary>
		public override void UpdateVActions()
		{
			if (mF15zController != null)
			{
                // Visibility and enabling come from two separate controller checks, so the box can
                // be shown but locked.
                FirmaComboBox.Visible = mF15zController.IsCompanySelectionEnabled();
				FirmaComboBox.Enabled = mF15zController.IsCompanySelectable();
				SetReload(mF15zController.IsReloadable());
				SetBack(mF15zController.IsStateEnabled(StateNavigation.PREVIOUS_STATE));
				SetDetail(mF15zController.IsStateEnabled(StateNavigation.NEXT_STATE));
				// Next and Last share one condition, as do Previous and First, so each pair is
				// always enabled together.
				SetNext(!mF15zController.IsLastItem());
				SetPrevious(!mF15zController.IsFirstItem());
				SetLast(!mF15zController.IsLastItem());
				SetFirst(!mF15zController.IsFirstItem());
				SetSave(mF15zController.IsSaveable());
				SetNew(mF15zController.IsCreateable());
				SetDelete(mF15zController.IsDeleteable());
				SetPrint(mF15zController.IsPrintable());
				// Archiving follows the print permission rather than a flag of its own.
				ArchivAction.Enabled = mF15zController.IsPrintable();
				// Unlike the other flags, this reads the list state directly, so it needs
				// mF15zListState as well as the controller.
				ActionCallArchive.Enabled = mF15zListState.IsArchiveEnabled();
		    }
		}
        
	    public override void SetActivePageIndex(int index)
	    {
	        // The index is passed straight to the page control with no check of its own; in this
	        // layout only 0 names a page.
	        VPageControlWithoutTabs1.ActivePageIndex = index;
	    }


        /// <summary>
        /// When disposing is false, as from a finalizer, the component container is skipped and
        /// only base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block runs base disposal even when disposing the component container
                // throws.
                try
                {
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
		/// Layout is suspended while the 14 toolbar items and 3 status labels are added in display
		/// order. Here only ArchivToolButton and TntToolButtonCallArchive are bound to actions of
		/// ActionList1; the other items get a null action, and the print, navigation and reload
		/// buttons are rebound in the Load handler. The method ends by wiring the FormClosed,
		/// FormClosing and Load handlers.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = null;

            ToolStripItem[] ToolBarItems = null; 
            ToolStripItem[] BoStatusBarItems = null; 

            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(TVF15zForm));
            this.ClientToolBar = new VarCom10.TVToolBar();
            this.PrintButton = new System.Windows.Forms.ToolStripSplitButton();
            this.ArchivToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton8 = new System.Windows.Forms.ToolStripSeparator();
            this.FirstToolButton = new System.Windows.Forms.ToolStripButton();
            this.UpToolButton = new System.Windows.Forms.ToolStripButton();
            this.DownToolButton = new System.Windows.Forms.ToolStripButton();
            this.LastToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton3 = new System.Windows.Forms.ToolStripSeparator();
            this.ProtokollButton = new System.Windows.Forms.ToolStripButton();
            this.FirmaComboBox = new VarCom10.TVCompanyComboBox();
            this.ToolButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.ReloadToolButton = new System.Windows.Forms.ToolStripButton();
            this.ToolButton4 = new System.Windows.Forms.ToolStripSeparator();
            this.TntToolButtonCallArchive = new System.Windows.Forms.ToolStripButton();
            this.VPageControlWithoutTabs1 = new VarCom10.TVPageControlWithoutTabs();
            this.ListTabSheet = new System.Windows.Forms.TabPage();
            this.VF15zListFrame1 = new VF15z.TVF15zListFrame();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BoStatusBar = new System.Windows.Forms.StatusStrip();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.ArchivAction = new Burkovsky.Controls.TTntAction();
            this.ActionCallArchive = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.GetSharedImageLists().NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
            this.DataTransferAction = new Burkovsky.Controls.TTntAction();
            this.FormVTranslator = new VarCom10.TVTranslator();
            this.ToolBarTranslator = new VarCom10.TVTranslator();
            this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
            this.ClientToolBar.SuspendLayout();
            this.VPageControlWithoutTabs1.SuspendLayout();
            this.ListTabSheet.SuspendLayout();
            this.BoStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormVTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarTranslator)).BeginInit();
            this.SuspendLayout();
            // 
            // ClientToolBar
            // 
            ToolBarItems = new ToolStripItem[14];
            ToolBarItems[0] = this.PrintButton;
            ToolBarItems[1] = this.ArchivToolButton;
            ToolBarItems[2] = this.ToolButton8;
            ToolBarItems[3] = this.FirstToolButton;
            ToolBarItems[4] = this.UpToolButton;
            ToolBarItems[5] = this.DownToolButton;
            ToolBarItems[6] = this.LastToolButton;
            ToolBarItems[7] = this.ToolButton3;
            ToolBarItems[8] = this.ProtokollButton;
            ToolBarItems[9] = this.FirmaComboBox;
            ToolBarItems[10] = this.ToolButton2;
            ToolBarItems[11] = this.ReloadToolButton;
            ToolBarItems[12] = this.ToolButton4;
            ToolBarItems[13] = this.TntToolButtonCallArchive;
            this.ClientToolBar.Items.AddRange(ToolBarItems);
            this.ClientToolBar.LicensedButtons = (System.Collections.Generic.List<string>)resources.GetObject("ClientToolBar.LicensedButtons");
            this.ClientToolBar.Location = new System.Drawing.Point(0, 0);
            this.ClientToolBar.Name = "ClientToolBar";
            this.ClientToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ClientToolBar.Size = new System.Drawing.Size(414, 26);
            this.ClientToolBar.TabIndex = 0;
            this.ClientToolBar.Text = "ClientToolBar";
            // 
            // PrintButton
            // 
            this.ActionList1.SetAction(this.PrintButton, null);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(84, 23);
            this.PrintButton.Text = "PrintButton";
            // 
            // ArchivToolButton
            // 
            this.ActionList1.SetAction(this.ArchivToolButton, this.ArchivAction);
            this.ArchivToolButton.Image = ((System.Drawing.Image)(resources.GetObject("ArchivToolButton.Image")));
            this.ArchivToolButton.ImageTransparentColor = System.Drawing.Color.White;
            this.ArchivToolButton.Name = "ArchivToolButton";
            this.ArchivToolButton.Size = new System.Drawing.Size(96, 23);
            this.ArchivToolButton.Text = "ArchivAction";
            this.ArchivToolButton.ToolTipText = "Archiv";
            // 
            // ToolButton8
            // 
            this.ActionList1.SetAction(this.ToolButton8, null);
            this.ToolButton8.Name = "ToolButton8";
            this.ToolButton8.Size = new System.Drawing.Size(6, 26);
            // 
            // FirstToolButton
            // 
            this.ActionList1.SetAction(this.FirstToolButton, null);
            this.FirstToolButton.Name = "FirstToolButton";
            this.FirstToolButton.Size = new System.Drawing.Size(33, 23);
            this.FirstToolButton.Text = "First";
            // 
            // UpToolButton
            // 
            this.ActionList1.SetAction(this.UpToolButton, null);
            this.UpToolButton.Name = "UpToolButton";
            this.UpToolButton.Size = new System.Drawing.Size(26, 23);
            this.UpToolButton.Text = "Up";
            // 
            // DownToolButton
            // 
            this.ActionList1.SetAction(this.DownToolButton, null);
            this.DownToolButton.Name = "DownToolButton";
            this.DownToolButton.Size = new System.Drawing.Size(42, 23);
            this.DownToolButton.Text = "Down";
            // 
            // LastToolButton
            // 
            this.ActionList1.SetAction(this.LastToolButton, null);
            this.LastToolButton.Name = "LastToolButton";
            this.LastToolButton.Size = new System.Drawing.Size(67, 23);
            this.LastToolButton.Text = "LastAction";
            // 
            // ToolButton3
            // 
            this.ActionList1.SetAction(this.ToolButton3, null);
            this.ToolButton3.Name = "ToolButton3";
            this.ToolButton3.Size = new System.Drawing.Size(6, 26);
            this.ToolButton3.Visible = false;
            // 
            // ProtokollButton
            // 
            this.ActionList1.SetAction(this.ProtokollButton, null);
            this.ProtokollButton.Name = "ProtokollButton";
            this.ProtokollButton.Size = new System.Drawing.Size(59, 19);
            this.ProtokollButton.Text = "Protokoll";
            this.ProtokollButton.Visible = false;
            // 
            // FirmaComboBox
            // 
            this.ActionList1.SetAction(this.FirmaComboBox, null);
            this.FirmaComboBox.Name = "FirmaComboBox";
            this.FirmaComboBox.Size = new System.Drawing.Size(192, 23);
            // 
            // ToolButton2
            // 
            this.ActionList1.SetAction(this.ToolButton2, null);
            this.ToolButton2.Name = "ToolButton2";
            this.ToolButton2.Size = new System.Drawing.Size(6, 26);
            // 
            // ReloadToolButton
            // 
            this.ActionList1.SetAction(this.ReloadToolButton, null);
            this.ReloadToolButton.Name = "ReloadToolButton";
            this.ReloadToolButton.Size = new System.Drawing.Size(82, 19);
            this.ReloadToolButton.Text = "ReloadAction";
            // 
            // ToolButton4
            // 
            this.ActionList1.SetAction(this.ToolButton4, null);
            this.ToolButton4.Name = "ToolButton4";
            this.ToolButton4.Size = new System.Drawing.Size(6, 26);
            this.ToolButton4.Visible = false;
            // 
            // TntToolButtonCallArchive
            // 
            this.ActionList1.SetAction(this.TntToolButtonCallArchive, this.ActionCallArchive);
            this.TntToolButtonCallArchive.Image = ((System.Drawing.Image)(resources.GetObject("TntToolButtonCallArchive.Image")));
            this.TntToolButtonCallArchive.ImageTransparentColor = System.Drawing.Color.White;
            this.TntToolButtonCallArchive.Name = "TntToolButtonCallArchive";
            this.TntToolButtonCallArchive.Size = new System.Drawing.Size(173, 20);
            this.TntToolButtonCallArchive.Text = "Archivierten Beleg anzeigen";
            this.TntToolButtonCallArchive.ToolTipText = "Archivierte Belege anzeigen";
            // 
            // VPageControlWithoutTabs1
            // 
            this.VPageControlWithoutTabs1.ActivePage = this.ListTabSheet;
            this.VPageControlWithoutTabs1.ActivePageIndex = 0;
            this.VPageControlWithoutTabs1.Controls.Add(this.ListTabSheet);
            this.VPageControlWithoutTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VPageControlWithoutTabs1.Location = new System.Drawing.Point(0, 26);
            this.VPageControlWithoutTabs1.Multiline = true;
            this.VPageControlWithoutTabs1.Name = "VPageControlWithoutTabs1";
            this.VPageControlWithoutTabs1.SelectedIndex = 0;
            this.VPageControlWithoutTabs1.Size = new System.Drawing.Size(414, 284);
            this.VPageControlWithoutTabs1.TabIndex = 1;
            this.VPageControlWithoutTabs1.TabStop = false;
            // 
            // ListTabSheet
            // 
            this.ActionList1.SetAction(this.ListTabSheet, null);
            this.ListTabSheet.Controls.Add(this.VF15zListFrame1);
            this.ListTabSheet.ImageIndex = 1;
            this.ListTabSheet.Location = new System.Drawing.Point(4, 22);
            this.ListTabSheet.Name = "ListTabSheet";
            this.ListTabSheet.Size = new System.Drawing.Size(406, 258);
            this.ListTabSheet.TabIndex = 0;
            // 
            // VF15zListFrame1
            // 
            this.VF15zListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VF15zListFrame1.Location = new System.Drawing.Point(0, 0);
            this.VF15zListFrame1.Name = "VF15zListFrame1";
            this.VF15zListFrame1.Size = new System.Drawing.Size(997, 590);
            this.VF15zListFrame1.TabIndex = 0;
            // 
            // toolStripStatusLabel1
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel1, null);
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(87, 19);
            this.toolStripStatusLabel1.Text = "\'Last changed\'";
            // 
            // toolStripStatusLabel2
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel2, null);
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(156, 19);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripStatusLabel3
            // 
            this.ActionList1.SetAction(this.toolStripStatusLabel3, null);
            this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(156, 19);
            this.toolStripStatusLabel3.Spring = true;
            // 
            // BoStatusBar
            // 
            BoStatusBarItems = new ToolStripItem[3];
            BoStatusBarItems[0] = this.toolStripStatusLabel1;
            BoStatusBarItems[1] = this.toolStripStatusLabel2;
            BoStatusBarItems[2] = this.toolStripStatusLabel3;
            this.BoStatusBar.Items.AddRange(BoStatusBarItems);
            this.BoStatusBar.Location = new System.Drawing.Point(0, 310);
            this.BoStatusBar.Name = "BoStatusBar";
            this.BoStatusBar.Size = new System.Drawing.Size(414, 24);
            this.BoStatusBar.TabIndex = 2;
            this.BoStatusBar.Tag = "950";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.BaseImageListSmall;
            this.ActionList1.Actions.Add(this.ArchivAction);
            this.ActionList1.Actions.Add(this.ActionCallArchive);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(644, 4);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 3;
            this.ActionList1.Visible = false;
            // 
            // ArchivAction
            // 
            this.ArchivAction.Category = "";
            this.ArchivAction.Checked = false;
            this.ArchivAction.ID = "ArchivAction";
            this.ArchivAction.ImageIndex = 100;
            this.ArchivAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ArchivAction.Text = "ArchivAction";
            this.ArchivAction.ToolTipText = "Archiv";
            this.ArchivAction.Visible = false;
            this.ArchivAction.Execute += new System.EventHandler(this.ArchivActionExecute);
            // 
            // ActionCallArchive
            // 
            this.ActionCallArchive.Category = "";
            this.ActionCallArchive.Checked = false;
            this.ActionCallArchive.ID = "ActionCallArchive";
            this.ActionCallArchive.ImageIndex = 65;
            this.ActionCallArchive.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ActionCallArchive.Text = "Archivierten Beleg anzeigen";
            this.ActionCallArchive.ToolTipText = "Archivierte Belege anzeigen";
            this.ActionCallArchive.Execute += new System.EventHandler(this.ActionCallArchiveExecute);
            // 
            // DataTransferAction
            // 
            this.DataTransferAction.Category = "";
            this.DataTransferAction.Checked = false;
            this.DataTransferAction.ID = "";
            this.DataTransferAction.ImageIndex = 95;
            this.DataTransferAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DataTransferAction.Text = "Datenübertragung";
            this.DataTransferAction.ToolTipText = "Datenübertragung";
            this.DataTransferAction.Execute += new System.EventHandler(this.DataTransferActionExecute);
            // 
            // FormVTranslator
            // 
            this.FormVTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FormVTranslator.BackgroundImage")));
            this.FormVTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FormVTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormVTranslator.DifferentParent = null;
            this.FormVTranslator.Location = new System.Drawing.Point(528, 32);
            this.FormVTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.FormVTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.FormVTranslator.Module = "PYF15z";
            this.FormVTranslator.Name = "FormVTranslator";
            this.FormVTranslator.ParentControl = this;
            this.FormVTranslator.Size = new System.Drawing.Size(26, 26);
            this.FormVTranslator.TabIndex = 4;
            // 
            // ToolBarTranslator
            // 
            this.ToolBarTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolBarTranslator.BackgroundImage")));
            this.ToolBarTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolBarTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToolBarTranslator.DifferentParent = "ToolBar";
            this.ToolBarTranslator.Location = new System.Drawing.Point(440, 32);
            this.ToolBarTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.Module = "base";
            this.ToolBarTranslator.Name = "ToolBarTranslator";
            this.ToolBarTranslator.ParentControl = this.ClientToolBar;
            this.ToolBarTranslator.Size = new System.Drawing.Size(26, 26);
            this.ToolBarTranslator.TabIndex = 5;
            // 
            // VHelpInfo1
            // 
            this.VHelpInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
            this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VHelpInfo1.HelpFile = "DBT";
            this.VHelpInfo1.HelpPage = "F15z";
            this.VHelpInfo1.Location = new System.Drawing.Point(232, 48);
            this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.Name = "VHelpInfo1";
            this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
            this.VHelpInfo1.TabIndex = 6;
            // 
            // TVF15zForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(850, 400);
            this.Controls.Add(this.VPageControlWithoutTabs1);
            this.Controls.Add(this.BoStatusBar);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.FormVTranslator);
            this.Controls.Add(this.ToolBarTranslator);
            this.Controls.Add(this.VHelpInfo1);
            this.Controls.Add(this.ClientToolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VF15zForm";
            this.Location = new System.Drawing.Point(837, 403);
            this.Name = "TVF15zForm";
            this.Tag = "1000";
            this.Text = "F15Z";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDestroy);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseQuery);
            this.Load += new System.EventHandler(this.TVF15zForm_Load);
            this.ClientToolBar.ResumeLayout(false);
            this.ClientToolBar.PerformLayout();
            this.VPageControlWithoutTabs1.ResumeLayout(false);
            this.ListTabSheet.ResumeLayout(false);
            this.BoStatusBar.ResumeLayout(false);
            this.BoStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormVTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBarTranslator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// The list state is disposed before the controller, and the controller reference is
        /// cleared so UpdateVActions does nothing after close.
        /// </summary>
        private void FormDestroy(object Sender, System.Windows.Forms.FormClosedEventArgs e)
        {
	        if(mF15zListState != null)
            {
                mF15zListState.Dispose();
            }
            if (mF15zController != null)
            {
                mF15zController.Dispose();
            }
			mF15zController = null;
        }
		/// <summary>
		/// Closing is cancelled when the controller's OnClose returns false.
		/// </summary>
		private void FormCloseQuery(object Sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// FormClosing fires before FormClosed, so the controller is still set when OnClose is
			// asked.
			e.Cancel = !mF15zController.OnClose();
		}
		
        private void ActionCallArchiveExecute(object Sender, System.EventArgs e)
        {
            // ActionCallArchive is enabled according to mF15zListState.IsArchiveEnabled in
            // UpdateVActions.
            mF15zListState.CallArchive();
        }
        private void ArchivActionExecute(object Sender, System.EventArgs e)
        {
            mF15zListState.Archive();
        }
        /// <summary>
        /// Guarded against a null state, unlike the two archive handlers above.
        /// </summary>
        private void DataTransferActionExecute(object Sender, System.EventArgs e)
        {
            if (mF15zListState != null)
            {
                mF15zListState.DataTransfer();
            }
        }
	    /// <summary>
	    /// The buttons are bound here because the actions they need belong to another form, which
	    /// is reached through Application.OpenForms only at run time.
	    /// </summary>
	    private void TVF15zForm_Load(object sender, System.EventArgs e)
        {
          // If PrintAction is found, this becomes the action list that owns it, cast to
          // TTntActionList. That list is then used to bind all six buttons.
          VarCom10.TTntActionList PrintActionList = null;
          TTntAction PrintAction;
          // The first open form is taken as the main window: it becomes the MDI parent, supplies
          // the icon and holds the shared actions looked up by name below.
          this.MdiParent = Application.OpenForms[0];
          this.Icon = Application.OpenForms[0].Icon;

            PrintActionList = null;
            PrintAction = NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction");
            if (PrintAction != null)
                PrintActionList = (VarCom10.TTntActionList)PrintAction.ActionList;

	      // Print and navigation buttons are bound to the main window's actions through the action
	      // list that owns "PrintAction"; if that action is not found, PrintActionList stays null
	      // and these calls throw.
	      PrintActionList.SetAction(this.PrintButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
	      PrintActionList.SetAction(this.FirstToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
	      // UpToolButton runs PreviousAction and DownToolButton runs NextAction. Each lookup goes
	      // to Application.OpenForms[0] again, so all six bindings come from the same main window.
	      PrintActionList.SetAction(this.UpToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
	      PrintActionList.SetAction(this.DownToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
	      PrintActionList.SetAction(this.LastToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
	      // ReloadToolButton is bound to the shared ReloadAction, while SetReload in
	      // UpdateVActions passes the controller's IsReloadable result.
	      PrintActionList.SetAction(this.ReloadToolButton, NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
        }
	}
}
