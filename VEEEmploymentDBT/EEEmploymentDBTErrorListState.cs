using PersonnelBosEEWrapper;
using PersonnelGui;
using VarCom10;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// List state of the errors the server reported on the employment (field and text), shown on
	/// the detail frame's error tab.
	/// </summary>
	public class EEEmploymentDBTErrorListState : VListState<Error, EmptyData>
	{
		public static string STATE_ID = "EEEmploymentDBTErrorListState";

		private EEEmployment mBo;

		public EEEmploymentDBTErrorListState(VStateGrid grid, EEEmploymentDBTController controller) : base(controller, grid, null)
		{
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
			using (new Guard(mDocumentController))
			{
				mBos = mBo.GetErrors();
				FillAndSelect();
			}
		}

		public override void FillData()
		{
			mGrid.SetCellValue(0, mPos, GetSelected().GetField());
			mGrid.SetCellValue(1, mPos, GetSelected().GetText());
		}
	}
}
