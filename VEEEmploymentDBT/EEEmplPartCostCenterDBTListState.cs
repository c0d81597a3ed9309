/*
 * Adapts the generic part-cost list state to an employment's cost-center shares. It reads the
 * employment's cost-center parts and turns each part's cost center, looked up for the given
 * effective and issue dates, into a key and long description. It also builds new parts from a key
 * and a share. These protected overrides are the hooks that EEEmplPartCostDBTListState calls.
 */
using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelWrapper;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// List state of the employment's part cost centers.
	/// </summary>
	public class EEEmplPartCostCenterDBTListState : EEEmplPartCostDBTListState<PartCostCenter>
	{
		public EEEmplPartCostCenterDBTListState(TVEEEmplPartCostDBTListFrame frame, EEEmploymentDBTController controller) : base(frame, controller)
		{
		}

		protected override List<PartCostCenter> GetParts(Employment employment)
		{
			return employment.GetPartCostCenters();
		}

		protected override string[] GetCostObject(PartCostCenter part, VDate effectiveDate, VDate issueDate)
		{
			CostCenter costCenter = CostCenter.GetObjectFromObjectId(part.GetOidCostCenter(), effectiveDate, issueDate);
			// Returns exactly two strings in fixed order: the cost center's key first, then its
			// long description.
			return new[] { costCenter.GetCostCenter(), costCenter.GetLongDescription() };
		}

		protected override double GetShare(PartCostCenter part)
		{
			return part.GetShare();
		}

		protected override PartCostCenter NewPart(string key, double share, VDate effectiveDate, VDate issueDate)
		{
			PartCostCenter part = new PartCostCenter();
			// The key is resolved to a cost center valid for the given dates, and only that
			// object's ObjectID is stored on the part.
			part.SetOidCostCenter(CostCenter.GetObjectFromKey(key, effectiveDate, issueDate).ObjectID);
			part.SetShare(share);
			return part;
		}
	}
}
