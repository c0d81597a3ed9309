using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelGui;
using VarCom10;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// List state of the employments: loads the company's employment records through a callback
	/// filtered by personnel number and surname, or the history or the versions at a date of the
	/// selected employee's employment, and opens the selected record in the detail state.
	/// </summary>
	public class EEEmploymentDBTCBListState : VPWfCBListState<EEEmployment, EEEmploymentCallback, EmptyData>
	{
		/// <summary> StateID des Formulars</summary>
		public static string STATE_ID = "EEEmploymentDBTCBListState";

		internal EEEmploymentDBTController mController;
		private TVEEEmploymentDBTCBListFrame mFrame;
		private EEEmployment mViewed;

		public EEEmploymentDBTCBListState(TVEEEmploymentDBTCBListFrame frame, EEEmploymentDBTController controller, VState previous) : base(controller, frame.Grid, null, previous)
		{
			mFrame = frame;
			mController = controller;
		}

		/// <summary>
		/// The list type's number follows the id, so IsHEEnabled finds the ordinary list as
		/// "EEEmploymentDBTCBListState0".
		/// </summary>
		public override string GetId()
		{
			return STATE_ID + (int) mListType;
		}

		public override bool IsCreateable()
		{
			return false;
		}

		public override bool IsDeleteable()
		{
			return false;
		}

		/// <summary>
		/// A reload also leads back from the history and effective-date views to the list.
		/// </summary>
		public override bool IsReloadable()
		{
			return !IsLoading() && !IsInWorkflow();
		}

		public override bool IsSaveable()
		{
			return false;
		}

		public override void Initialize()
		{
			mFrame.SetState(this);
			mGrid.SetState(this);
		}

		/// <summary>
		/// A reload shows the ordinary list of the company again.
		/// </summary>
		public override void Reload()
		{
			mListType = StateType.CreateUpdate;
			base.Reload();
		}

		/// <summary>
		/// Every version of the selected employment.
		/// </summary>
		public void HistoryExecuted()
		{
			mViewed = GetSelected();
			mListType = StateType.History;
			base.Reload();
		}

		/// <summary>
		/// The versions of the selected employee's employment in force at the date of the frame
		/// (today when it is empty).
		/// </summary>
		public void EffectiveExecuted()
		{
			mViewed = GetSelected();
			mListType = StateType.Effective;
			base.Reload();
		}

		public List<EEEmploymentFilter> GetFilter()
		{
			List<EEEmploymentFilter> filters = new List<EEEmploymentFilter>();
			EEEmploymentFilter filter = new EEEmploymentFilter();
			filter.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
			filter.SetPnr(mFrame.PersNumberVNumberField.GetInt());
			filter.SetSurname(mFrame.SurnameVEdit.Text);
			filters.Add(filter);
			return filters;
		}

		public override EEEmploymentCallback GetCallback()
		{
			if (mListType == StateType.History)
				return EEEmployment.GetEEEmploymentHistoryCB(mViewed.ObjectID);
			if (mListType == StateType.Effective)
			{
				VDate date = mFrame.ForDateVDateField.GetVDate();
				return EEEmployment.GetEffectiveEEEmploymentsCB(mViewed.GetRoot().GetObjectID(), date.IsEmpty() ? new VDate() : date);
			}
			Sortierung sortierung = null;
			EEEmploymentDBTController.GetSortierung(ref sortierung);
			using (sortierung)
			{
				return EEEmployment.GetActiveEEEmploymentsCB(GetFilter(), sortierung, 1000);
			}
		}

		public override void FillData()
		{
			EEEmployment bo = GetSelected();
			EmployeeShort es = bo.GetRoot();
			mGrid.SetCellValue(0, mPos, es.GetPersonnelNumber());
			mGrid.SetCellValue(1, mPos, es.GetSurname() + ", " + es.GetFirstname());
			mGrid.SetCellValue(2, mPos, bo.GetValidFrom().ToString());
			mGrid.SetCellValue(3, mPos, bo.GetValidUntil().ToString());
			mGrid.SetCellValue(4, mPos, bo.GetEffectiveFrom().ToString());
			mGrid.SetCellValue(5, mPos, bo.GetEffectiveUntil().ToString());
		}

		public override bool SetSelected(int pos)
		{
			base.SetSelected(pos);
			mDocumentController.UpdateActions();
			return true;
		}

		/// <summary>
		/// The detail shows a copy of the selected record in this list's type.
		/// </summary>
		public override void NextState(int id)
		{
			if (id == StateNavigation.NEXT_STATE)
			{
				EEEmploymentDBTDetailState detail = (EEEmploymentDBTDetailState) mNextState;
				detail.SetListType(mListType);
				detail.SetBo(new EEEmployment(GetSelected()));
			}
			base.NextState(id);
		}

		/// <summary>
		/// The record as the detail stored it takes the place of the selected row.
		/// </summary>
		public void DetailSaved(EEEmployment bo)
		{
			SetStoredBo(new EEEmployment(bo));
		}

		public override void CompanySelectionChanged(int index)
		{
			ClearBos();
		}
	}
}
