/*
 * Provides a WinForms control with a filter panel above a grid, and passes the user's filter
 * actions to an EELDisplayEditingListState. The state is set through SetState after construction.
 * The handlers for the grid, plant, date and clear button do nothing while it is null. The
 * employee handlers use it unchecked, so SetState must run before those fields get focus. Leaving
 * a changed personnel-number or surname field either starts an employee search or clears the
 * employee. The date handler stops the until date from falling before the from date.
 */
#pragma warning disable 1591

namespace VEEL
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using VarCom10;

	/// <summary>
	/// Summary description for DisplayEditingList.
	/// </summary>
	public class TVEELDisplayEditingListFrame : ImageListUserControl
	{
		private System.ComponentModel.IContainer components;
		public VarCom10.TVPanel TopPanel;
		public VarCom10.TVLabel PersNumberVLabel;
		public VarCom10.TVEditPanel PersNumberVEditPanel;
		public VarCom10.TVLabel SurnameVLabel;
		public VarCom10.TVEdit SurnameVEdit;
		public VarCom10.TVLabel ValidFromVLabel;
		public VarCom10.TVDateField ValidFromVDateField;
		public VarCom10.TVLabel ValidUntilVLabel;
		public VarCom10.TVDateField ValidUntilVDateField;
		public VarCom10.TVLabel ReasonOfDeliveryVLabel;
		public VarCom10.TVComboBox ReasonOfDeliveryVComboBox;
		public VarCom10.VStateGrid Grid;
		public VarCom10.TVLabel AdviceStateVLabel;
		public VarCom10.TVComboBox AdviceStateVComboBox;
		public VarCom10.TVEdit DescriptionVEdit;
		public VarCom10.TVLabel OidPlantVLabel;
		private VarCom10.VDataGridEditColumn Grid_column_0;
		private VarCom10.VDataGridEditColumn Grid_column_1;
		private VarCom10.VDataGridEditColumn Grid_column_10;
		private VarCom10.VDataGridEditColumn Grid_column_2;
		private VarCom10.VDataGridEditColumn Grid_column_3;
		private VarCom10.VDataGridEditColumn Grid_column_4;
		private VarCom10.VDataGridEditColumn Grid_column_5;
		private VarCom10.VDataGridEditColumn Grid_column_6;
		private VarCom10.VDataGridEditColumn Grid_column_7;
		private VarCom10.VDataGridEditColumn Grid_column_8;
		private VarCom10.VDataGridEditColumn Grid_column_9;
		public System.Windows.Forms.Button ClearFilterFieldsButton;
		public VarCom10.TVEditPanel OidPlantVEditPanel;
		/// <summary>
		/// Stays null until SetState runs. Every event handler below forwards its work to this
		/// object.
		/// </summary>
		private EELDisplayEditingListState mState = null;

		public TVEELDisplayEditingListFrame() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing, the designer container is released first. The finally block makes
			// sure base disposal still runs if that throws.
			if( disposing )
			{
				try
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// 
		/// sets the state to which this view belongs
		/// 
		/// <param name="state">
		/// the editing list state to which this view belongs
		/// </param>
		public void SetState(EELDisplayEditingListState state)
		{
			// Replaces any earlier state. Passing null makes the null-checked handlers do nothing
			// again.
			mState = state;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = null;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = null;
			System.Windows.Forms.DataGridViewColumn[] Grid_Columns = null;
			
			this.components = new System.ComponentModel.Container();
			dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVEELDisplayEditingListFrame));
			this.TopPanel = new VarCom10.TVPanel();
			this.DescriptionVEdit = new VarCom10.TVEdit();
			this.OidPlantVLabel = new VarCom10.TVLabel();
			this.OidPlantVEditPanel = new VarCom10.TVEditPanel();
			this.AdviceStateVLabel = new VarCom10.TVLabel();
			this.AdviceStateVComboBox = new VarCom10.TVComboBox();
			this.PersNumberVLabel = new VarCom10.TVLabel();
			this.PersNumberVEditPanel = new VarCom10.TVEditPanel();
			this.SurnameVLabel = new VarCom10.TVLabel();
			this.SurnameVEdit = new VarCom10.TVEdit();
			this.ValidFromVLabel = new VarCom10.TVLabel();
			this.ValidFromVDateField = new VarCom10.TVDateField();
			this.ValidUntilVLabel = new VarCom10.TVLabel();
			this.ValidUntilVDateField = new VarCom10.TVDateField();
			this.ReasonOfDeliveryVLabel = new VarCom10.TVLabel();
			this.ReasonOfDeliveryVComboBox = new VarCom10.TVComboBox();
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
			this.ClearFilterFieldsButton = new System.Windows.Forms.Button();
			this.TopPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// TopPanel
			// 
			this.TopPanel.Caption = null;
			this.TopPanel.Controls.Add(this.ClearFilterFieldsButton);
			this.TopPanel.Controls.Add(this.DescriptionVEdit);
			this.TopPanel.Controls.Add(this.OidPlantVLabel);
			this.TopPanel.Controls.Add(this.OidPlantVEditPanel);
			this.TopPanel.Controls.Add(this.AdviceStateVLabel);
			this.TopPanel.Controls.Add(this.AdviceStateVComboBox);
			this.TopPanel.Controls.Add(this.PersNumberVLabel);
			this.TopPanel.Controls.Add(this.PersNumberVEditPanel);
			this.TopPanel.Controls.Add(this.SurnameVLabel);
			this.TopPanel.Controls.Add(this.SurnameVEdit);
			this.TopPanel.Controls.Add(this.ValidFromVLabel);
			this.TopPanel.Controls.Add(this.ValidFromVDateField);
			this.TopPanel.Controls.Add(this.ValidUntilVLabel);
			this.TopPanel.Controls.Add(this.ValidUntilVDateField);
			this.TopPanel.Controls.Add(this.ReasonOfDeliveryVLabel);
			this.TopPanel.Controls.Add(this.ReasonOfDeliveryVComboBox);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Location = new System.Drawing.Point(0, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.ShouldTranslate = true;
			this.TopPanel.Size = new System.Drawing.Size(800, 110);
			this.TopPanel.TabIndex = 0;
			this.TopPanel.Text = null;
			// 
			// DescriptionVEdit
			// 
			this.DescriptionVEdit.Enabled = false;
			this.DescriptionVEdit.Location = new System.Drawing.Point(273, 33);
			this.DescriptionVEdit.Name = "DescriptionVEdit";
			this.DescriptionVEdit.Required = false;
			this.DescriptionVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DescriptionVEdit.Size = new System.Drawing.Size(294, 21);
			this.DescriptionVEdit.TabIndex = 3;
			// 
			// OidPlantVLabel
			// 
			this.OidPlantVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OidPlantVLabel.AutoTruncate = false;
			this.OidPlantVLabel.BackColor = System.Drawing.Color.Transparent;
			this.OidPlantVLabel.CheckBox = null;
			this.OidPlantVLabel.FocusControl = null;
			this.OidPlantVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OidPlantVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.OidPlantVLabel.Location = new System.Drawing.Point(108, 37);
			this.OidPlantVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OidPlantVLabel.Name = "OidPlantVLabel";
			this.OidPlantVLabel.Size = new System.Drawing.Size(75, 13);
			this.OidPlantVLabel.TabIndex = 10;
			this.OidPlantVLabel.Text = "Betriebsstätte";
			this.OidPlantVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// OidPlantVEditPanel
			// 
			this.OidPlantVEditPanel.Bitmap = null;
			this.OidPlantVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OidPlantVEditPanel.Location = new System.Drawing.Point(187, 33);
			this.OidPlantVEditPanel.MaxLength = 32767;
			this.OidPlantVEditPanel.Name = "OidPlantVEditPanel";
			this.OidPlantVEditPanel.Required = false;
			this.OidPlantVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.OidPlantVEditPanel.Size = new System.Drawing.Size(83, 21);
			this.OidPlantVEditPanel.TabIndex = 2;
			this.OidPlantVEditPanel.OnPanelExit += new VarCom10.PanelExitEventHandler(this.OidPlantVEditPanelPanelExit);
			this.OidPlantVEditPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.OidPlantVEditPanelButtonClick);
			// 
			// AdviceStateVLabel
			// 
			this.AdviceStateVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AdviceStateVLabel.AutoTruncate = false;
			this.AdviceStateVLabel.BackColor = System.Drawing.Color.Transparent;
			this.AdviceStateVLabel.CheckBox = null;
			this.AdviceStateVLabel.FocusControl = null;
			this.AdviceStateVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AdviceStateVLabel.Location = new System.Drawing.Point(350, 60);
			this.AdviceStateVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.AdviceStateVLabel.Name = "AdviceStateVLabel";
			this.AdviceStateVLabel.Size = new System.Drawing.Size(65, 13);
			this.AdviceStateVLabel.TabIndex = 13;
			this.AdviceStateVLabel.Text = "Meldestatus";
			this.AdviceStateVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AdviceStateVComboBox
			// 
			this.AdviceStateVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.AdviceStateVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.AdviceStateVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.AdviceStateVComboBox.Delimiter = ((char)(0));
			this.AdviceStateVComboBox.DropDownColumns = 1;
			this.AdviceStateVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AdviceStateVComboBox.FormattingEnabled = true;
			this.AdviceStateVComboBox.ItemIndex = -1;
			this.AdviceStateVComboBox.LicenseCode = null;
			this.AdviceStateVComboBox.Location = new System.Drawing.Point(419, 56);
			this.AdviceStateVComboBox.Name = "AdviceStateVComboBox";
			this.AdviceStateVComboBox.OldIndex = 0;
			this.AdviceStateVComboBox.Required = false;
			this.AdviceStateVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AdviceStateVComboBox.Size = new System.Drawing.Size(148, 21);
			this.AdviceStateVComboBox.TabIndex = 6;
			this.AdviceStateVComboBox.VItems = null;
			// 
			// PersNumberVLabel
			// 
			this.PersNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PersNumberVLabel.AutoTruncate = false;
			this.PersNumberVLabel.BackColor = System.Drawing.Color.Transparent;
			this.PersNumberVLabel.CheckBox = null;
			this.PersNumberVLabel.FocusControl = null;
			this.PersNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PersNumberVLabel.Location = new System.Drawing.Point(132, 14);
			this.PersNumberVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PersNumberVLabel.Name = "PersNumberVLabel";
			this.PersNumberVLabel.Size = new System.Drawing.Size(51, 13);
			this.PersNumberVLabel.TabIndex = 8;
			this.PersNumberVLabel.Text = "Pers.-Nr.";
			this.PersNumberVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PersNumberVEditPanel
			// 
			this.PersNumberVEditPanel.Bitmap = null;
			this.PersNumberVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PersNumberVEditPanel.Location = new System.Drawing.Point(187, 10);
			this.PersNumberVEditPanel.MaxLength = 8;
			this.PersNumberVEditPanel.Name = "PersNumberVEditPanel";
			this.PersNumberVEditPanel.Required = false;
			this.PersNumberVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PersNumberVEditPanel.Size = new System.Drawing.Size(100, 21);
			this.PersNumberVEditPanel.TabIndex = 0;
			this.PersNumberVEditPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.PersNumberVEditPanelButtonClick);
			this.PersNumberVEditPanel.Leave += new System.EventHandler(this.PersNumberVEditPanelLeave);
			// 
			// SurnameVLabel
			// 
			this.SurnameVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SurnameVLabel.AutoTruncate = false;
			this.SurnameVLabel.BackColor = System.Drawing.Color.Transparent;
			this.SurnameVLabel.CheckBox = null;
			this.SurnameVLabel.FocusControl = null;
			this.SurnameVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SurnameVLabel.Location = new System.Drawing.Point(319, 14);
			this.SurnameVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SurnameVLabel.Name = "SurnameVLabel";
			this.SurnameVLabel.Size = new System.Drawing.Size(34, 13);
			this.SurnameVLabel.TabIndex = 9;
			this.SurnameVLabel.Text = "Name";
			// 
			// SurnameVEdit
			// 
			this.SurnameVEdit.Location = new System.Drawing.Point(357, 10);
			this.SurnameVEdit.Name = "SurnameVEdit";
			this.SurnameVEdit.Required = false;
			this.SurnameVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SurnameVEdit.Size = new System.Drawing.Size(210, 21);
			this.SurnameVEdit.TabIndex = 1;
			this.SurnameVEdit.Leave += new System.EventHandler(this.SurnameVEditExit);
			// 
			// ValidFromVLabel
			// 
			this.ValidFromVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ValidFromVLabel.AutoTruncate = false;
			this.ValidFromVLabel.BackColor = System.Drawing.Color.Transparent;
			this.ValidFromVLabel.CheckBox = null;
			this.ValidFromVLabel.FocusControl = null;
			this.ValidFromVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ValidFromVLabel.Location = new System.Drawing.Point(122, 60);
			this.ValidFromVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ValidFromVLabel.Name = "ValidFromVLabel";
			this.ValidFromVLabel.Size = new System.Drawing.Size(61, 13);
			this.ValidFromVLabel.TabIndex = 11;
			this.ValidFromVLabel.Text = "erstellt von";
			this.ValidFromVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ValidFromVDateField
			// 
			this.ValidFromVDateField.Location = new System.Drawing.Point(187, 56);
			this.ValidFromVDateField.Name = "ValidFromVDateField";
			this.ValidFromVDateField.Required = false;
			this.ValidFromVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ValidFromVDateField.Size = new System.Drawing.Size(65, 21);
			this.ValidFromVDateField.TabIndex = 4;
			this.ValidFromVDateField.VEmptyDateAllowed = false;
			this.ValidFromVDateField.Leave += new System.EventHandler(this.ValidVDateFieldVCheck);
			// 
			// ValidUntilVLabel
			// 
			this.ValidUntilVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ValidUntilVLabel.AutoTruncate = false;
			this.ValidUntilVLabel.BackColor = System.Drawing.Color.Transparent;
			this.ValidUntilVLabel.CheckBox = null;
			this.ValidUntilVLabel.FocusControl = null;
			this.ValidUntilVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ValidUntilVLabel.Location = new System.Drawing.Point(257, 60);
			this.ValidUntilVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ValidUntilVLabel.Name = "ValidUntilVLabel";
			this.ValidUntilVLabel.Size = new System.Drawing.Size(20, 13);
			this.ValidUntilVLabel.TabIndex = 12;
			this.ValidUntilVLabel.Text = "bis";
			this.ValidUntilVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ValidUntilVDateField
			// 
			this.ValidUntilVDateField.Location = new System.Drawing.Point(280, 56);
			this.ValidUntilVDateField.Name = "ValidUntilVDateField";
			this.ValidUntilVDateField.Required = false;
			this.ValidUntilVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ValidUntilVDateField.Size = new System.Drawing.Size(65, 21);
			this.ValidUntilVDateField.TabIndex = 5;
			this.ValidUntilVDateField.VEmptyDateAllowed = false;
			this.ValidUntilVDateField.Enter += new System.EventHandler(this.ValidVDateFieldVCheck);
			this.ValidUntilVDateField.Leave += new System.EventHandler(this.ValidVDateFieldVCheck);
			// 
			// ReasonOfDeliveryVLabel
			// 
			this.ReasonOfDeliveryVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ReasonOfDeliveryVLabel.AutoTruncate = false;
			this.ReasonOfDeliveryVLabel.BackColor = System.Drawing.Color.Transparent;
			this.ReasonOfDeliveryVLabel.CheckBox = null;
			this.ReasonOfDeliveryVLabel.FocusControl = null;
			this.ReasonOfDeliveryVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ReasonOfDeliveryVLabel.Location = new System.Drawing.Point(111, 83);
			this.ReasonOfDeliveryVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ReasonOfDeliveryVLabel.Name = "ReasonOfDeliveryVLabel";
			this.ReasonOfDeliveryVLabel.Size = new System.Drawing.Size(72, 13);
			this.ReasonOfDeliveryVLabel.TabIndex = 14;
			this.ReasonOfDeliveryVLabel.Text = "Abgabegrund";
			this.ReasonOfDeliveryVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ReasonOfDeliveryVComboBox
			// 
			this.ReasonOfDeliveryVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.ReasonOfDeliveryVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ReasonOfDeliveryVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ReasonOfDeliveryVComboBox.Delimiter = ((char)(0));
			this.ReasonOfDeliveryVComboBox.DropDownColumns = 1;
			this.ReasonOfDeliveryVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ReasonOfDeliveryVComboBox.FormattingEnabled = true;
			this.ReasonOfDeliveryVComboBox.ItemIndex = -1;
			this.ReasonOfDeliveryVComboBox.LicenseCode = null;
			this.ReasonOfDeliveryVComboBox.Location = new System.Drawing.Point(187, 79);
			this.ReasonOfDeliveryVComboBox.Name = "ReasonOfDeliveryVComboBox";
			this.ReasonOfDeliveryVComboBox.OldIndex = 0;
			this.ReasonOfDeliveryVComboBox.Required = false;
			this.ReasonOfDeliveryVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReasonOfDeliveryVComboBox.Size = new System.Drawing.Size(380, 21);
			this.ReasonOfDeliveryVComboBox.TabIndex = 7;
			this.ReasonOfDeliveryVComboBox.VItems = null;
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			Grid_Columns = new System.Windows.Forms.DataGridViewColumn[11];
			Grid_Columns[0] = this.Grid_column_0;
			Grid_Columns[1] = this.Grid_column_1;
			Grid_Columns[2] = this.Grid_column_10;
			Grid_Columns[3] = this.Grid_column_2;
			Grid_Columns[4] = this.Grid_column_3;
			Grid_Columns[5] = this.Grid_column_4;
			Grid_Columns[6] = this.Grid_column_5;
			Grid_Columns[7] = this.Grid_column_6;
			Grid_Columns[8] = this.Grid_column_7;
			Grid_Columns[9] = this.Grid_column_8;
			Grid_Columns[10] = this.Grid_column_9;
			this.Grid.Columns.AddRange(Grid_Columns);
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 110);
			this.Grid.MultiSelect = true;
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(800, 390);
			this.Grid.TabIndex = 15;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			this.Grid.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
			// 
			// Grid_column_0
			// 
			this.Grid_column_0.HeaderText = "Pers.-Nr.";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 62;
			// 
			// Grid_column_1
			// 
			this.Grid_column_1.HeaderText = "Name, Vorname";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.Width = 200;
			// 
			// Grid_column_10
			// 
			this.Grid_column_10.HeaderText = "Erstellungsdatum";
			this.Grid_column_10.Name = "Grid_column_10";
			// 
			// Grid_column_2
			// 
			this.Grid_column_2.HeaderText = "Versicherungs-Nr.";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.Width = 120;
			// 
			// Grid_column_3
			// 
			this.Grid_column_3.HeaderText = "gültig ab";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.Width = 65;
			// 
			// Grid_column_4
			// 
			this.Grid_column_4.HeaderText = "gültig bis";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 65;
			// 
			// Grid_column_5
			// 
			this.Grid_column_5.HeaderText = "Abgabegrund";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.Width = 355;
			// 
			// Grid_column_6
			// 
			this.Grid_column_6.HeaderText = "Meldestatus";
			this.Grid_column_6.Name = "Grid_column_6";
			this.Grid_column_6.Width = 120;
			// 
			// Grid_column_7
			// 
			this.Grid_column_7.HeaderText = "Datei-Nr.";
			this.Grid_column_7.Name = "Grid_column_7";
			this.Grid_column_7.Width = 80;
			// 
			// Grid_column_8
			// 
			this.Grid_column_8.HeaderText = "storniert";
			this.Grid_column_8.Name = "Grid_column_8";
			this.Grid_column_8.Width = 55;
			// 
			// Grid_column_9
			// 
			this.Grid_column_9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Grid_column_9.HeaderText = "Fehlermeldung";
			this.Grid_column_9.MinimumWidth = 50;
			this.Grid_column_9.Name = "Grid_column_9";
			// 
			// ClearFilterFieldsButton
			// 
			this.ClearFilterFieldsButton.AutoEllipsis = true;
			this.ClearFilterFieldsButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ClearFilterFieldsButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ClearFilterFieldsButton.Location = new System.Drawing.Point(15, 77);
			this.ClearFilterFieldsButton.Name = "ClearFilterFieldsButton";
			this.ClearFilterFieldsButton.Size = new System.Drawing.Size(80, 25);
			this.ClearFilterFieldsButton.TabIndex = 16;
			this.ClearFilterFieldsButton.Text = "Felder leeren";
			this.ClearFilterFieldsButton.Click += new System.EventHandler(this.ClearFilterFieldsButton_Click);
			// 
			// TVEELDisplayEditingListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.TopPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVEELDisplayEditingListFrame";
			this.Size = new System.Drawing.Size(800, 500);
			this.TopPanel.ResumeLayout(false);
			this.TopPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// 
		/// callback function called when the personalnumber button is clicked
		/// calls SearchEmployee in State
		/// 
		private void PersNumberVEditPanelButtonClick(object Sender)
		{
			// Passes empty number and surname with true. The leave handlers pass the typed text
			// with false instead.
			mState.SearchEmployee("", "", true);
		}

		/// 
		/// callback function called when the focus leaves the Surname edit field
		/// calls SearchEmployee in State
		/// 
		private void SurnameVEditExit(object Sender, System.EventArgs e)
		{
			// Reacts only when the text was edited. Cleared text removes the employee instead of
			// starting a search.
			if (SurnameVEdit.IsChanged())
			{
				if (SurnameVEdit.Text.Length == 0)
				{
					this.mState.ClearEmployee();
				}
				else
				{
					this.mState.SearchEmployee("", SurnameVEdit.Text, false);
				}
			}
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			if (this.mState != null)
			{
				// Refreshes the controller's actions so they follow the current grid selection.
				mState.GetController().UpdateActions();
			}
		}

		private void OidPlantVEditPanelButtonClick(object sender)
		{
			if (this.mState != null)
			{
				// The button passes true, while leaving the panel passes false.
				this.mState.SearchPlantForFilter(true);
			}
		}

		private void OidPlantVEditPanelPanelExit(object sender)
		{
			// Searches only when the plant text actually changed.
			if (this.mState != null && this.OidPlantVEditPanel.IsChanged())
			{
				this.mState.SearchPlantForFilter(false);
			}
		}

		private void PersNumberVEditPanelLeave(object sender, EventArgs e)
		{
			// Mirrors the surname handler, but searches by personnel number.
			if (this.PersNumberVEditPanel.IsChanged())
			{
				if (this.PersNumberVEditPanel.Text.Length == 0)
				{
					this.mState.ClearEmployee();
				}
				else
				{
					this.mState.SearchEmployee(this.PersNumberVEditPanel.Text, "", false);
				}
			}
		}

		/// <summary>
		/// Runs on leaving the from field and on entering or leaving the until field.
		/// </summary>
		private void ValidVDateFieldVCheck(object sender, EventArgs e)
		{
			if (this.mState != null)
			{
				// Acts only when both fields hold text and from is later than until. For example,
				// from 15.03 and until 01.03 moves until to 31.03, the last day of the from month.
				if ((String.IsNullOrEmpty(this.ValidFromVDateField.Text.Trim()) == false) && (String.IsNullOrEmpty(this.ValidUntilVDateField.Text.Trim()) == false) && this.ValidFromVDateField.GetVDate().op_GreaterThan(this.ValidUntilVDateField.GetVDate()))
				{
					this.ValidUntilVDateField.SetDate(this.ValidFromVDateField.GetVDate().GetLastDayOfMonth());
				}
			}
		}

		private void ClearFilterFieldsButton_Click(object sender, EventArgs e)
		{
			if (this.mState != null)
			{
				// The state decides which filter fields are emptied.
				this.mState.ClearFilterFields();
			}
		}
	}
}
#pragma warning restore 1591
