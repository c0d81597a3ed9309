using BaseWrapper;
using DBTReadersWrapper;
using VarCom10;

namespace VF15z
{
	/// <summary>
	/// Controller of the F15z document: the list-type and sort-type string lists, and the
	/// payments handed in by a payments message.
	/// </summary>
	public class F15zController : VDocumentController
	{
		private readonly F15zListTypeEnumStringList mF15zListTypeEnumStringList = new F15zListTypeEnumStringList();
		private readonly F15zSortTypeEnumStringList mF15zSortTypeEnumStringList = new F15zSortTypeEnumStringList();

		// Set by the payments message: mPaymentSessionOids holds the payment object ids and
		// mPaymentOids the session ids; F15z.Execute takes them in that order.
		public VString mPaymentSessionOids = new VString();
		public VString mPaymentOids = new VString();
		public bool mStorno;

		public F15zController(TVF15zForm form) : base(form)
		{
		}

		public F15zListTypeEnumStringList GetF15zListTypeEnumStringList()
		{
			return mF15zListTypeEnumStringList;
		}

		public F15zSortTypeEnumStringList GetF15zSortTypeEnumStringList()
		{
			return mF15zSortTypeEnumStringList;
		}
	}
}
