#region Imports

using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#if WPDOTNET
using PersonnelGuiDotNet;
using PersonnelWrapperDotNet;
using PersonnelBosEEWrapperDotNet;
using PersonnelConsts;
using PersonnelBOLib;
using PersonnelBosReportsWrapperDotNet;
using qc = RGiesecke.DllExport.qc;
#else
using PersonnelGui;
using PersonnelWrapper;
using PersonnelBosEEWrapper;
using BaseWrapper;
using BaseComponents;
using DBTWrapper;
using BaseConsts;
using PersonnelConsts;
using DBTReadersWrapper;
using DBTPReportsWrapper;
using VarCom10;
#endif

#endregion

namespace VF15z
{
public partial class TVF15zListFrame: System.Windows.Forms.UserControl
{
#region Designer controls

public VStateGrid Grid;
public TVPanel Panel_Aligner;
public TVPanel VPanel1;
public TVLabel ForValidDateVLabel;
public TVLabel PasswordVLabel;
public TVLabel Password1VLabel;
public TVLabel F15zListTypeVLabel;
public TVLabel F15zSortTypeVLabel;
public TVPanel ValidFromVPanel;
public TVDateField ForValidDateVDateField;
public TVEdit PasswordVEdit;
public TVEdit Password1VEdit;
public TVComboBox F15zListTypeVComboBox;
public TVComboBox F15zSortTypeVComboBox;
public TVPanel VPanel2;
public TVLabel TitleVLabel;
public TVLabel FilePathVLabel;
public TVLabel VLabel1;
public TVLabel VLabel2;
public TVLabel VLabel3;
public TVLabel VLabel4;
public TVLabel VLabel5;
public TVEdit FilePathVEdit;
public TVDateField SettlementdateVDateField;
public TVEdit DepartmentnameVEdit;
public TVEdit ReasonVEdit;
public TVEdit BookingnoteVEdit;
public TVNumberField DocumentnumberVNumberField;
public TTntActionList ActionList1;
public Burkovsky.Controls.TTntAction HistoryAction;
public Burkovsky.Controls.TTntAction EffectiveAction;
public Burkovsky.Controls.TTntAction DeleteAction;
public ContextMenuStrip TablePopupMenu;
public ToolStripMenuItem New1;
public ToolStripMenuItem Detail1;
public ToolStripMenuItem Delete1;
public Burkovsky.Controls.TTntAction DetailAction;
public Burkovsky.Controls.TTntAction NewAction;
public TVTranslator VTranslator1;
public ImageList VImageList1;
public TTntActionList SortingActionList;
public Burkovsky.Controls.TTntAction SelectAction;
public Burkovsky.Controls.TTntAction DeSelectAction;
public Burkovsky.Controls.TTntAction UpAction;
public Burkovsky.Controls.TTntAction DownAction;
public TTntActionList ActionList2;
public Burkovsky.Controls.TTntAction ClearFieldAction;
public Burkovsky.Controls.TTntAction SelectAllAction;
public Burkovsky.Controls.TTntAction DeSelectAllAction;
public ContextMenuStrip FieldPopupMenu;
public ToolStripMenuItem ClearField1;
public ContextMenuStrip AreasPopupMenu;
public ToolStripMenuItem SelectAllAction1;
public TVObjectDetails VObjectDetails1;
public ToolStripMenuItem DeSelectAllAction1;

#endregion
private System.ComponentModel.IContainer components;
#region Auto-generated

public  TVF15zListFrame ()
{
bool NoExceptionHasOccurred = false;
try
{
InitializeComponent();
NoExceptionHasOccurred = true;
}
finally
{
if (!NoExceptionHasOccurred) base.Dispose(true);
}
}

protected override void Dispose(bool disposing)
{
if (disposing)
{
try
{
VObjectDetails1.OnReceiveMessage -= new PersonnelBosEEWrapper.MasterMessageEvent(VObjectDetails1ReceiveMessage);
if (components != null) components.Dispose();
}
finally
{
base.Dispose(disposing);
}
}
else
{
base.Dispose(disposing);
}
}
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVF15zListFrame));
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
this.Grid = new VarCom10.VStateGrid();
this.Panel_Aligner = new VarCom10.TVPanel();
this.VPanel2 = new VarCom10.TVPanel();
this.TitleVLabel = new VarCom10.TVLabel();
this.FilePathVLabel = new VarCom10.TVLabel();
this.VLabel1 = new VarCom10.TVLabel();
this.VLabel2 = new VarCom10.TVLabel();
this.VLabel3 = new VarCom10.TVLabel();
this.VLabel4 = new VarCom10.TVLabel();
this.VLabel5 = new VarCom10.TVLabel();
this.FilePathVEdit = new VarCom10.TVEdit();
this.SettlementdateVDateField = new VarCom10.TVDateField();
this.DepartmentnameVEdit = new VarCom10.TVEdit();
this.ReasonVEdit = new VarCom10.TVEdit();
this.BookingnoteVEdit = new VarCom10.TVEdit();
this.DocumentnumberVNumberField = new VarCom10.TVNumberField();
this.VPanel1 = new VarCom10.TVPanel();
this.F15zSortTypeVLabel = new VarCom10.TVLabel();
this.VObjectDetails1 = new VarCom10.TVObjectDetails();
this.ForValidDateVLabel = new VarCom10.TVLabel();
this.PasswordVLabel = new VarCom10.TVLabel();
this.Password1VLabel = new VarCom10.TVLabel();
this.F15zListTypeVLabel = new VarCom10.TVLabel();
this.ValidFromVPanel = new VarCom10.TVPanel();
this.ForValidDateVDateField = new VarCom10.TVDateField();
this.PasswordVEdit = new VarCom10.TVEdit();
this.Password1VEdit = new VarCom10.TVEdit();
this.F15zListTypeVComboBox = new VarCom10.TVComboBox();
this.F15zSortTypeVComboBox = new VarCom10.TVComboBox();
this.ActionList1 = new VarCom10.TTntActionList(this.components);
this.New1 = new System.Windows.Forms.ToolStripMenuItem();
this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
this.ClearField1 = new System.Windows.Forms.ToolStripMenuItem();
this.SelectAllAction1 = new System.Windows.Forms.ToolStripMenuItem();
this.DeSelectAllAction1 = new System.Windows.Forms.ToolStripMenuItem();
this.HistoryAction = new Burkovsky.Controls.TTntAction();
this.EffectiveAction = new Burkovsky.Controls.TTntAction();
this.DeleteAction = new Burkovsky.Controls.TTntAction();
this.DetailAction = new Burkovsky.Controls.TTntAction();
this.NewAction = new Burkovsky.Controls.TTntAction();
this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
this.VTranslator1 = new VarCom10.TVTranslator();
this.VImageList1 = new System.Windows.Forms.ImageList(this.components);
this.SortingActionList = new VarCom10.TTntActionList(this.components);
this.SelectAction = new Burkovsky.Controls.TTntAction();
this.DeSelectAction = new Burkovsky.Controls.TTntAction();
this.UpAction = new Burkovsky.Controls.TTntAction();
this.DownAction = new Burkovsky.Controls.TTntAction();
this.ActionList2 = new VarCom10.TTntActionList(this.components);
this.ClearFieldAction = new Burkovsky.Controls.TTntAction();
this.SelectAllAction = new Burkovsky.Controls.TTntAction();
this.DeSelectAllAction = new Burkovsky.Controls.TTntAction();
this.FieldPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
this.AreasPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
this.Panel_Aligner.SuspendLayout();
this.VPanel2.SuspendLayout();
this.VPanel1.SuspendLayout();
this.ValidFromVPanel.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
this.TablePopupMenu.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.SortingActionList)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.ActionList2)).BeginInit();
this.FieldPopupMenu.SuspendLayout();
this.AreasPopupMenu.SuspendLayout();
this.SuspendLayout();
// 
// Grid
// 
this.Grid.AdditionalExcelInfo = null;
this.Grid.AdvanceOnEnter = true;
this.Grid.AllowUserToResizeColumns = false;
dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
this.Grid.EditorMode = false;
this.Grid.Enabled = false;
this.Grid.FixedCols = 0;
this.Grid.GridImages = null;
this.Grid.Location = new System.Drawing.Point(16, 112);
this.Grid.Name = "Grid";
this.Grid.RowsCount = 0;
this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Grid.RowTemplate.Height = 21;
this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
this.Grid.ShowMaxMinDate = false;
this.Grid.ShowZero = false;
this.Grid.Size = new System.Drawing.Size(89, 49);
this.Grid.TabIndex = 1;
this.Grid.VFixedColumns = 0;
this.Grid.Visible = false;
this.Grid.VRowSelection = false;
// 
// Panel_Aligner
// 
this.ActionList1.SetAction(this.Panel_Aligner, null);
this.ActionList2.SetAction(this.Panel_Aligner, null);
this.SortingActionList.SetAction(this.Panel_Aligner, null);
this.Panel_Aligner.Caption = null;
this.Panel_Aligner.Controls.Add(this.VPanel2);
this.Panel_Aligner.Controls.Add(this.VPanel1);
this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
this.Panel_Aligner.Name = "Panel_Aligner";
this.Panel_Aligner.ShouldTranslate = true;
this.Panel_Aligner.Size = new System.Drawing.Size(997, 590);
this.Panel_Aligner.TabIndex = 0;
this.Panel_Aligner.Text = null;
// 
// VPanel2
// 
this.ActionList1.SetAction(this.VPanel2, null);
this.ActionList2.SetAction(this.VPanel2, null);
this.SortingActionList.SetAction(this.VPanel2, null);
this.VPanel2.Caption = null;
this.VPanel2.Controls.Add(this.TitleVLabel);
this.VPanel2.Controls.Add(this.FilePathVLabel);
this.VPanel2.Controls.Add(this.VLabel1);
this.VPanel2.Controls.Add(this.VLabel2);
this.VPanel2.Controls.Add(this.VLabel3);
this.VPanel2.Controls.Add(this.VLabel4);
this.VPanel2.Controls.Add(this.VLabel5);
this.VPanel2.Controls.Add(this.FilePathVEdit);
this.VPanel2.Controls.Add(this.SettlementdateVDateField);
this.VPanel2.Controls.Add(this.DepartmentnameVEdit);
this.VPanel2.Controls.Add(this.ReasonVEdit);
this.VPanel2.Controls.Add(this.BookingnoteVEdit);
this.VPanel2.Controls.Add(this.DocumentnumberVNumberField);
this.VPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
this.VPanel2.Location = new System.Drawing.Point(0, 82);
this.VPanel2.Name = "VPanel2";
this.VPanel2.ShouldTranslate = true;
this.VPanel2.Size = new System.Drawing.Size(997, 508);
this.VPanel2.TabIndex = 3;
this.VPanel2.Text = null;
// 
// TitleVLabel
// 
this.TitleVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.TitleVLabel.AutoTruncate = false;
this.TitleVLabel.BackColor = System.Drawing.Color.Transparent;
this.TitleVLabel.CheckBox = null;
this.TitleVLabel.FocusControl = null;
this.TitleVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.TitleVLabel.Location = new System.Drawing.Point(71, 14);
this.TitleVLabel.Margin = new System.Windows.Forms.Padding(0);
this.TitleVLabel.Name = "TitleVLabel";
this.TitleVLabel.Size = new System.Drawing.Size(79, 13);
this.TitleVLabel.TabIndex = 1;
this.TitleVLabel.Text = "Übertragung";
this.TitleVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// FilePathVLabel
// 
this.FilePathVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.FilePathVLabel.AutoTruncate = false;
this.FilePathVLabel.BackColor = System.Drawing.Color.Transparent;
this.FilePathVLabel.CheckBox = null;
this.FilePathVLabel.FocusControl = null;
this.FilePathVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.FilePathVLabel.Location = new System.Drawing.Point(6, 37);
this.FilePathVLabel.Margin = new System.Windows.Forms.Padding(0);
this.FilePathVLabel.Name = "FilePathVLabel";
this.FilePathVLabel.Size = new System.Drawing.Size(144, 13);
this.FilePathVLabel.TabIndex = 0;
this.FilePathVLabel.Text = "Ausgabepfad für F15Z-Datei";
this.FilePathVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VLabel1
// 
this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.VLabel1.AutoTruncate = false;
this.VLabel1.BackColor = System.Drawing.Color.Transparent;
this.VLabel1.CheckBox = null;
this.VLabel1.FocusControl = null;
this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VLabel1.Location = new System.Drawing.Point(102, 83);
this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
this.VLabel1.Name = "VLabel1";
this.VLabel1.Size = new System.Drawing.Size(48, 13);
this.VLabel1.TabIndex = 1;
this.VLabel1.Text = "Fälligkeit";
this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VLabel2
// 
this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.VLabel2.AutoTruncate = false;
this.VLabel2.BackColor = System.Drawing.Color.Transparent;
this.VLabel2.CheckBox = null;
this.VLabel2.FocusControl = null;
this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VLabel2.Location = new System.Drawing.Point(6, 106);
this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
this.VLabel2.Name = "VLabel2";
this.VLabel2.Size = new System.Drawing.Size(144, 13);
this.VLabel2.TabIndex = 2;
this.VLabel2.Text = "Belegnummer Bewirtschafter";
this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VLabel3
// 
this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.VLabel3.AutoTruncate = false;
this.VLabel3.BackColor = System.Drawing.Color.Transparent;
this.VLabel3.CheckBox = null;
this.VLabel3.FocusControl = null;
this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VLabel3.Location = new System.Drawing.Point(18, 60);
this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
this.VLabel3.Name = "VLabel3";
this.VLabel3.Size = new System.Drawing.Size(132, 13);
this.VLabel3.TabIndex = 3;
this.VLabel3.Text = "Dienststellen-Bezeichnung";
this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VLabel4
// 
this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.VLabel4.AutoTruncate = false;
this.VLabel4.BackColor = System.Drawing.Color.Transparent;
this.VLabel4.CheckBox = null;
this.VLabel4.FocusControl = null;
this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VLabel4.Location = new System.Drawing.Point(21, 129);
this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
this.VLabel4.Name = "VLabel4";
this.VLabel4.Size = new System.Drawing.Size(129, 13);
this.VLabel4.TabIndex = 4;
this.VLabel4.Text = "Begründung der Ausgabe";
this.VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VLabel5
// 
this.VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.VLabel5.AutoTruncate = false;
this.VLabel5.BackColor = System.Drawing.Color.Transparent;
this.VLabel5.CheckBox = null;
this.VLabel5.FocusControl = null;
this.VLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.VLabel5.Location = new System.Drawing.Point(77, 152);
this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
this.VLabel5.Name = "VLabel5";
this.VLabel5.Size = new System.Drawing.Size(73, 13);
this.VLabel5.TabIndex = 5;
this.VLabel5.Text = "Buchungstext";
this.VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// FilePathVEdit
// 
this.FilePathVEdit.Location = new System.Drawing.Point(153, 33);
this.FilePathVEdit.Name = "FilePathVEdit";
this.FilePathVEdit.Required = true;
this.FilePathVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.FilePathVEdit.Size = new System.Drawing.Size(337, 21);
this.FilePathVEdit.TabIndex = 0;
// 
// SettlementdateVDateField
// 
this.SettlementdateVDateField.Location = new System.Drawing.Point(153, 79);
this.SettlementdateVDateField.Name = "SettlementdateVDateField";
this.SettlementdateVDateField.Required = true;
this.SettlementdateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.SettlementdateVDateField.Size = new System.Drawing.Size(65, 21);
this.SettlementdateVDateField.TabIndex = 2;
// 
// DepartmentnameVEdit
// 
this.DepartmentnameVEdit.Location = new System.Drawing.Point(153, 56);
this.DepartmentnameVEdit.Name = "DepartmentnameVEdit";
this.DepartmentnameVEdit.Required = true;
this.DepartmentnameVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.DepartmentnameVEdit.Size = new System.Drawing.Size(337, 21);
this.DepartmentnameVEdit.TabIndex = 1;
// 
// ReasonVEdit
// 
this.ReasonVEdit.Location = new System.Drawing.Point(153, 125);
this.ReasonVEdit.Name = "ReasonVEdit";
this.ReasonVEdit.Required = false;
this.ReasonVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.ReasonVEdit.Size = new System.Drawing.Size(337, 21);
this.ReasonVEdit.TabIndex = 5;
// 
// BookingnoteVEdit
// 
this.BookingnoteVEdit.Location = new System.Drawing.Point(153, 148);
this.BookingnoteVEdit.Name = "BookingnoteVEdit";
this.BookingnoteVEdit.Required = false;
this.BookingnoteVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.BookingnoteVEdit.Size = new System.Drawing.Size(337, 21);
this.BookingnoteVEdit.TabIndex = 6;
// 
// DocumentnumberVNumberField
// 
this.DocumentnumberVNumberField.DecimalPlaces = 0;
this.DocumentnumberVNumberField.EmptyValueAllowed = false;
this.DocumentnumberVNumberField.IntegerOnly = false;
this.DocumentnumberVNumberField.Location = new System.Drawing.Point(153, 102);
this.DocumentnumberVNumberField.MaxLength = 8;
this.DocumentnumberVNumberField.MinDigits = 0;
this.DocumentnumberVNumberField.Name = "DocumentnumberVNumberField";
this.DocumentnumberVNumberField.Required = true;
this.DocumentnumberVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.DocumentnumberVNumberField.ShowThousandSeparator = false;
this.DocumentnumberVNumberField.ShowZero = false;
this.DocumentnumberVNumberField.Size = new System.Drawing.Size(66, 21);
this.DocumentnumberVNumberField.TabIndex = 3;
this.DocumentnumberVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
// 
// VPanel1
// 
this.ActionList1.SetAction(this.VPanel1, null);
this.ActionList2.SetAction(this.VPanel1, null);
this.SortingActionList.SetAction(this.VPanel1, null);
this.VPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.VPanel1.Caption = null;
this.VPanel1.Controls.Add(this.F15zSortTypeVLabel);
this.VPanel1.Controls.Add(this.VObjectDetails1);
this.VPanel1.Controls.Add(this.ForValidDateVLabel);
this.VPanel1.Controls.Add(this.PasswordVLabel);
this.VPanel1.Controls.Add(this.Password1VLabel);
this.VPanel1.Controls.Add(this.F15zListTypeVLabel);
this.VPanel1.Controls.Add(this.ValidFromVPanel);
this.VPanel1.Controls.Add(this.PasswordVEdit);
this.VPanel1.Controls.Add(this.Password1VEdit);
this.VPanel1.Controls.Add(this.F15zListTypeVComboBox);
this.VPanel1.Controls.Add(this.F15zSortTypeVComboBox);
this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
this.VPanel1.Location = new System.Drawing.Point(0, 0);
this.VPanel1.Name = "VPanel1";
this.VPanel1.ShouldTranslate = true;
this.VPanel1.Size = new System.Drawing.Size(997, 82);
this.VPanel1.TabIndex = 0;
this.VPanel1.Text = null;
// 
// F15zSortTypeVLabel
// 
this.F15zSortTypeVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.F15zSortTypeVLabel.AutoTruncate = false;
this.F15zSortTypeVLabel.BackColor = System.Drawing.Color.Transparent;
this.F15zSortTypeVLabel.CheckBox = null;
this.F15zSortTypeVLabel.FocusControl = null;
this.F15zSortTypeVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.F15zSortTypeVLabel.Location = new System.Drawing.Point(354, 36);
this.F15zSortTypeVLabel.Margin = new System.Windows.Forms.Padding(0);
this.F15zSortTypeVLabel.Name = "F15zSortTypeVLabel";
this.F15zSortTypeVLabel.Size = new System.Drawing.Size(57, 13);
this.F15zSortTypeVLabel.TabIndex = 7;
this.F15zSortTypeVLabel.Text = "Sortierung";
this.F15zSortTypeVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// VObjectDetails1
// 
this.VObjectDetails1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VObjectDetails1.BackgroundImage")));
this.VObjectDetails1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.VObjectDetails1.FormClassName = null;
this.VObjectDetails1.ListStateGridName = null;
this.VObjectDetails1.Location = new System.Drawing.Point(952, 14);
this.VObjectDetails1.MaximumSize = new System.Drawing.Size(24, 24);
this.VObjectDetails1.MinimumSize = new System.Drawing.Size(24, 24);
this.VObjectDetails1.ModuleType = VarCom10.EnumModuleType.mtList;
this.VObjectDetails1.Name = "VObjectDetails1";
this.VObjectDetails1.ObjectID = null;
this.VObjectDetails1.OIDCompany = null;
this.VObjectDetails1.PackageName = null;
this.VObjectDetails1.Parameter = null;
this.VObjectDetails1.Size = new System.Drawing.Size(24, 24);
this.VObjectDetails1.SlaveComponentName = null;
this.VObjectDetails1.SwitchToDetail = false;
this.VObjectDetails1.TabIndex = 6;
this.VObjectDetails1.UseExisting = false;
this.VObjectDetails1.OnReceiveMessage += new PersonnelBosEEWrapper.MasterMessageEvent(this.VObjectDetails1ReceiveMessage);
// 
// ForValidDateVLabel
// 
this.ForValidDateVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.ForValidDateVLabel.AutoTruncate = false;
this.ForValidDateVLabel.BackColor = System.Drawing.Color.Transparent;
this.ForValidDateVLabel.CheckBox = null;
this.ForValidDateVLabel.FocusControl = null;
this.ForValidDateVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ForValidDateVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
this.ForValidDateVLabel.Location = new System.Drawing.Point(97, 14);
this.ForValidDateVLabel.Margin = new System.Windows.Forms.Padding(0);
this.ForValidDateVLabel.Name = "ForValidDateVLabel";
this.ForValidDateVLabel.Size = new System.Drawing.Size(50, 13);
this.ForValidDateVLabel.TabIndex = 1;
this.ForValidDateVLabel.Text = "gültig für";
this.ForValidDateVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// PasswordVLabel
// 
this.PasswordVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.PasswordVLabel.AutoTruncate = false;
this.PasswordVLabel.BackColor = System.Drawing.Color.Transparent;
this.PasswordVLabel.CheckBox = null;
this.PasswordVLabel.FocusControl = null;
this.PasswordVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PasswordVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
this.PasswordVLabel.Location = new System.Drawing.Point(687, 14);
this.PasswordVLabel.Margin = new System.Windows.Forms.Padding(0);
this.PasswordVLabel.Name = "PasswordVLabel";
this.PasswordVLabel.Size = new System.Drawing.Size(51, 13);
this.PasswordVLabel.TabIndex = 2;
this.PasswordVLabel.Text = "Passwort";
this.PasswordVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// Password1VLabel
// 
this.Password1VLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.Password1VLabel.AutoTruncate = false;
this.Password1VLabel.BackColor = System.Drawing.Color.Transparent;
this.Password1VLabel.CheckBox = null;
this.Password1VLabel.FocusControl = null;
this.Password1VLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Password1VLabel.ForeColor = System.Drawing.SystemColors.ControlText;
this.Password1VLabel.Location = new System.Drawing.Point(618, 37);
this.Password1VLabel.Margin = new System.Windows.Forms.Padding(0);
this.Password1VLabel.Name = "Password1VLabel";
this.Password1VLabel.Size = new System.Drawing.Size(120, 13);
this.Password1VLabel.TabIndex = 3;
this.Password1VLabel.Text = "Passwort Wiederholung";
this.Password1VLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// F15zListTypeVLabel
// 
this.F15zListTypeVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
this.F15zListTypeVLabel.AutoTruncate = false;
this.F15zListTypeVLabel.BackColor = System.Drawing.Color.Transparent;
this.F15zListTypeVLabel.CheckBox = null;
this.F15zListTypeVLabel.FocusControl = null;
this.F15zListTypeVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.F15zListTypeVLabel.Location = new System.Drawing.Point(112, 37);
this.F15zListTypeVLabel.Margin = new System.Windows.Forms.Padding(0);
this.F15zListTypeVLabel.Name = "F15zListTypeVLabel";
this.F15zListTypeVLabel.Size = new System.Drawing.Size(35, 13);
this.F15zListTypeVLabel.TabIndex = 5;
this.F15zListTypeVLabel.Text = "Listen";
this.F15zListTypeVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// ValidFromVPanel
// 
this.ActionList1.SetAction(this.ValidFromVPanel, null);
this.ActionList2.SetAction(this.ValidFromVPanel, null);
this.SortingActionList.SetAction(this.ValidFromVPanel, null);
this.ValidFromVPanel.Caption = null;
this.ValidFromVPanel.Controls.Add(this.ForValidDateVDateField);
this.ValidFromVPanel.Location = new System.Drawing.Point(150, 8);
this.ValidFromVPanel.Name = "ValidFromVPanel";
this.ValidFromVPanel.ShouldTranslate = true;
this.ValidFromVPanel.Size = new System.Drawing.Size(81, 25);
this.ValidFromVPanel.TabIndex = 0;
this.ValidFromVPanel.Text = null;
// 
// ForValidDateVDateField
// 
this.ForValidDateVDateField.Location = new System.Drawing.Point(1, 2);
this.ForValidDateVDateField.Name = "ForValidDateVDateField";
this.ForValidDateVDateField.Required = true;
this.ForValidDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.ForValidDateVDateField.Size = new System.Drawing.Size(65, 21);
this.ForValidDateVDateField.TabIndex = 0;
// 
// PasswordVEdit
// 
this.PasswordVEdit.Location = new System.Drawing.Point(741, 10);
this.PasswordVEdit.Name = "PasswordVEdit";
this.PasswordVEdit.PasswordChar = '*';
this.PasswordVEdit.Required = false;
this.PasswordVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.PasswordVEdit.Size = new System.Drawing.Size(121, 21);
this.PasswordVEdit.TabIndex = 5;
// 
// Password1VEdit
// 
this.Password1VEdit.Location = new System.Drawing.Point(741, 33);
this.Password1VEdit.Name = "Password1VEdit";
this.Password1VEdit.PasswordChar = '*';
this.Password1VEdit.Required = false;
this.Password1VEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.Password1VEdit.Size = new System.Drawing.Size(121, 21);
this.Password1VEdit.TabIndex = 6;
// 
// F15zListTypeVComboBox
// 
this.F15zListTypeVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.F15zListTypeVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.F15zListTypeVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.F15zListTypeVComboBox.Delimiter = '|';
this.F15zListTypeVComboBox.DropDownColumns = 1;
this.F15zListTypeVComboBox.ItemHeight = 13;
this.F15zListTypeVComboBox.ItemIndex = -1;
this.F15zListTypeVComboBox.LicenseCode = null;
this.F15zListTypeVComboBox.Location = new System.Drawing.Point(150, 33);
this.F15zListTypeVComboBox.Name = "F15zListTypeVComboBox";
this.F15zListTypeVComboBox.Required = false;
this.F15zListTypeVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.F15zListTypeVComboBox.Size = new System.Drawing.Size(170, 21);
this.F15zListTypeVComboBox.TabIndex = 2;
this.F15zListTypeVComboBox.Text = "F15zListTypeVComboBox";
this.F15zListTypeVComboBox.VItems = null;
this.F15zListTypeVComboBox.SelectionChangeCommitted += new System.EventHandler(this.F15zListTypeVComboBoxChange);
// 
// F15zSortTypeVComboBox
// 
this.F15zSortTypeVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
this.F15zSortTypeVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
this.F15zSortTypeVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
this.F15zSortTypeVComboBox.Delimiter = '|';
this.F15zSortTypeVComboBox.DropDownColumns = 1;
this.F15zSortTypeVComboBox.ItemHeight = 13;
this.F15zSortTypeVComboBox.ItemIndex = -1;
this.F15zSortTypeVComboBox.LicenseCode = null;
this.F15zSortTypeVComboBox.Location = new System.Drawing.Point(414, 33);
this.F15zSortTypeVComboBox.Name = "F15zSortTypeVComboBox";
this.F15zSortTypeVComboBox.Required = false;
this.F15zSortTypeVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
this.F15zSortTypeVComboBox.Size = new System.Drawing.Size(170, 21);
this.F15zSortTypeVComboBox.TabIndex = 3;
this.F15zSortTypeVComboBox.Text = "F15zSortTypeVComboBox";
this.F15zSortTypeVComboBox.VItems = null;
// 
// ActionList1
// 
this.ActionList1.ActionImages = null;
this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
this.ActionList1.Location = new System.Drawing.Point(10, 10);
this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
this.ActionList1.Name = "ActionList1";
this.ActionList1.Size = new System.Drawing.Size(26, 26);
this.ActionList1.TabIndex = 3;
this.ActionList1.Visible = false;
// 
// New1
// 
this.ActionList1.SetAction(this.New1, null);
this.ActionList2.SetAction(this.New1, null);
this.SortingActionList.SetAction(this.New1, null);
this.New1.Name = "New1";
this.New1.Size = new System.Drawing.Size(107, 22);
this.New1.Text = "New";
this.New1.Click += new System.EventHandler(this.NewActionExecute);
// 
// Detail1
// 
this.ActionList1.SetAction(this.Detail1, null);
this.ActionList2.SetAction(this.Detail1, null);
this.SortingActionList.SetAction(this.Detail1, null);
this.Detail1.Name = "Detail1";
this.Detail1.Size = new System.Drawing.Size(107, 22);
this.Detail1.Text = "Detail";
this.Detail1.Click += new System.EventHandler(this.DetailActionExecute);
// 
// Delete1
// 
this.ActionList1.SetAction(this.Delete1, null);
this.ActionList2.SetAction(this.Delete1, null);
this.SortingActionList.SetAction(this.Delete1, null);
this.Delete1.Name = "Delete1";
this.Delete1.Size = new System.Drawing.Size(107, 22);
this.Delete1.Text = "Delete";
this.Delete1.Click += new System.EventHandler(this.DeleteActionExecute);
// 
// ClearField1
// 
this.ActionList1.SetAction(this.ClearField1, null);
this.ActionList2.SetAction(this.ClearField1, this.ClearFieldAction);
this.SortingActionList.SetAction(this.ClearField1, null);
this.ClearField1.ImageTransparentColor = System.Drawing.Color.White;
this.ClearField1.Name = "ClearField1";
this.ClearField1.Size = new System.Drawing.Size(129, 22);
this.ClearField1.Text = "Clear Field";
// 
// SelectAllAction1
// 
this.ActionList1.SetAction(this.SelectAllAction1, null);
this.ActionList2.SetAction(this.SelectAllAction1, this.SelectAllAction);
this.SortingActionList.SetAction(this.SelectAllAction1, null);
this.SelectAllAction1.ImageTransparentColor = System.Drawing.Color.White;
this.SelectAllAction1.Name = "SelectAllAction1";
this.SelectAllAction1.Size = new System.Drawing.Size(165, 22);
this.SelectAllAction1.Text = "Select all Areas";
// 
// DeSelectAllAction1
// 
this.ActionList1.SetAction(this.DeSelectAllAction1, null);
this.ActionList2.SetAction(this.DeSelectAllAction1, this.DeSelectAllAction);
this.SortingActionList.SetAction(this.DeSelectAllAction1, null);
this.DeSelectAllAction1.ImageTransparentColor = System.Drawing.Color.White;
this.DeSelectAllAction1.Name = "DeSelectAllAction1";
this.DeSelectAllAction1.Size = new System.Drawing.Size(165, 22);
this.DeSelectAllAction1.Text = "Deselect all Areas";
// 
// HistoryAction
// 
this.HistoryAction.Category = "";
this.HistoryAction.Checked = false;
this.HistoryAction.ID = "";
this.HistoryAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.HistoryAction.Text = "Aktuell wirksame Werte";
this.HistoryAction.ToolTipText = "Aktuell wirksame Werte";
// 
// EffectiveAction
// 
this.EffectiveAction.Category = "";
this.EffectiveAction.Checked = false;
this.EffectiveAction.ID = "";
this.EffectiveAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.EffectiveAction.Text = "EffectiveAction";
this.EffectiveAction.ToolTipText = "Komplette Historie";
// 
// DeleteAction
// 
this.DeleteAction.Category = "";
this.DeleteAction.Checked = false;
this.DeleteAction.ID = "";
this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.DeleteAction.Text = "DeleteAction";
this.DeleteAction.ToolTipText = "";
// 
// DetailAction
// 
this.DetailAction.Category = "";
this.DetailAction.Checked = false;
this.DetailAction.ID = "";
this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.DetailAction.Text = "DetailAction";
this.DetailAction.ToolTipText = "";
this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
// 
// NewAction
// 
this.NewAction.Category = "";
this.NewAction.Checked = false;
this.NewAction.ID = "";
this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.NewAction.Text = "NewAction";
this.NewAction.ToolTipText = "";
// 
// TablePopupMenu
// 
this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1});
this.TablePopupMenu.Name = "TablePopupMenu";
this.TablePopupMenu.Size = new System.Drawing.Size(108, 70);
// 
// VTranslator1
// 
this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.VTranslator1.DifferentParent = null;
this.VTranslator1.Location = new System.Drawing.Point(176, 64);
this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
this.VTranslator1.Module = "PYF15z";
this.VTranslator1.Name = "VTranslator1";
this.VTranslator1.ParentControl = this;
this.VTranslator1.Size = new System.Drawing.Size(26, 26);
this.VTranslator1.TabIndex = 4;
// 
// VImageList1
// 
this.VImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
this.VImageList1.ImageSize = new System.Drawing.Size(16, 16);
this.VImageList1.TransparentColor = System.Drawing.Color.Transparent;
// 
// SortingActionList
// 
this.SortingActionList.ActionImages = this.VImageList1;
this.SortingActionList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SortingActionList.BackgroundImage")));
this.SortingActionList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
this.SortingActionList.Location = new System.Drawing.Point(112, 64);
this.SortingActionList.MaximumSize = new System.Drawing.Size(26, 26);
this.SortingActionList.MinimumSize = new System.Drawing.Size(26, 26);
this.SortingActionList.Name = "SortingActionList";
this.SortingActionList.Size = new System.Drawing.Size(26, 26);
this.SortingActionList.TabIndex = 6;
this.SortingActionList.Visible = false;
// 
// SelectAction
// 
this.SelectAction.Category = "";
this.SelectAction.Checked = false;
this.SelectAction.ID = "";
this.SelectAction.ImageIndex = 22;
this.SelectAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.SelectAction.Text = "";
this.SelectAction.ToolTipText = "";
// 
// DeSelectAction
// 
this.DeSelectAction.Category = "";
this.DeSelectAction.Checked = false;
this.DeSelectAction.ID = "";
this.DeSelectAction.ImageIndex = 19;
this.DeSelectAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.DeSelectAction.Text = "";
this.DeSelectAction.ToolTipText = "";
// 
// UpAction
// 
this.UpAction.Category = "";
this.UpAction.Checked = false;
this.UpAction.ID = "";
this.UpAction.ImageIndex = 20;
this.UpAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.UpAction.Text = "";
this.UpAction.ToolTipText = "";
// 
// DownAction
// 
this.DownAction.Category = "";
this.DownAction.Checked = false;
this.DownAction.ID = "";
this.DownAction.ImageIndex = 21;
this.DownAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.DownAction.Text = "";
this.DownAction.ToolTipText = "";
// 
// ActionList2
// 
this.ActionList2.ActionImages = this.VImageList1;
this.ActionList2.Actions.Add(this.DeSelectAllAction);
this.ActionList2.Actions.Add(this.SelectAllAction);
this.ActionList2.Actions.Add(this.ClearFieldAction);
this.ActionList2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList2.BackgroundImage")));
this.ActionList2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
this.ActionList2.Location = new System.Drawing.Point(48, 64);
this.ActionList2.MaximumSize = new System.Drawing.Size(26, 26);
this.ActionList2.MinimumSize = new System.Drawing.Size(26, 26);
this.ActionList2.Name = "ActionList2";
this.ActionList2.Size = new System.Drawing.Size(26, 26);
this.ActionList2.TabIndex = 7;
this.ActionList2.Visible = false;
// 
// ClearFieldAction
// 
this.ClearFieldAction.Category = "";
this.ClearFieldAction.Checked = false;
this.ClearFieldAction.ID = "ClearFieldAction";
this.ClearFieldAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.ClearFieldAction.Text = "Clear Field";
this.ClearFieldAction.ToolTipText = "";
// 
// SelectAllAction
// 
this.SelectAllAction.Category = "";
this.SelectAllAction.Checked = false;
this.SelectAllAction.ID = "SelectAllAction";
this.SelectAllAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.SelectAllAction.Text = "Select all Areas";
this.SelectAllAction.ToolTipText = "";
// 
// DeSelectAllAction
// 
this.DeSelectAllAction.Category = "";
this.DeSelectAllAction.Checked = false;
this.DeSelectAllAction.ID = "DeSelectAllAction";
this.DeSelectAllAction.ShortcutKeys = System.Windows.Forms.Keys.None;
this.DeSelectAllAction.Text = "Deselect all Areas";
this.DeSelectAllAction.ToolTipText = "";
// 
// FieldPopupMenu
// 
this.FieldPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClearField1});
this.FieldPopupMenu.Name = "FieldPopupMenu";
this.FieldPopupMenu.Size = new System.Drawing.Size(130, 26);
// 
// AreasPopupMenu
// 
this.AreasPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectAllAction1,
            this.DeSelectAllAction1});
this.AreasPopupMenu.Name = "AreasPopupMenu";
this.AreasPopupMenu.Size = new System.Drawing.Size(166, 48);
// 
// TVF15zListFrame
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.Panel_Aligner);
this.Controls.Add(this.Grid);
this.Controls.Add(this.ActionList1);
this.Controls.Add(this.VTranslator1);
this.Controls.Add(this.SortingActionList);
this.Controls.Add(this.ActionList2);
this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Name = "TVF15zListFrame";
this.Size = new System.Drawing.Size(997, 590);
((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
this.Panel_Aligner.ResumeLayout(false);
this.VPanel2.ResumeLayout(false);
this.VPanel2.PerformLayout();
this.VPanel1.ResumeLayout(false);
this.VPanel1.PerformLayout();
this.ValidFromVPanel.ResumeLayout(false);
this.ValidFromVPanel.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
this.TablePopupMenu.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.SortingActionList)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.ActionList2)).EndInit();
this.FieldPopupMenu.ResumeLayout(false);
this.AreasPopupMenu.ResumeLayout(false);
this.ResumeLayout(false);

}
#endregion
#region Functions

private void DeleteActionExecute (object Sender , System.EventArgs e)
{
if (mState != null)
{
mState.mController.Delete();
}
}

private void NewActionExecute (object Sender , System.EventArgs e)
{
if (mState != null)
{
mState.mController.Create();
}
}

private void DetailActionExecute (object Sender , System.EventArgs e)
{
if (mState != null)
{
mState.mController.NextPage();
}
}

private void F15zListTypeVComboBoxChange (object Sender , System.EventArgs e)
{
if (mState != null)
{
if (F15zListTypeVComboBox.SelectedIndex == 2)
{
VPanel2.Enabled = false;
VPanel2.Visible = false;
}
else
{
VPanel2.Visible = true;
VPanel2.Enabled = true;
}
}
}
#endregion
}
}
