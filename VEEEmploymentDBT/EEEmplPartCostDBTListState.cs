using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelGui;
using VarCom10;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// List state of the employment's parts of a cost object (cost center or cost unit and its
	/// share): fills the grid from the business object and reads the edited rows back for the
	/// save. The cost object is looked up at the controller's search dates.
	/// </summary>
	public abstract class EEEmplPartCostDBTListState<T> : VListState<T, EmptyData> where T : class
	{
		internal EEEmploymentDBTController mController;
		private EEEmployment mBo;

		protected EEEmplPartCostDBTListState(TVEEEmplPartCostDBTListFrame frame, EEEmploymentDBTController controller) : base(controller, frame.Grid, null)
		{
			mController = controller;
			frame.Grid.SetState(this);
		}

		/// <summary>The state's id is its class name.</summary>
		public override string GetId()
		{
			return GetType().Name;
		}

		/// <summary>The employment's parts of this list.</summary>
		protected abstract List<T> GetParts(Employment employment);

		/// <summary>Key and description of the part's cost object at the dates.</summary>
		protected abstract string[] GetCostObject(T part, VDate effectiveDate, VDate issueDate);

		protected abstract double GetShare(T part);

		/// <summary>A part of the cost object with the key at the dates, with its share.</summary>
		protected abstract T NewPart(string key, double share, VDate effectiveDate, VDate issueDate);

		public void SetBo(EEEmployment bo)
		{
			mBo = bo;
		}

		public override void Initialize()
		{
			using (new Guard(mController))
			{
				mBos = GetParts(mBo.GetEmployment());
				FillAndSelect();
			}
		}

		public override void FillData()
		{
			VDate issueDate = null;
			VDate effectiveDate = null;
			mController.GetSearchValidTimePoint(ref issueDate);
			mController.GetSearchEffectiveTimePoint(ref effectiveDate);
			try
			{
				string[] costObject = GetCostObject(GetSelected(), effectiveDate, issueDate);
				mGrid.SetCellValue(0, mPos, costObject[0]);
				mGrid.SetCellValue(1, mPos, costObject[1]);
			}
			catch (VException e)
			{
				mGrid.SetCellValue(1, mPos, e.What());
			}
			mGrid.SetCellValue(2, mPos, GetShare(GetSelected()));
		}

		/// <summary>The share is a decimal of two places.</summary>
		public override VCellFormatter GridGetCellFormatter(int col, int row)
		{
			return col == 2 ? new VFixedCellFormatter() : null;
		}

		/// <summary>
		/// The rows of the grid; a cost object is found by its key at the search dates.
		/// </summary>
		public List<T> GetmBos()
		{
			VDate issueDate = null;
			VDate effectiveDate = null;
			mController.GetSearchValidTimePoint(ref issueDate);
			mController.GetSearchEffectiveTimePoint(ref effectiveDate);
			List<T> parts = new List<T>();
			for (int row = 0; row < mGrid.RowCount; row++)
			{
				string key = mGrid.GetCellValueAsString(0, row).Trim();
				if (key.Length > 0)
					parts.Add(NewPart(key, mGrid.GetCellValueAsFixed(2, row), effectiveDate, issueDate));
			}
			mBos = parts;
			return parts;
		}
	}
}
