/*
 * Builds the employment detail editor: a header with key, description and valid-from date, and a
 * tab control holding the fields, the two part-cost list frames and an error grid. The constructor
 * wires field events to the EEEmploymentDBTDetailState held in mState. Per-field exit handlers are
 * found by reflection and kept in mOnExit, so PerformOnExit can run the focused field's handler on
 * demand. A few enable rules are kept in the frame itself. Every handler tolerates a null state,
 * and SetState empties text fields while mState is null, so refilling never marks a record
 * changed.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// Detail frame of the employment: the employee and valid-from in the header, the fields on
	/// tabs. Its events are handed to the detail state; every edit marks the state changed.
	/// </summary>
	public class TVEEEmploymentDBTDetailFrame : UserControl
	{
		/// <summary>
		/// Null until SetState is called; every handler checks it, so events raised before a state
		/// is attached do nothing.
		/// </summary>
		protected EEEmploymentDBTDetailState mState;
		/// <summary>
		/// Control to exit-handler closure, filled once in the constructor and shared by the Leave
		/// events and PerformOnExit.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Control, System.Action> mOnExit = new System.Collections.Generic.Dictionary<Control, System.Action>();

		public System.Windows.Forms.Panel HeaderPanel;
		public VarCom10.TVPageControl PageControl1;
		public VarCom10.TVEdit KeyVEdit;
		public VarCom10.TVEdit DescriptionVEdit;
		public VarCom10.TVDateField ValidFromVDateField;
		public System.Windows.Forms.TabPage AllgemeinTabSheet;
		public VarCom10.TVDateField DateOfEntryVDateField;
		public VarCom10.TVDateField DateOfWithDrawalVDateField;
		public VarCom10.TVDateField DateOfEntrySIVDateField;
		public VarCom10.TVDateField DateOfWithDrawalSIVDateField;
		public VarCom10.TVEdit PersonnelnumberOldVEdit;
		public System.Windows.Forms.CheckBox WithDrawalDeathVCheckBox;
		public VarCom10.TVNumberField AuCertificateFromVNumberField;
		public VarCom10.TVDateField ContractStartVDateField;
		public VarCom10.TVDateField VirtualWithdrawalVDateField;
		public VarCom10.TVDateField DateOfApplicationVDateField;
		public VarCom10.TVDateField ProbationStartVDateField;
		public VarCom10.TVDateField ProbationEndVDateField;
		public VarCom10.TVDateField AllowableEntryDateVDateField;
		public VarCom10.TVDateField EntryDateBrancheVDateField;
		public VarCom10.TVEdit OidEntryReasonVEditPanel;
		public VarCom10.TVEdit OidEntryReasonVEdit;
		public VarCom10.TVEdit InHouseAddressVEditPanel;
		public VarCom10.TVEdit EmployeeIdCardVEditPanel;
		public VarCom10.TVEdit DebitorCodeVEditPanel;
		public VarCom10.TVEdit CreditorCodeVEditPanel;
		public System.Windows.Forms.TabPage ZuordnungenTntTabSheet;
		public VarCom10.TVEdit PlantVEditPanel;
		public VarCom10.TVPanel PlantPanel;
		public VarCom10.TVEdit PlantPlaceVEditPanel;
		public VarCom10.TVPanel PlantPlaceVPanel;
		public VarCom10.TVEdit EmployeeCircleVEditPanel;
		public VarCom10.TVPanel EmployeeCirclePanel;
		public VarCom10.TVEdit OidEmployeeGroupVEditPanel;
		public VarCom10.TVPanel OidEmployeeGroupVPanel;
		public VarCom10.TVEdit OidEmployeeFunctionVEditPanel;
		public VarCom10.TVPanel OidEmployeeFunctionVPanel;
		public VarCom10.TVEdit DepartmentVEditPanel;
		public VarCom10.TVPanel DepartmentPanel;
		public VarCom10.TVEdit OrgUnitVEditPanel;
		public VarCom10.TVPanel OrgUnitPanel;
		public VarCom10.TVEdit CostCenterVEditPanel;
		public VarCom10.TVPanel CostCenterPanel;
		public VarCom10.TVEdit CostUnitVEditPanel;
		public VarCom10.TVPanel CostUnitPanel;
		public VarCom10.TVEdit PersonInChargeVEditPanel1;
		public VarCom10.TVPanel PersonInChargePanel1;
		public System.Windows.Forms.CheckBox AutomaticPiC1CheckBox;
		public VarCom10.TVEdit PersonInChargeVEditPanel2;
		public VarCom10.TVPanel PersonInChargePanel2;
		public System.Windows.Forms.CheckBox AutomaticPiC2CheckBox;
		public System.Windows.Forms.TabPage BefristungTabSheet;
		public System.Windows.Forms.CheckBox LimitedEmploymentDBTVCheckBox;
		public VarCom10.TVDateField EmploymentDBTLtdByVDateField;
		public System.Windows.Forms.CheckBox LimitedWorkPermitVCheckBox;
		public VarCom10.TVDateField WorkPermitLtdByVDateField;
		public System.Windows.Forms.CheckBox LtdResidencePermitVCheckBox;
		public VarCom10.TVDateField ResidPermitLtdByVDateField;
		public VarCom10.TVDateField PassportValidToVDateField;
		public VarCom10.TVNumberField AmountCompensationVNumberField;
		public VarCom10.TVDateField DateDsmRgnVDateField;
		public VarCom10.TVDateField DsmRgnByVDateField;
		public VarCom10.TVComboBox DsmRgnOnPartOfVComboBox;
		public VarCom10.TVEdit OidDsmRgnReasonVEditPanel;
		public VarCom10.TVEdit OidDsmRgnReasonVEdit;
		public VarCom10.TVEdit OidWithDrawalReasonVEditPanel;
		public VarCom10.TVEdit OidWithDrawalReasonVEdit;
		public VarCom10.TVEdit OidOccupationPriorERVEdit;
		public VarCom10.TVEdit OidOccupationPriorERVEditPanel;
		public VarCom10.TVEdit OidOccupationGroupPriorERVEdit;
		public VarCom10.TVEdit OidOccupationGroupPriorERVEditPanel;
		public VarCom10.TVEdit OidOccupationReEntryVEdit;
		public VarCom10.TVEdit OidOccupationReEntryVEditPanel;
		public VarCom10.TVEdit OidOccupationGroupReEntryVEdit;
		public VarCom10.TVEdit OidOccupationGroupReEntryVEditPanel;
		public System.Windows.Forms.TabPage StatistikTabSheet;
		public VarCom10.TVComboBox EmploymentDBTCategoryEnumVComboBox;
		public VarCom10.TVComboBox TypeOfEmploymentDBTVComboBox;
		public VarCom10.TVComboBox GroupOfPerformanceEnumVComboBox;
		public VarCom10.TVEdit PaymentGroupVEdit;
		public VarCom10.TVComboBox ScaleRuleVComboBox;
		public VarCom10.TVEdit DiffWorkplaceStateVEdit;
		public VarCom10.TVEdit DiffWorkplaceStateVEditPanel;
		public VarCom10.TVEdit DiffWorkplacePostalcodeVEdit;
		public VarCom10.TVEdit DiffWorkplaceDomicileVEditPanel;
		public System.Windows.Forms.TabPage EntgeltTabSheet;
		public VarCom10.TVNumberField EarnedIncomeVNumberField;
		public VarCom10.TVComboBox TypeOfEarnedIncomVComboBox;
		public VarCom10.TVNumberField NetIncomeVNumberField;
		public VarCom10.TVNumberField MaternityBenefitVNumberField;
		public VarCom10.TVEdit ReasonForTransferU1VEdit;
		public VarCom10.TVEdit ReasonForTransferU2BTVEdit;
		public VarCom10.TVEdit ReasonForTransferU2ZUVEdit;
		public VarCom10.TVComboBox TypeOfTimeOffVComboBox;
		public System.Windows.Forms.CheckBox EarnedIncomeRelevantForCalculationVCheckBox;
		public System.Windows.Forms.CheckBox AssignmentVCheckBox;
		public VarCom10.TVNumberField CarriedForwardMonthlyNetZUVNumberField;
		public VarCom10.TVNumberField CarriedForwardDailyNetZUVNumberField;
		public VarCom10.TVNumberField AverageMonthlyGrossPayVNumberField;
		public VarCom10.TVNumberField AverageMonthlyNetPayVNumberField;
		public VarCom10.TVNumberField CalendarDailyNetPayVNumberField;
		public VarCom10.TVDateField PresumableDateofdeliveryVDateField;
		public VarCom10.TVDateField AllowanceLtdByVDateField;
		public System.Windows.Forms.TabPage KostenTabSheet;
		public System.Windows.Forms.TabPage ErrorTntTabSheet;
		public TVEEEmplPartCostDBTListFrame VEEEmplPartCostCenterDBTListFrame1;
		public TVEEEmplPartCostDBTListFrame VEEEmplPartCostUnitDBTListFrame1;
		public VarCom10.VStateGrid ErrorVStateGrid;

		public TVEEEmploymentDBTDetailFrame()
		{
			InitializeComponent();
			// Wired directly and skipped in the reflection loop below, so its handler is not
			// attached twice.
			this.ValidFromVDateField.Leave += (s, e) => mState?.ValidFromVDateFieldVOnExit();
			// Every other field with a state's exit handler named as ValidFromVDateFieldVOnExit runs
			// it when left.
			foreach (System.Reflection.FieldInfo field in GetType().GetFields())
			{
				// A field named DateOfEntryVDateField matches a public method
				// DateOfEntryVDateFieldVOnExit. GetMethod by name alone finds only public methods
				// and throws AmbiguousMatchException if the name is overloaded. A matched method
				// is invoked with no arguments.
				System.Reflection.MethodInfo onExit = typeof(EEEmploymentDBTDetailState).GetMethod(field.Name + "VOnExit");
				if (onExit != null && field.Name != nameof(ValidFromVDateField))
				{
					// GetType().GetFields() yields the public instance fields, those of derived
					// types included; each matched field must hold a Control, or the cast throws.
					Control control = (Control)field.GetValue(this);
					// The closure reads mState when it runs, so a later SetState redirects it
					// without rewiring.
					mOnExit[control] = () => { if (mState != null) onExit.Invoke(mState, null); };
					// Leave goes through the dictionary entry, so leaving a field and
					// PerformOnExit run the same closure.
					control.Leave += (s, e) => mOnExit[control]();
				}
			}
			// Net income drives the maternity-benefit field: its enabling is recomputed on every
			// text change, its cleanup only when the field is left.
			this.NetIncomeVNumberField.TextChanged += (s, e) => mState?.MaternityBenefitFieldEnabled();
			this.NetIncomeVNumberField.Leave += (s, e) => mState?.MaternityBenefitFieldCleanUp();
			// The death checkbox is enabled only while the SI withdrawal date has text and that
			// field is enabled; this is re-evaluated only when the text changes.
			this.DateOfWithDrawalSIVDateField.TextChanged += (s, e) => this.WithDrawalDeathVCheckBox.Enabled = this.DateOfWithDrawalSIVDateField.Text.Length > 0 && this.DateOfWithDrawalSIVDateField.Enabled;
			// Each limitation date is enabled only while its checkbox is both checked and enabled;
			// a checked but disabled box leaves the date disabled.
			this.LimitedEmploymentDBTVCheckBox.CheckedChanged += (s, e) => this.EmploymentDBTLtdByVDateField.Enabled = this.LimitedEmploymentDBTVCheckBox.Checked && this.LimitedEmploymentDBTVCheckBox.Enabled;
			this.LimitedWorkPermitVCheckBox.CheckedChanged += (s, e) => this.WorkPermitLtdByVDateField.Enabled = this.LimitedWorkPermitVCheckBox.Checked && this.LimitedWorkPermitVCheckBox.Enabled;
			this.LtdResidencePermitVCheckBox.CheckedChanged += (s, e) => this.ResidPermitLtdByVDateField.Enabled = this.LtdResidencePermitVCheckBox.Checked && this.LtdResidencePermitVCheckBox.Enabled;
			// Covers every control on all tabs at any depth, plus the valid-from field; key and
			// description in the header are not included. The type tests run in order, so a
			// control gets only the first matching hook.
			foreach (Control c in AllControls(this.PageControl1).Append(this.ValidFromVDateField))
			{
				if (c is CheckBox checkBox)
					checkBox.CheckedChanged += (s, e) => mState?.Changed();
				else if (c is ComboBox comboBox)
					comboBox.SelectedIndexChanged += (s, e) => mState?.Changed();
				else if (c is DataGridView grid)
				{
					grid.CellValueChanged += (s, e) => mState?.Changed();
					// Row removal counts as an edit only while the grid has focus; rows removed
					// while another control has focus do not mark the state changed.
					grid.RowsRemoved += (s, e) => { if (grid.Focused) mState?.Changed(); };
				}
				else if (c is TextBox)
					c.TextChanged += (s, e) => mState?.Changed();
			}
		}

		/// <summary>Runs the exit handler of the field that has the focus, as leaving it does.</summary>
		public void PerformOnExit()
		{
			// Runs every focused entry; since at most one control holds focus, zero or one handler
			// fires.
			foreach (var onExit in mOnExit)
				if (onExit.Key.Focused)
					onExit.Value();
		}

		/// <summary>The state the frame shows; a state's record starts on an empty page.</summary>
		public void SetState(EEEmploymentDBTDetailState state)
		{
			// Cleared first so the TextChanged events raised by emptying the fields reach neither
			// the old nor the new state.
			mState = null;
			// With a null state the fields keep their text. Only TVEdit and TVPanel controls are
			// emptied; other control types keep their values.
			if (state != null)
				foreach (Control c in AllControls(this.PageControl1).Where(c => c is VarCom10.TVEdit || c is VarCom10.TVPanel))
					c.Text = "";
			mState = state;
		}

		/// <summary>
		/// Depth-first, each control before its children; the parent passed in is not itself
		/// yielded.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent) =>
			parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

		/// <summary>Puts a field at its place, after its label when it has one.</summary>
		private void Place(Control parent, Control field, string label, int x, int y, int width)
		{
			// The label sits 3 pixels below the field's top and is 128 wide, and the field starts
			// 130 to its right. With x=8 the field lands at x=138; with a null label the field
			// goes at x itself, as the description fields at 225 do.
			if (label != null)
				parent.Controls.Add(new Label { Text = label, Location = new Point(x, y + 3), Size = new Size(128, 16) });
			field.Location = new Point(label == null ? x : x + 130, y);
			field.Size = new Size(width, 20);
			parent.Controls.Add(field);
		}

		/// <summary>
		/// Every control is created before any is placed. The tab pages are added to PageControl1
		/// in the order they appear. PageControl1 is added before the top-docked HeaderPanel, so
		/// the header docks first and the page control fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.HeaderPanel = new System.Windows.Forms.Panel();
			this.PageControl1 = new VarCom10.TVPageControl();
			this.KeyVEdit = new VarCom10.TVEdit();
			this.DescriptionVEdit = new VarCom10.TVEdit();
			this.ValidFromVDateField = new VarCom10.TVDateField();
			this.AllgemeinTabSheet = new System.Windows.Forms.TabPage();
			this.DateOfEntryVDateField = new VarCom10.TVDateField();
			this.DateOfWithDrawalVDateField = new VarCom10.TVDateField();
			this.DateOfEntrySIVDateField = new VarCom10.TVDateField();
			this.DateOfWithDrawalSIVDateField = new VarCom10.TVDateField();
			this.PersonnelnumberOldVEdit = new VarCom10.TVEdit();
			this.WithDrawalDeathVCheckBox = new System.Windows.Forms.CheckBox();
			this.AuCertificateFromVNumberField = new VarCom10.TVNumberField();
			this.ContractStartVDateField = new VarCom10.TVDateField();
			this.VirtualWithdrawalVDateField = new VarCom10.TVDateField();
			this.DateOfApplicationVDateField = new VarCom10.TVDateField();
			this.ProbationStartVDateField = new VarCom10.TVDateField();
			this.ProbationEndVDateField = new VarCom10.TVDateField();
			this.AllowableEntryDateVDateField = new VarCom10.TVDateField();
			this.EntryDateBrancheVDateField = new VarCom10.TVDateField();
			this.OidEntryReasonVEditPanel = new VarCom10.TVEdit();
			this.OidEntryReasonVEdit = new VarCom10.TVEdit();
			this.InHouseAddressVEditPanel = new VarCom10.TVEdit();
			this.EmployeeIdCardVEditPanel = new VarCom10.TVEdit();
			this.DebitorCodeVEditPanel = new VarCom10.TVEdit();
			this.CreditorCodeVEditPanel = new VarCom10.TVEdit();
			this.ZuordnungenTntTabSheet = new System.Windows.Forms.TabPage();
			this.PlantVEditPanel = new VarCom10.TVEdit();
			this.PlantPanel = new VarCom10.TVPanel();
			this.PlantPlaceVEditPanel = new VarCom10.TVEdit();
			this.PlantPlaceVPanel = new VarCom10.TVPanel();
			this.EmployeeCircleVEditPanel = new VarCom10.TVEdit();
			this.EmployeeCirclePanel = new VarCom10.TVPanel();
			this.OidEmployeeGroupVEditPanel = new VarCom10.TVEdit();
			this.OidEmployeeGroupVPanel = new VarCom10.TVPanel();
			this.OidEmployeeFunctionVEditPanel = new VarCom10.TVEdit();
			this.OidEmployeeFunctionVPanel = new VarCom10.TVPanel();
			this.DepartmentVEditPanel = new VarCom10.TVEdit();
			this.DepartmentPanel = new VarCom10.TVPanel();
			this.OrgUnitVEditPanel = new VarCom10.TVEdit();
			this.OrgUnitPanel = new VarCom10.TVPanel();
			this.CostCenterVEditPanel = new VarCom10.TVEdit();
			this.CostCenterPanel = new VarCom10.TVPanel();
			this.CostUnitVEditPanel = new VarCom10.TVEdit();
			this.CostUnitPanel = new VarCom10.TVPanel();
			this.PersonInChargeVEditPanel1 = new VarCom10.TVEdit();
			this.PersonInChargePanel1 = new VarCom10.TVPanel();
			this.AutomaticPiC1CheckBox = new System.Windows.Forms.CheckBox();
			this.PersonInChargeVEditPanel2 = new VarCom10.TVEdit();
			this.PersonInChargePanel2 = new VarCom10.TVPanel();
			this.AutomaticPiC2CheckBox = new System.Windows.Forms.CheckBox();
			this.BefristungTabSheet = new System.Windows.Forms.TabPage();
			this.LimitedEmploymentDBTVCheckBox = new System.Windows.Forms.CheckBox();
			this.EmploymentDBTLtdByVDateField = new VarCom10.TVDateField();
			this.LimitedWorkPermitVCheckBox = new System.Windows.Forms.CheckBox();
			this.WorkPermitLtdByVDateField = new VarCom10.TVDateField();
			this.LtdResidencePermitVCheckBox = new System.Windows.Forms.CheckBox();
			this.ResidPermitLtdByVDateField = new VarCom10.TVDateField();
			this.PassportValidToVDateField = new VarCom10.TVDateField();
			this.AmountCompensationVNumberField = new VarCom10.TVNumberField();
			this.DateDsmRgnVDateField = new VarCom10.TVDateField();
			this.DsmRgnByVDateField = new VarCom10.TVDateField();
			this.DsmRgnOnPartOfVComboBox = new VarCom10.TVComboBox();
			this.OidDsmRgnReasonVEditPanel = new VarCom10.TVEdit();
			this.OidDsmRgnReasonVEdit = new VarCom10.TVEdit();
			this.OidWithDrawalReasonVEditPanel = new VarCom10.TVEdit();
			this.OidWithDrawalReasonVEdit = new VarCom10.TVEdit();
			this.OidOccupationPriorERVEdit = new VarCom10.TVEdit();
			this.OidOccupationPriorERVEditPanel = new VarCom10.TVEdit();
			this.OidOccupationGroupPriorERVEdit = new VarCom10.TVEdit();
			this.OidOccupationGroupPriorERVEditPanel = new VarCom10.TVEdit();
			this.OidOccupationReEntryVEdit = new VarCom10.TVEdit();
			this.OidOccupationReEntryVEditPanel = new VarCom10.TVEdit();
			this.OidOccupationGroupReEntryVEdit = new VarCom10.TVEdit();
			this.OidOccupationGroupReEntryVEditPanel = new VarCom10.TVEdit();
			this.StatistikTabSheet = new System.Windows.Forms.TabPage();
			this.EmploymentDBTCategoryEnumVComboBox = new VarCom10.TVComboBox();
			this.TypeOfEmploymentDBTVComboBox = new VarCom10.TVComboBox();
			this.GroupOfPerformanceEnumVComboBox = new VarCom10.TVComboBox();
			this.PaymentGroupVEdit = new VarCom10.TVEdit();
			this.ScaleRuleVComboBox = new VarCom10.TVComboBox();
			this.DiffWorkplaceStateVEdit = new VarCom10.TVEdit();
			this.DiffWorkplaceStateVEditPanel = new VarCom10.TVEdit();
			this.DiffWorkplacePostalcodeVEdit = new VarCom10.TVEdit();
			this.DiffWorkplaceDomicileVEditPanel = new VarCom10.TVEdit();
			this.EntgeltTabSheet = new System.Windows.Forms.TabPage();
			this.EarnedIncomeVNumberField = new VarCom10.TVNumberField();
			this.TypeOfEarnedIncomVComboBox = new VarCom10.TVComboBox();
			this.NetIncomeVNumberField = new VarCom10.TVNumberField();
			this.MaternityBenefitVNumberField = new VarCom10.TVNumberField();
			this.ReasonForTransferU1VEdit = new VarCom10.TVEdit();
			this.ReasonForTransferU2BTVEdit = new VarCom10.TVEdit();
			this.ReasonForTransferU2ZUVEdit = new VarCom10.TVEdit();
			this.TypeOfTimeOffVComboBox = new VarCom10.TVComboBox();
			this.EarnedIncomeRelevantForCalculationVCheckBox = new System.Windows.Forms.CheckBox();
			this.AssignmentVCheckBox = new System.Windows.Forms.CheckBox();
			this.CarriedForwardMonthlyNetZUVNumberField = new VarCom10.TVNumberField();
			this.CarriedForwardDailyNetZUVNumberField = new VarCom10.TVNumberField();
			this.AverageMonthlyGrossPayVNumberField = new VarCom10.TVNumberField();
			this.AverageMonthlyNetPayVNumberField = new VarCom10.TVNumberField();
			this.CalendarDailyNetPayVNumberField = new VarCom10.TVNumberField();
			this.PresumableDateofdeliveryVDateField = new VarCom10.TVDateField();
			this.AllowanceLtdByVDateField = new VarCom10.TVDateField();
			this.KostenTabSheet = new System.Windows.Forms.TabPage();
			this.ErrorTntTabSheet = new System.Windows.Forms.TabPage();
			this.VEEEmplPartCostCenterDBTListFrame1 = new TVEEEmplPartCostDBTListFrame();
			this.VEEEmplPartCostUnitDBTListFrame1 = new TVEEEmplPartCostDBTListFrame();
			this.ErrorVStateGrid = new VarCom10.VStateGrid();
			this.SuspendLayout();
			// 
			// HeaderPanel
			// 
			this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.HeaderPanel.Height = 36;
			this.Place(this.HeaderPanel, this.KeyVEdit, "Personalnr.", 8, 8, 80);
			this.Place(this.HeaderPanel, this.DescriptionVEdit, null, 225, 8, 380);
			this.Place(this.HeaderPanel, this.ValidFromVDateField, "Gültig ab", 700, 8, 90);
			this.KeyVEdit.ReadOnly = true;
			this.DescriptionVEdit.ReadOnly = true;
			foreach (TextBox description in new TextBox[] { this.OidEntryReasonVEdit, this.OidDsmRgnReasonVEdit, this.OidWithDrawalReasonVEdit, this.OidOccupationPriorERVEditPanel, this.OidOccupationGroupPriorERVEditPanel, this.OidOccupationReEntryVEditPanel, this.OidOccupationGroupReEntryVEditPanel, this.DiffWorkplaceStateVEditPanel })
				description.ReadOnly = true;
			// 
			// PageControl1
			// 
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// AllgemeinTabSheet
			// 
			this.AllgemeinTabSheet.Name = "AllgemeinTabSheet";
			this.AllgemeinTabSheet.Text = "Allgemein";
			this.PageControl1.TabPages.Add(this.AllgemeinTabSheet);
			this.Place(this.AllgemeinTabSheet, this.DateOfEntryVDateField, "Eintritt", 8, 8, 90);
			this.Place(this.AllgemeinTabSheet, this.DateOfWithDrawalVDateField, "Austritt", 470, 8, 90);
			this.Place(this.AllgemeinTabSheet, this.DateOfEntrySIVDateField, "Eintritt SV", 8, 34, 90);
			this.Place(this.AllgemeinTabSheet, this.DateOfWithDrawalSIVDateField, "Austritt SV", 470, 34, 90);
			this.Place(this.AllgemeinTabSheet, this.PersonnelnumberOldVEdit, "Alte Personalnr.", 8, 60, 90);
			this.Place(this.AllgemeinTabSheet, this.WithDrawalDeathVCheckBox, "Austritt durch Tod", 470, 60, 20);
			this.Place(this.AllgemeinTabSheet, this.AuCertificateFromVNumberField, "AU-Bescheinigung ab", 8, 86, 60);
			this.Place(this.AllgemeinTabSheet, this.ContractStartVDateField, "Vertragsbeginn", 470, 86, 90);
			this.Place(this.AllgemeinTabSheet, this.VirtualWithdrawalVDateField, "Virtueller Austritt", 8, 112, 90);
			this.Place(this.AllgemeinTabSheet, this.DateOfApplicationVDateField, "Antragsdatum", 470, 112, 90);
			this.Place(this.AllgemeinTabSheet, this.ProbationStartVDateField, "Probezeit von", 8, 138, 90);
			this.Place(this.AllgemeinTabSheet, this.ProbationEndVDateField, "Probezeit bis", 470, 138, 90);
			this.Place(this.AllgemeinTabSheet, this.AllowableEntryDateVDateField, "Anrechenb. Eintritt", 8, 164, 90);
			this.Place(this.AllgemeinTabSheet, this.EntryDateBrancheVDateField, "Eintritt Branche", 470, 164, 90);
			this.Place(this.AllgemeinTabSheet, this.OidEntryReasonVEditPanel, "Eintrittsgrund", 8, 190, 80);
			this.Place(this.AllgemeinTabSheet, this.OidEntryReasonVEdit, null, 225, 190, 220);
			this.Place(this.AllgemeinTabSheet, this.InHouseAddressVEditPanel, "Hausanschrift", 8, 216, 300);
			this.Place(this.AllgemeinTabSheet, this.EmployeeIdCardVEditPanel, "Ausweis-Nr.", 470, 216, 120);
			this.Place(this.AllgemeinTabSheet, this.DebitorCodeVEditPanel, "Debitor", 8, 242, 120);
			this.Place(this.AllgemeinTabSheet, this.CreditorCodeVEditPanel, "Kreditor", 470, 242, 120);
			// 
			// ZuordnungenTntTabSheet
			// 
			this.ZuordnungenTntTabSheet.Name = "ZuordnungenTntTabSheet";
			this.ZuordnungenTntTabSheet.Text = "Zuordnungen";
			this.PageControl1.TabPages.Add(this.ZuordnungenTntTabSheet);
			this.Place(this.ZuordnungenTntTabSheet, this.PlantVEditPanel, "Betrieb", 8, 8, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.PlantPanel, null, 225, 8, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.PlantPlaceVEditPanel, "Beschäftigungsort", 8, 34, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.PlantPlaceVPanel, null, 225, 34, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.EmployeeCircleVEditPanel, "Mitarbeiterkreis", 8, 60, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.EmployeeCirclePanel, null, 225, 60, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.OidEmployeeGroupVEditPanel, "Mitarbeitergruppe", 8, 86, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.OidEmployeeGroupVPanel, null, 225, 86, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.OidEmployeeFunctionVEditPanel, "Funktion", 8, 112, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.OidEmployeeFunctionVPanel, null, 225, 112, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.DepartmentVEditPanel, "Abteilung", 8, 138, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.DepartmentPanel, null, 225, 138, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.OrgUnitVEditPanel, "Org.-Einheit", 8, 164, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.OrgUnitPanel, null, 225, 164, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.CostCenterVEditPanel, "Kostenstelle", 8, 190, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.CostCenterPanel, null, 225, 190, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.CostUnitVEditPanel, "Kostenträger", 8, 216, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.CostUnitPanel, null, 225, 216, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.PersonInChargeVEditPanel1, "Sachbearbeiter 1", 8, 242, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.PersonInChargePanel1, null, 225, 242, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.AutomaticPiC1CheckBox, "automatisch", 700, 242, 20);
			this.Place(this.ZuordnungenTntTabSheet, this.PersonInChargeVEditPanel2, "Sachbearbeiter 2", 8, 268, 80);
			this.Place(this.ZuordnungenTntTabSheet, this.PersonInChargePanel2, null, 225, 268, 300);
			this.Place(this.ZuordnungenTntTabSheet, this.AutomaticPiC2CheckBox, "automatisch", 700, 268, 20);
			// 
			// BefristungTabSheet
			// 
			this.BefristungTabSheet.Name = "BefristungTabSheet";
			this.BefristungTabSheet.Text = "Befristung/Austritt";
			this.PageControl1.TabPages.Add(this.BefristungTabSheet);
			this.Place(this.BefristungTabSheet, this.LimitedEmploymentDBTVCheckBox, "Befristet", 8, 8, 20);
			this.Place(this.BefristungTabSheet, this.EmploymentDBTLtdByVDateField, "befristet bis", 470, 8, 90);
			this.Place(this.BefristungTabSheet, this.LimitedWorkPermitVCheckBox, "Arbeitserlaubnis befr.", 8, 34, 20);
			this.Place(this.BefristungTabSheet, this.WorkPermitLtdByVDateField, "befristet bis", 470, 34, 90);
			this.Place(this.BefristungTabSheet, this.LtdResidencePermitVCheckBox, "Aufenthaltserl. befr.", 8, 60, 20);
			this.Place(this.BefristungTabSheet, this.ResidPermitLtdByVDateField, "befristet bis", 470, 60, 90);
			this.Place(this.BefristungTabSheet, this.PassportValidToVDateField, "Pass gültig bis", 8, 86, 90);
			this.Place(this.BefristungTabSheet, this.AmountCompensationVNumberField, "Abfindung", 470, 86, 90);
			this.Place(this.BefristungTabSheet, this.DateDsmRgnVDateField, "Kündigung am", 8, 112, 90);
			this.Place(this.BefristungTabSheet, this.DsmRgnByVDateField, "Kündigung zum", 470, 112, 90);
			this.Place(this.BefristungTabSheet, this.DsmRgnOnPartOfVComboBox, "Kündigung durch", 8, 138, 150);
			this.Place(this.BefristungTabSheet, this.OidDsmRgnReasonVEditPanel, "Kündigungsgrund", 8, 164, 80);
			this.Place(this.BefristungTabSheet, this.OidDsmRgnReasonVEdit, null, 225, 164, 220);
			this.Place(this.BefristungTabSheet, this.OidWithDrawalReasonVEditPanel, "Austrittsgrund", 8, 190, 80);
			this.Place(this.BefristungTabSheet, this.OidWithDrawalReasonVEdit, null, 225, 190, 220);
			this.Place(this.BefristungTabSheet, this.OidOccupationPriorERVEdit, "Tätigkeit vorher", 8, 216, 80);
			this.Place(this.BefristungTabSheet, this.OidOccupationPriorERVEditPanel, null, 225, 216, 220);
			this.Place(this.BefristungTabSheet, this.OidOccupationGroupPriorERVEdit, "Tätigkeitsgr. vorher", 8, 242, 80);
			this.Place(this.BefristungTabSheet, this.OidOccupationGroupPriorERVEditPanel, null, 225, 242, 220);
			this.Place(this.BefristungTabSheet, this.OidOccupationReEntryVEdit, "Tätigkeit Wiedereintr.", 8, 268, 80);
			this.Place(this.BefristungTabSheet, this.OidOccupationReEntryVEditPanel, null, 225, 268, 220);
			this.Place(this.BefristungTabSheet, this.OidOccupationGroupReEntryVEdit, "Tätigkeitsgr. Wiedereintr.", 8, 294, 80);
			this.Place(this.BefristungTabSheet, this.OidOccupationGroupReEntryVEditPanel, null, 225, 294, 220);
			// 
			// StatistikTabSheet
			// 
			this.StatistikTabSheet.Name = "StatistikTabSheet";
			this.StatistikTabSheet.Text = "Verdienststatistik";
			this.PageControl1.TabPages.Add(this.StatistikTabSheet);
			this.Place(this.StatistikTabSheet, this.EmploymentDBTCategoryEnumVComboBox, "Kategorie", 8, 8, 150);
			this.Place(this.StatistikTabSheet, this.TypeOfEmploymentDBTVComboBox, "Beschäftigungsart", 470, 8, 150);
			this.Place(this.StatistikTabSheet, this.GroupOfPerformanceEnumVComboBox, "Leistungsgruppe", 8, 34, 150);
			this.Place(this.StatistikTabSheet, this.PaymentGroupVEdit, "Entgeltgruppe", 470, 34, 90);
			this.Place(this.StatistikTabSheet, this.ScaleRuleVComboBox, "Tarifregelung", 8, 60, 300);
			this.Place(this.StatistikTabSheet, this.DiffWorkplaceStateVEdit, "Abw. Arbeitsort Land", 8, 86, 80);
			this.Place(this.StatistikTabSheet, this.DiffWorkplaceStateVEditPanel, null, 225, 86, 220);
			this.Place(this.StatistikTabSheet, this.DiffWorkplacePostalcodeVEdit, "Abw. Arbeitsort PLZ", 8, 112, 80);
			this.Place(this.StatistikTabSheet, this.DiffWorkplaceDomicileVEditPanel, null, 225, 112, 220);
			// 
			// EntgeltTabSheet
			// 
			this.EntgeltTabSheet.Name = "EntgeltTabSheet";
			this.EntgeltTabSheet.Text = "Entgeltersatz";
			this.PageControl1.TabPages.Add(this.EntgeltTabSheet);
			this.Place(this.EntgeltTabSheet, this.EarnedIncomeVNumberField, "Arbeitsentgelt", 8, 8, 90);
			this.Place(this.EntgeltTabSheet, this.TypeOfEarnedIncomVComboBox, "Art des Entgelts", 470, 8, 150);
			this.Place(this.EntgeltTabSheet, this.NetIncomeVNumberField, "Nettoentgelt", 8, 34, 90);
			this.Place(this.EntgeltTabSheet, this.MaternityBenefitVNumberField, "Mutterschaftsgeld", 470, 34, 90);
			this.Place(this.EntgeltTabSheet, this.ReasonForTransferU1VEdit, "Grund U1", 8, 60, 90);
			this.Place(this.EntgeltTabSheet, this.ReasonForTransferU2BTVEdit, "Grund U2 BT", 470, 60, 90);
			this.Place(this.EntgeltTabSheet, this.ReasonForTransferU2ZUVEdit, "Grund U2 ZU", 8, 86, 90);
			this.Place(this.EntgeltTabSheet, this.TypeOfTimeOffVComboBox, "Freistellung", 470, 86, 150);
			this.Place(this.EntgeltTabSheet, this.EarnedIncomeRelevantForCalculationVCheckBox, "für Berechnung", 8, 112, 20);
			this.Place(this.EntgeltTabSheet, this.AssignmentVCheckBox, "Abtretung", 470, 112, 20);
			this.Place(this.EntgeltTabSheet, this.CarriedForwardMonthlyNetZUVNumberField, "Vortrag Netto mtl.", 8, 138, 90);
			this.Place(this.EntgeltTabSheet, this.CarriedForwardDailyNetZUVNumberField, "Vortrag Netto tägl.", 470, 138, 90);
			this.Place(this.EntgeltTabSheet, this.AverageMonthlyGrossPayVNumberField, "Ø Brutto mtl.", 8, 164, 90);
			this.Place(this.EntgeltTabSheet, this.AverageMonthlyNetPayVNumberField, "Ø Netto mtl.", 470, 164, 90);
			this.Place(this.EntgeltTabSheet, this.CalendarDailyNetPayVNumberField, "Netto kalendertägl.", 8, 190, 90);
			this.Place(this.EntgeltTabSheet, this.PresumableDateofdeliveryVDateField, "Mutm. Entbindung", 470, 190, 90);
			this.Place(this.EntgeltTabSheet, this.AllowanceLtdByVDateField, "Zuschuss bis", 8, 216, 90);
			// 
			// KostenTabSheet
			// 
			this.KostenTabSheet.Name = "KostenTabSheet";
			this.KostenTabSheet.Text = "Kostenaufteilung";
			this.PageControl1.TabPages.Add(this.KostenTabSheet);
			// 
			// ErrorTntTabSheet
			// 
			this.ErrorTntTabSheet.Name = "ErrorTntTabSheet";
			this.ErrorTntTabSheet.Text = "Fehler";
			this.PageControl1.TabPages.Add(this.ErrorTntTabSheet);
			// 
			// VEEEmplPartCostCenterDBTListFrame1, VEEEmplPartCostUnitDBTListFrame1
			// 
			this.VEEEmplPartCostCenterDBTListFrame1.TitleLabel.Text = "Kostenstellenaufteilung";
			this.VEEEmplPartCostCenterDBTListFrame1.Grid.Columns[0].HeaderText = "Kostenstelle";
			this.VEEEmplPartCostUnitDBTListFrame1.TitleLabel.Text = "Kostenträgeraufteilung";
			this.VEEEmplPartCostUnitDBTListFrame1.Grid.Columns[0].HeaderText = "Kostenträger";
			this.VEEEmplPartCostCenterDBTListFrame1.Location = new System.Drawing.Point(8, 8);
			this.VEEEmplPartCostCenterDBTListFrame1.Size = new System.Drawing.Size(440, 300);
			this.VEEEmplPartCostUnitDBTListFrame1.Location = new System.Drawing.Point(470, 8);
			this.VEEEmplPartCostUnitDBTListFrame1.Size = new System.Drawing.Size(440, 300);
			this.KostenTabSheet.Controls.Add(this.VEEEmplPartCostCenterDBTListFrame1);
			this.KostenTabSheet.Controls.Add(this.VEEEmplPartCostUnitDBTListFrame1);
			// 
			// ErrorVStateGrid
			// 
			this.ErrorVStateGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ErrorVStateGrid.ReadOnly = true;
			this.ErrorVStateGrid.AllowUserToDeleteRows = false;
			this.ErrorVStateGrid.ColumnCount = 2;
			this.ErrorVStateGrid.Columns[0].HeaderText = "Feld";
			this.ErrorVStateGrid.Columns[1].HeaderText = "Fehler";
			this.ErrorVStateGrid.Columns[1].Width = 700;
			this.ErrorTntTabSheet.Controls.Add(this.ErrorVStateGrid);
			// 
			// TVEEEmploymentDBTDetailFrame
			// 
			this.Controls.Add(this.PageControl1);
			this.Controls.Add(this.HeaderPanel);
			this.Name = "TVEEEmploymentDBTDetailFrame";
			this.Size = new System.Drawing.Size(940, 400);
			this.ResumeLayout(false);
		}
	}
}
