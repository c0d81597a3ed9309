/*
 * Lays out a filter page, a list toolbar and a grid whose pick-list columns are filled from string
 * lists, and passes every user event to the OevInformationsEmployeeListState set through SetState.
 * The filter and painting handlers do nothing until a state is set; the action handlers go
 * straight to the state's controller or to the state that follows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PersonnelGui;
using VarCom10;

namespace VOevInformationsEmployee
{
    /// <summary>
    /// Listen-Ansicht der OEV-Informationen: Filter, Grid und die Aktionen der Liste
    /// </summary>
    public class TVOevInformationsEmployeeListFrame : UserControl
    {
        #region Designer controls
        /// <summary>
        /// Hidden when the frame is used on the form's list page.
        /// </summary>
        public PTopPanel PTopPanel1;
        public TVToolBar ListToolBar;
        public ToolStripButton NewToolButton;
        public ToolStripButton DeleteToolButton;
        public ToolStripButton DetailToolButton;
        public ToolStripButton HistoryToolButton;
        public ToolStripButton EffectiveToolButton;
        /// <summary>
        /// Hidden when the frame is used on the history page, which removes the filter there.
        /// </summary>
        public TVPageControlWithoutTabs PageControl1;
        public TabPage FilterTabSheet;
        public TVLabel PersNumberVLabel;
        public TVNumberField PersNumberVNumberField;
        public TVLabel SurnameVLabel;
        public TVEdit SurnameVEdit;
        public TVLabel FixedDateOfWithDrawalVLabel;
        public TVDateField FixedDateOfWithDrawalVDateField;
        public TVLabel ListDisplayForFilterVLabel;
        public TVComboBox ListDisplayForFilterVComboBox;
        public CheckBox MoreFilterVCheckBox;
        public Button ClearFilterButton;
        public TPEmployeeExtendedFilterPanel TPEmployeeExtendedFilterPanel1;
        public VStateGrid Grid;
        public TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction NewAction;
        public Burkovsky.Controls.TTntAction DeleteAction;
        public Burkovsky.Controls.TTntAction DetailAction;
        public Burkovsky.Controls.TTntAction HistoryAction;
        public Burkovsky.Controls.TTntAction EffectiveAction;
        public TVTranslator VTranslator1;
        #endregion

        /// <summary>
        /// Null until SetState; only the filter and painting handlers test for this.
        /// </summary>
        protected OevInformationsEmployeeListState mState;

        public TVOevInformationsEmployeeListFrame()
        {
            InitializeComponent();
        }

        public void SetState(OevInformationsEmployeeListState state)
        {
            mState = state;
        }

        /// <summary>
        /// Controls are docked starting from the end of the collection, so the top panel, the
        /// toolbar and the filter page take their space first and the grid, added first, fills what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.PTopPanel1 = new PersonnelGui.PTopPanel();
            this.ListToolBar = new VarCom10.TVToolBar();
            this.NewToolButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteToolButton = new System.Windows.Forms.ToolStripButton();
            this.DetailToolButton = new System.Windows.Forms.ToolStripButton();
            this.HistoryToolButton = new System.Windows.Forms.ToolStripButton();
            this.EffectiveToolButton = new System.Windows.Forms.ToolStripButton();
            this.PageControl1 = new VarCom10.TVPageControlWithoutTabs();
            this.FilterTabSheet = new System.Windows.Forms.TabPage();
            this.PersNumberVLabel = new VarCom10.TVLabel();
            this.PersNumberVNumberField = new VarCom10.TVNumberField();
            this.SurnameVLabel = new VarCom10.TVLabel();
            this.SurnameVEdit = new VarCom10.TVEdit();
            this.FixedDateOfWithDrawalVLabel = new VarCom10.TVLabel();
            this.FixedDateOfWithDrawalVDateField = new VarCom10.TVDateField();
            this.ListDisplayForFilterVLabel = new VarCom10.TVLabel();
            this.ListDisplayForFilterVComboBox = new VarCom10.TVComboBox();
            this.MoreFilterVCheckBox = new System.Windows.Forms.CheckBox();
            this.ClearFilterButton = new System.Windows.Forms.Button();
            this.TPEmployeeExtendedFilterPanel1 = new PersonnelGui.TPEmployeeExtendedFilterPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.ActionList1 = new VarCom10.TTntActionList();
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.HistoryAction = new Burkovsky.Controls.TTntAction();
            this.EffectiveAction = new Burkovsky.Controls.TTntAction();
            this.VTranslator1 = new VarCom10.TVTranslator();
            this.PageControl1.SuspendLayout();
            this.FilterTabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // PTopPanel1
            // 
            this.PTopPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PTopPanel1.Name = "PTopPanel1";
            this.PTopPanel1.Size = new System.Drawing.Size(1000, 24);
            // 
            // ListToolBar
            // 
            this.ListToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.NewToolButton, this.DeleteToolButton, this.DetailToolButton, this.HistoryToolButton, this.EffectiveToolButton });
            this.ListToolBar.Name = "ListToolBar";
            this.NewToolButton.Text = "Neu";
            this.DeleteToolButton.Text = "Löschen";
            this.DetailToolButton.Text = "Detail";
            this.HistoryToolButton.Text = "Historie";
            this.EffectiveToolButton.Text = "Wirksamkeit";
            this.ActionList1.SetAction(this.NewToolButton, this.NewAction);
            this.ActionList1.SetAction(this.DeleteToolButton, this.DeleteAction);
            this.ActionList1.SetAction(this.DetailToolButton, this.DetailAction);
            this.ActionList1.SetAction(this.HistoryToolButton, this.HistoryAction);
            this.ActionList1.SetAction(this.EffectiveToolButton, this.EffectiveAction);
            // 
            // PageControl1
            // 
            this.PageControl1.Controls.Add(this.FilterTabSheet);
            this.PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageControl1.Name = "PageControl1";
            this.PageControl1.Size = new System.Drawing.Size(1000, 109);
            // 
            // FilterTabSheet
            // 
            this.FilterTabSheet.Controls.AddRange(new System.Windows.Forms.Control[] { this.PersNumberVLabel, this.PersNumberVNumberField, this.SurnameVLabel, this.SurnameVEdit, this.FixedDateOfWithDrawalVLabel, this.FixedDateOfWithDrawalVDateField, this.ListDisplayForFilterVLabel, this.ListDisplayForFilterVComboBox, this.MoreFilterVCheckBox, this.ClearFilterButton, this.TPEmployeeExtendedFilterPanel1 });
            this.FilterTabSheet.Name = "FilterTabSheet";
            this.FilterTabSheet.Text = "Filter";
            this.PersNumberVLabel.Location = new System.Drawing.Point(8, 11);
            this.PersNumberVLabel.Size = new System.Drawing.Size(80, 16);
            this.PersNumberVLabel.Text = "Personalnr.";
            this.PersNumberVNumberField.IntegerOnly = true;
            this.PersNumberVNumberField.Location = new System.Drawing.Point(90, 8);
            this.PersNumberVNumberField.Name = "PersNumberVNumberField";
            this.PersNumberVNumberField.Size = new System.Drawing.Size(80, 20);
            this.SurnameVLabel.Location = new System.Drawing.Point(190, 11);
            this.SurnameVLabel.Size = new System.Drawing.Size(60, 16);
            this.SurnameVLabel.Text = "Name";
            this.SurnameVEdit.Location = new System.Drawing.Point(250, 8);
            this.SurnameVEdit.Name = "SurnameVEdit";
            this.SurnameVEdit.Size = new System.Drawing.Size(150, 20);
            this.FixedDateOfWithDrawalVLabel.Location = new System.Drawing.Point(420, 11);
            this.FixedDateOfWithDrawalVLabel.Size = new System.Drawing.Size(100, 16);
            this.FixedDateOfWithDrawalVLabel.Text = "Stichtag Austritt";
            this.FixedDateOfWithDrawalVDateField.Location = new System.Drawing.Point(520, 8);
            this.FixedDateOfWithDrawalVDateField.Name = "FixedDateOfWithDrawalVDateField";
            this.FixedDateOfWithDrawalVDateField.Size = new System.Drawing.Size(90, 20);
            this.ListDisplayForFilterVLabel.Location = new System.Drawing.Point(8, 39);
            this.ListDisplayForFilterVLabel.Size = new System.Drawing.Size(80, 16);
            this.ListDisplayForFilterVLabel.Text = "Anzeige";
            this.ListDisplayForFilterVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ListDisplayForFilterVComboBox.Location = new System.Drawing.Point(90, 36);
            this.ListDisplayForFilterVComboBox.Name = "ListDisplayForFilterVComboBox";
            this.ListDisplayForFilterVComboBox.Size = new System.Drawing.Size(160, 21);
            this.MoreFilterVCheckBox.Location = new System.Drawing.Point(270, 36);
            this.MoreFilterVCheckBox.Name = "MoreFilterVCheckBox";
            this.MoreFilterVCheckBox.Size = new System.Drawing.Size(120, 20);
            this.MoreFilterVCheckBox.Text = "Weitere Filter";
            this.MoreFilterVCheckBox.CheckedChanged += new System.EventHandler(this.MoreFilterVCheckBoxClick);
            this.ClearFilterButton.Location = new System.Drawing.Point(420, 35);
            this.ClearFilterButton.Name = "ClearFilterButton";
            this.ClearFilterButton.Size = new System.Drawing.Size(110, 23);
            this.ClearFilterButton.Text = "Filter leeren";
            this.ClearFilterButton.Click += new System.EventHandler(this.ClearFilterButtonClick);
            this.TPEmployeeExtendedFilterPanel1.Location = new System.Drawing.Point(4, 84);
            this.TPEmployeeExtendedFilterPanel1.Name = "TPEmployeeExtendedFilterPanel1";
            this.TPEmployeeExtendedFilterPanel1.Size = new System.Drawing.Size(600, 60);
            // 
            // Grid
            // 
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { HeaderText = "Pers.-Nr." }, new DataGridViewTextBoxColumn { HeaderText = "Name", Width = 140 },
                new DataGridViewTextBoxColumn { HeaderText = "Gültig ab" }, new DataGridViewTextBoxColumn { HeaderText = "Gültig bis" },
                new DataGridViewTextBoxColumn { HeaderText = "Wirksam ab" }, new DataGridViewTextBoxColumn { HeaderText = "Wirksam bis" },
                PickList("EF6", new OevWrapper.PS_EF6_ENUMStringList()), PickList("EF10", new OevWrapper.PS_EF10_ENUMStringList()),
                PickList("EF11", new OevWrapper.PS_EF11_ENUMStringList()), PickList("EF12", new OevWrapper.PS_EF12_ENUMStringList()),
                new DataGridViewTextBoxColumn { HeaderText = "EF13" }, new DataGridViewTextBoxColumn { HeaderText = "EF17" },
                PickList("EF18", new OevWrapper.PS_EF18_ENUMStringList()), new DataGridViewTextBoxColumn { HeaderText = "EF42" },
                PickList("EF43", new OevWrapper.PS_EF43_ENUMStringList()), new DataGridViewTextBoxColumn { HeaderText = "EF47" },
                new DataGridViewTextBoxColumn { HeaderText = "Eintritt" }, new DataGridViewTextBoxColumn { HeaderText = "Austritt" } });
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.Grid.Name = "Grid";
            this.Grid.RowHeadersVisible = false;
            this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GridDrawCell);
            // 
            // ActionList1
            // 
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.HistoryAction);
            this.ActionList1.Actions.Add(this.EffectiveAction);
            this.ActionList1.Visible = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.Text = "Neu";
            this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.Text = "Löschen";
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
            this.DetailAction.ID = "DetailAction";
            this.DetailAction.Text = "Detail";
            this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
            this.HistoryAction.ID = "HistoryAction";
            this.HistoryAction.Text = "Historie";
            this.HistoryAction.Execute += new System.EventHandler(this.HistoryActionExecute);
            this.EffectiveAction.ID = "EffectiveAction";
            this.EffectiveAction.Text = "Wirksamkeit";
            this.EffectiveAction.Execute += new System.EventHandler(this.EffectiveActionExecute);
            // 
            // VTranslator1
            // 
            this.VTranslator1.Module = "PYOevInformationsEmployee";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Visible = false;
            // 
            // TVOevInformationsEmployeeListFrame
            // 
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.PageControl1);
            this.Controls.Add(this.ListToolBar);
            this.Controls.Add(this.PTopPanel1);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.VTranslator1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVOevInformationsEmployeeListFrame";
            this.Size = new System.Drawing.Size(1000, 560);
            this.PageControl1.ResumeLayout(false);
            this.FilterTabSheet.ResumeLayout(false);
            this.FilterTabSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A column whose cells pick one of the string list's texts.
        /// </summary>
        private static DataGridViewComboBoxColumn PickList(string header, TTntStringList list)
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn { HeaderText = header };
            // The texts are copied into the column; a cell value that matches none of them makes
            // the grid raise its data error.
            column.Items.AddRange(list.Strings.ToArray());
            return column;
        }

        private void ClearFilterButtonClick(object sender, EventArgs e)
        {
            if (mState != null)
                mState.ClearFilterFields();
        }

        private void MoreFilterVCheckBoxClick(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, so the state shows or hides
            // the extended filter panel either way.
            if (mState != null)
                mState.ManageMoreFilterView();
        }

        private void GridDrawCell(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // With no state set, the grid keeps its default painting.
            if (mState != null)
                mState.GridDrawCell(e);
        }

        private void NewActionExecute(object sender, EventArgs e)
        {
            // Unlike the filter handlers, the action handlers do not test for a state, so SetState
            // must have run before an action can be executed.
            mState.mController.Create();
        }

        private void DeleteActionExecute(object sender, EventArgs e)
        {
            mState.mController.Delete();
        }

        /// <summary>
        /// Runs the detail button of the current cell (the employee search in the PNR cell).
        /// </summary>
        private void DetailActionExecute(object sender, EventArgs e)
        {
            Grid.InvokeDetail();
        }

        /// <summary>
        /// History and effective versions are shown by the state following the list (the history
        /// list itself when it is shown).
        /// </summary>
        private void HistoryActionExecute(object sender, EventArgs e)
        {
            ((OevInformationsEmployeeListState)(mState.mNextState ?? mState)).ShowList(StateType.History);
        }

        /// <summary>
        /// The state asks for the date; an empty date shows all effective versions.
        /// </summary>
        private void EffectiveActionExecute(object sender, EventArgs e)
        {
            ((OevInformationsEmployeeListState)(mState.mNextState ?? mState)).ShowList(StateType.Effective);
        }
    }
}
