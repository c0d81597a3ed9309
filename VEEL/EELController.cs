/*
 * Holds what the EEL filter needs: the reason-of-delivery and advice-state string lists and the
 * employee and plant search forms. Each of these is created once per controller and returned as
 * the same instance on every call. Dispose releases the two search forms before the base
 * controller.
 */
using System;
using PersonnelStringLists;
using PForms;
using VarCom10;

namespace VEEL
{
	/// <summary>
	/// Controller of the EEL document: the reason-of-delivery and advice-state string lists and the
	/// employee and plant search forms of the filter.
	/// </summary>
	public class EELController : VDocumentController
	{
		private readonly ReasonOfDeliveryEnumStringList mReasonOfDeliveryEnumStringList = new ReasonOfDeliveryEnumStringList();
		private readonly AdviceStateEnumStringList mAdviceStateEnumStringList = new AdviceStateEnumStringList();
		private readonly TVEmployeeSearchForm mVEmployeeSearchForm = new TVEmployeeSearchForm();
		private readonly TVPlantSearchForm mVPlantSearchForm = new TVPlantSearchForm();

		/// <summary>
		/// The form goes to the base controller; all fields are already built by their
		/// initializers.
		/// </summary>
		public EELController(TVEELForm form) : base(form)
		{
		}

		public ReasonOfDeliveryEnumStringList GetReasonOfDeliveryEnumStringList()
		{
			return mReasonOfDeliveryEnumStringList;
		}

		public AdviceStateEnumStringList GetAdviceStateEnumStringList()
		{
			return mAdviceStateEnumStringList;
		}

		public TVEmployeeSearchForm GetEmployeeSearchForm()
		{
			return mVEmployeeSearchForm;
		}

		public TVPlantSearchForm GetPlantSearchForm()
		{
			return mVPlantSearchForm;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mVEmployeeSearchForm.Dispose();
				mVPlantSearchForm.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
