/*
 * Drives a list screen that collects the options for an F15z run and hands them to F15z.Execute
 * when a print callback is requested. Initialize binds the frame and grid to this state, sets the
 * document controller's business object, fills the list-type and sort-type combo boxes and
 * restores saved form values from the VWEGlobal/F15ZSettings store. GetPrintCallback checks the
 * form fields, asks for confirmation when the settlement month lies in the future, and passes the
 * form values plus the controller's payment oids and storno flag to F15z.Execute. Dispose writes
 * the form values back through SaveSettings before releasing the base and the owned VDate members.
 */
namespace VF15z;

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DBTPReportsWrapper;
using PersonnelWrapper;
using VarCom10;
using BaseWrapper;
using PersonnelGui;
using DBTWrapper;
using PForms;
using PersonnelBosEEWrapper;

/// <summary>
/// Zustands- / Listenklasse
/// </summary>
public class F15zListState : VListState<EmployeeExtended, EmptyData>
{

	/// <summary>
	/// Prefix of the id built by GetId, which appends mListType to it.
	/// </summary>
	public static string STATE_ID = "F15zListState";

	internal F15zController mController = null;
	internal TVF15zListFrame mFrame = null;

	private DataSource<EmployeeExtended, EmptyData> mDataSource = null;

	private StateType mListType;

	private TTntStringList mStringList;

	/// <summary>
	/// Created in the constructor and, like the three dates below, released last in Dispose's
	/// chained finally blocks.
	/// </summary>
	private readonly VDate mVDate;

	private bool mSortOfPersonnelNumber;
	private bool mSortOfName;

	private readonly VDate mForDate;
	private readonly VDate mEffectiveFrom;
	private readonly VDate mValidFrom;
	private string mFilePath;
	private bool mExport;
	private bool mDataTransfer;

	public F15zListState(TVF15zListFrame frame, F15zController controller, F15zListState previous) : base(controller, frame.Grid, previous)
	{
		mFrame = frame;
		mController = controller;
		// Messages are read by position: GetPrintCallback and the GetNo...Message methods use
		// entries 1 to 7, so the order of these arguments must stay in step with those indices;
		// entries 3 and 7 hold the same text.
		mStringList = new TTntStringList("", "Die Passwörter stimmen nicht überein.", "Bitte ein Datum eingeben.", "Bitte einen Ausgabepfad eingeben.",
			"Bitte eine Dienststellen-Bezeichnung eingeben.", "Bitte eine Fälligkeit eingeben.", "Bitte eine Belegnummer eingeben.", "Bitte einen Ausgabepfad eingeben.");
		mVDate = new VDate();
		mForDate = new VDate();
		mEffectiveFrom = new VDate();
		mValidFrom = new VDate();
	}

	public override void Initialize()
	{
		// Binds frame and grid to this state; SaveSettings sets both back to null during Dispose.
		mFrame.SetState(this);
		mGrid.SetState(this);

		using Guard _ = new(mDocumentController);

		// The guard created above is disposed only when Initialize returns, so it spans every step
		// below. Without a valid selection the position becomes -1 and an empty business object
		// interface is installed instead of the selected row's object.
		if (!IsValid())
		{
			mPos = -1;

			mDocumentController.SetBoInterface(new EmptyBoInterface());
		}
		else
		{
			mDocumentController.SetBoInterface(GetSelected());
		}

		mFrame.ForValidDateVDateField.Focus();

		// Selection and reordering actions start disabled.
		mFrame.DeSelectAction.Enabled = false;
		mFrame.UpAction.Enabled = false;
		mFrame.DownAction.Enabled = false;

		mFrame.F15zListTypeVComboBox.Items.Clear();
		mFrame.F15zListTypeVComboBox.Items.AddRange(mController.GetF15zListTypeEnumStringList().Strings.ToArray());
		// The item order here is the same list that GetPrintCallback maps back through GetEnum, so
		// combo index and enum value stay aligned.
		mFrame.F15zListTypeVComboBox.SelectedIndex = 0;

		mFrame.F15zSortTypeVComboBox.Items.Clear();
		mFrame.F15zSortTypeVComboBox.Items.AddRange(mController.GetF15zSortTypeEnumStringList().Strings.ToArray());
		mFrame.F15zSortTypeVComboBox.SelectedIndex = 0;

		// Restores the values stored by SaveSettings(); sections not found leave their fields as
		// they are, and unknown sections are skipped.
		List<Setting> settings = Setting.GetSettings("VWEGlobal", "F15ZSettings");

		for (int i = 0; i < settings.Count; i++)
		{
			// A matched section sets one field and continue skips the remaining comparisons; if a
			// section appears twice, the later entry wins.
			if (settings[i].GetSection() == "F15ZPath")
			{
				mFrame.FilePathVEdit.Text = settings[i].GetValue();
				continue;
			}

			if (settings[i].GetSection() == "F15ZDienststelle")
			{
				mFrame.DepartmentnameVEdit.Text = settings[i].GetValue();
				continue;
			}

			// SaveSettings() writes no "F15ZDateinummer" entry, so this branch fills the field only
			// from a value stored elsewhere.
			if (settings[i].GetSection() == "F15ZDateinummer")
			{
				mFrame.DocumentnumberVNumberField.Text = settings[i].GetValue();
				continue;
			}

			if (settings[i].GetSection() == "F15ZFaelligkeit")
			{
				mFrame.SettlementdateVDateField.Text = settings[i].GetValue();
				continue;
			}

			if (settings[i].GetSection() == "F15ZBegruendung")
			{
				mFrame.ReasonVEdit.Text = settings[i].GetValue();
				continue;
			}

			if (settings[i].GetSection() == "F15ZBuchungstext")
			{
				mFrame.BookingnoteVEdit.Text = settings[i].GetValue();
				continue;
			}
		}
	}

	public override void FillData()
	{
	}

	public override void RetrieveData()
	{
	}

	public override string GetId()
	{
		return STATE_ID + mListType;
	}

	public override bool IsCreateable()
	{
		return false;
	}

	public override bool IsDeleteable()
	{
		return false;
	}

	public override bool IsCompanySelectable()
	{
		return true;
	}

	public override TVTranslator GetTranslator()
	{
		return mFrame.VTranslator1;
	}

	public override void Reload()
	{
	}

	public override bool IsReloadable()
	{
		return false;
	}

	public override void NextState(int id)
	{
		base.NextState(id);

		// The business objects are cleared only when going back, and only after the base
		// navigation has run.
		if (id == StateNavigation.PREVIOUS_STATE)
		{
			ClearBos();
		}
	}

	public virtual void ResetSelect()
	{
		// Clears the checkbox in column 0 of every row.
		for (int index = 0; index < mGrid.GetRowCount(); ++index)
		{
			if (mGrid.GetCellValueAsBool(0, index))
			{
				mGrid.SetCellValue(0, index, false);
			}
			else
			{
				mGrid.SetCellValue(0, index, false);
			}
		}
	}

	public override bool SetSelected(int pos)
	{
		// The base selection runs first so UpdateActions sees the new position; the caller always
		// gets false.
		base.SetSelected(pos);
		mDocumentController.UpdateActions();
		return false;
	}

	public override VPrintCallback GetPrintCallback()
	{
		// Checks run in a fixed order and the first failing one focuses its field and throws, so
		// the user sees one message at a time. The password must equal its confirmation; two empty
		// fields pass.
		if (!mFrame.PasswordVEdit.Text.Equals(mFrame.Password1VEdit.Text))
		{
			mFrame.PasswordVEdit.Focus();
			throw new VException("Priravio", mStringList.Strings[1], 0);
		}

		if (string.IsNullOrEmpty(mFrame.ForValidDateVDateField.Text))
		{
			mFrame.ForValidDateVDateField.Focus();
			throw new VException("Priravio", mStringList.Strings[2], 0);
		}

		// List type at combo index 2 needs only password and date; every other index also needs
		// path, department name, settlement date and document number.
		if (mFrame.F15zListTypeVComboBox.SelectedIndex != 2)
		{
			if (string.IsNullOrEmpty(mFrame.FilePathVEdit.Text))
			{
				mFrame.FilePathVEdit.Focus();
				throw new VException("Priravio", mStringList.Strings[3], 0);
			}

			if (string.IsNullOrEmpty(mFrame.DepartmentnameVEdit.Text))
			{
				mFrame.DepartmentnameVEdit.Focus();
				throw new VException("Priravio", mStringList.Strings[4], 0);
			}

			if (string.IsNullOrEmpty(mFrame.SettlementdateVDateField.Text))
			{
				mFrame.SettlementdateVDateField.Focus();
				throw new VException("Priravio", mStringList.Strings[5], 0);
			}

			if (string.IsNullOrEmpty(mFrame.DocumentnumberVNumberField.Text))
			{
				mFrame.DocumentnumberVNumberField.Focus();
				throw new VException("Priravio", mStringList.Strings[6], 0);
			}
		}

		using VDate today = new();
		VDate settlementDate = mFrame.SettlementdateVDateField.GetVDate();

		// Only the month of the settlement date counts: a date late in the current month maps to
		// its first day, which is not after today, so Execute runs at once; any date in a later
		// month maps to a day after today and needs the user's confirmation below.
		if (!settlementDate.GetFirstDayOfMonth().op_GreaterThan(today))
		{
			try
			{
				// The document number is cast to uint. A VException from Execute is shown to the
				// user and the method then returns null instead of a callback.
				return F15z.Execute(mController.GetCurrentCompany().ObjectID, mFrame.ForValidDateVDateField.GetVDate(), mFrame.PasswordVEdit.Text, settlementDate, (uint)mFrame.DocumentnumberVNumberField.GetInt(), mFrame.DepartmentnameVEdit.Text, mFrame.BookingnoteVEdit.Text, mFrame.ReasonVEdit.Text, mController.GetF15zListTypeEnumStringList().GetEnum(mFrame.F15zListTypeVComboBox.SelectedIndex), mFrame.FilePathVEdit.Text, mController.mPaymentSessionOids, mController.mPaymentOids, mController.GetF15zSortTypeEnumStringList().GetEnum(mFrame.F15zSortTypeVComboBox.SelectedIndex), mController.mStorno, mPrintHelper.GetReportExportFormat());
			}
			catch (VException vE)
			{
				mDocumentController.ShowException(vE);
			}

			return null;
		}
		
		DialogResult result = TVMessageDialog.MessageDlg("Vorgegebenes Wertstellungsdatum liegt in der Zukunft.", MessageBoxIcon.Question, MessageBoxButtons.OKCancel);

		// Cancel returns null without running Execute; any other answer runs the same call as
		// above.
		if (result != DialogResult.Cancel)
		{
			try
			{
				return F15z.Execute(mController.GetCurrentCompany().ObjectID, mFrame.ForValidDateVDateField.GetVDate(), mFrame.PasswordVEdit.Text, settlementDate, (uint)mFrame.DocumentnumberVNumberField.GetInt(), mFrame.DepartmentnameVEdit.Text, mFrame.BookingnoteVEdit.Text, mFrame.ReasonVEdit.Text, mController.GetF15zListTypeEnumStringList().GetEnum(mFrame.F15zListTypeVComboBox.SelectedIndex), mFrame.FilePathVEdit.Text, mController.mPaymentSessionOids, mController.mPaymentOids, mController.GetF15zSortTypeEnumStringList().GetEnum(mFrame.F15zSortTypeVComboBox.SelectedIndex), mController.mStorno, mPrintHelper.GetReportExportFormat());
			}
			catch (VException vE)
			{
				mDocumentController.ShowException(vE);
			}

			return null;
		}

		return null;
	}

	public override bool IsPrintable()
	{
		// Printing is offered only while the print-stop action is disabled.
		return !IsPrintStopActionEnabled();
	}

	public override void CompanySelectionChanged(int index)
	{
	}

	public void GetNoDateMessage()
	{
		TVMessageDialog.ShowMessage(mStringList.Strings[2]);
	}

	public void GetNoFilePathMessage()
	{
		TVMessageDialog.ShowMessage(mStringList.Strings[3]);
	}

	public void GetNoDepartmentnameMessage()
	{
		TVMessageDialog.ShowMessage(mStringList.Strings[4]);
	}

	public void GetNoSettlementdateMessage()
	{
		TVMessageDialog.ShowMessage(mStringList.Strings[5]);
	}

	public void GetNoDocumentnumberMessage()
	{
		TVMessageDialog.ShowMessage(mStringList.Strings[6]);
	}

	public void GetNoFilePath1Message()
	{
		TVMessageDialog.ShowMessage(mStringList.Strings[7]);
	}

	public void DataTransfer()
	{
		mController.Print();
	}

	public override void Print()
	{
		if (mPrintHelper != null)
		{
			// The export format is set to PDF before each base print; UpdateActions then refreshes
			// the controller's action states.
			mPrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.PDF);
		}

		base.Print();

		mController.UpdateActions();
	}

	public void Archive()
	{
		if (mPrintHelper != null)
		{
			mPrintHelper.Archive();
		}
	}

	public void CallArchive()
	{
		string type = "SOCF15Z";
		string company = null;
		string year = null;
		string month = null;
		string employee = "^";

		try
		{
			// The company code is wrapped in double quotes before being passed to ArchivePayroll.
			company = "\"" + mDocumentController.GetCurrentCompany().Code + "\"";

			// Without a valid-for date, year and month each come from a fresh VDate that is
			// disposed right after use; otherwise both come from the field's date.
			if (string.IsNullOrEmpty(mFrame.ForValidDateVDateField.Text))
			{
				using (VDate today = new())
				{
					year = today.GetYear().ToString();
				}

				using (VDate today = new())
				{
					month = PHelper.GetViewDateD(today);
				}
			}
			else
			{
				year = mFrame.ForValidDateVDateField.GetVDate().GetYear().ToString();
				month = PHelper.GetViewDateD(mFrame.ForValidDateVDateField.GetVDate());
			}

			Jump.ArchivePayroll(type, company, year, month, employee);
		}
		catch (VException vE)
		{
			// Only VException is caught and shown; other exceptions leave the method.
			mDocumentController.ShowException(vE);
		}
	}

	public bool IsArchiveEnabled()
	{
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				// Form values are saved while mFrame is still attached; SaveSettings() detaches the
				// frame and grid only after saving, so it must run before base.Dispose and the VDate
				// members.
				SaveSettings();
			}
			finally
			{
				try
				{
					// Each release sits in its own finally so a throw from one still lets the rest
					// run, in the order base, mValidFrom, mEffectiveFrom, mForDate, mVDate.
					base.Dispose(disposing);
				}
				finally
				{
					try
					{
						mValidFrom.Dispose();
					}
					finally
					{
						try
						{
							mEffectiveFrom.Dispose();
						}
						finally
						{
							try
							{
								mForDate.Dispose();
							}
							finally
							{
								mVDate.Dispose();
							}
						}
					}
				}
			}
		}
		else
		{
			// When not disposing, only the base runs: settings are not saved and the VDate members
			// are left alone.
			base.Dispose(disposing);
		}
	}

	private void SaveSettings()
	{
		// Five sections are written, each with an ident equal to its section name, and they match
		// the sections Initialize reads back.
		List<Setting> settings = [];

		Setting setting = new Setting();
		setting.SetSection("F15ZPath");
		setting.SetIdent("F15ZPath");

		// Each value is wrapped in a VString that is disposed as soon as SetValue returns.
		using (VString vString = new(mFrame.FilePathVEdit.Text))
		{
			setting.SetValue(vString);
		}

		settings.Add(setting);

		setting = new Setting();
		setting.SetSection("F15ZDienststelle");
		setting.SetIdent("F15ZDienststelle");

		using (VString vString = new(mFrame.DepartmentnameVEdit.Text))
		{
			setting.SetValue(vString);
		}

		settings.Add(setting);

		setting = new Setting();
		setting.SetSection("F15ZFaelligkeit");
		setting.SetIdent("F15ZFaelligkeit");

		using (VString vString = new(mFrame.SettlementdateVDateField.Text))
		{
			setting.SetValue(vString);
		}

		settings.Add(setting);

		setting = new Setting();
		setting.SetSection("F15ZBegruendung");
		setting.SetIdent("F15ZBegruendung");

		using (VString vString = new(mFrame.ReasonVEdit.Text))
		{
			setting.SetValue(vString);
		}

		settings.Add(setting);

		setting = new Setting();
		setting.SetSection("F15ZBuchungstext");
		setting.SetIdent("F15ZBuchungstext");

		using (VString vString = new(mFrame.BookingnoteVEdit.Text))
		{

			setting.SetValue(vString);
		}

		settings.Add(setting);

		try
		{
			// A failed save is shown to the user and the method carries on, so the settings are
			// still disposed and the frame still detached.
			Setting.Save(settings, "VWEGlobal", "F15ZSettings");
		}
		catch (VException vE)
		{
			TVMessageForm.ShowException(vE);
		}

		// Settings are disposed in reverse order of creation.
		for (int i = settings.Count - 1; i >= 0; i--)
		{
			settings[i]?.Dispose();
		}

		// After this the frame and grid no longer point at this state and the message table is
		// disposed, so no GetNo...Message call may follow Dispose.
		mFrame.SetState(null);
		mGrid.SetState(null);

		mStringList?.Dispose();
	}
}
