using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelGui;
using PersonnelWrapper;
using VarCom10;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// List state of the employment's part cost units: fills the grid from the business object
	/// and reads the edited rows back for the save.
	/// </summary>
	public class EEEmplPartCostUnitDBTListState : VListState<PartCostUnit, EmptyData>
	{
		public static string STATE_ID = "EEEmplPartCostUnitDBTListState";

		internal EEEmploymentDBTController mController;
		private EEEmployment mBo;

		public EEEmplPartCostUnitDBTListState(TVEEEmplPartCostUnitDBTListFrame frame, EEEmploymentDBTController controller) : base(controller, frame.Grid, null)
		{
			mController = controller;
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		public void SetBo(EEEmployment bo)
		{
			mBo = bo;
		}

		public override void Initialize()
		{
			using (new Guard(mController))
			{
				mBos = mBo.GetEmployment().GetPartCostUnits();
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
				PCostUnit costUnit = PCostUnit.GetObjectFromObjectId(GetSelected().GetOidCostUnit(), effectiveDate, issueDate);
				mGrid.SetCellValue(0, mPos, costUnit.GetPCostUnit());
				mGrid.SetCellValue(1, mPos, costUnit.GetLongDescription());
			}
			catch (VException e)
			{
				mGrid.SetCellValue(1, mPos, e.What());
			}
			mGrid.SetCellValue(2, mPos, GetSelected().GetShare());
		}

		/// <summary>
		/// The rows of the grid; a cost unit is found by its key at the search dates.
		/// </summary>
		public List<PartCostUnit> GetmBos()
		{
			VDate issueDate = null;
			VDate effectiveDate = null;
			mController.GetSearchValidTimePoint(ref issueDate);
			mController.GetSearchEffectiveTimePoint(ref effectiveDate);
			List<PartCostUnit> parts = new List<PartCostUnit>();
			for (int row = 0; row < mGrid.RowCount; row++)
			{
				string key = mGrid.GetCellValueAsString(0, row).Trim();
				if (key.Length == 0)
					continue;
				PartCostUnit part = new PartCostUnit();
				part.SetOidCostUnit(PCostUnit.GetObjectFromKey(key, effectiveDate, issueDate).ObjectID);
				part.SetShare(mGrid.GetCellValueAsFixed(2, row));
				parts.Add(part);
			}
			mBos = parts;
			return parts;
		}
	}
}
