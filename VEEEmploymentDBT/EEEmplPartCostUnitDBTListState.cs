/*
 * Adapts the generic part-cost list state to an employment's cost-unit shares. It reads the
 * employment's cost-unit parts and turns each part's PCostUnit, looked up for the given effective
 * and issue dates, into a key and long description. It also builds new parts from a key and a
 * share. These protected overrides are the hooks that EEEmplPartCostDBTListState calls.
 */
using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelWrapper;

namespace VEEEmploymentDBT
{
	/// <summary>
	/// List state of the employment's part cost units.
	/// </summary>
	public class EEEmplPartCostUnitDBTListState : EEEmplPartCostDBTListState<PartCostUnit>
	{
		public EEEmplPartCostUnitDBTListState(TVEEEmplPartCostDBTListFrame frame, EEEmploymentDBTController controller) : base(frame, controller)
		{
		}

		protected override List<PartCostUnit> GetParts(Employment employment)
		{
			return employment.GetPartCostUnits();
		}

		protected override string[] GetCostObject(PartCostUnit part, VDate effectiveDate, VDate issueDate)
		{
			PCostUnit costUnit = PCostUnit.GetObjectFromObjectId(part.GetOidCostUnit(), effectiveDate, issueDate);
			// Returns exactly two strings in fixed order: the cost unit's key first, then its long
			// description.
			return new[] { costUnit.GetPCostUnit(), costUnit.GetLongDescription() };
		}

		protected override double GetShare(PartCostUnit part)
		{
			return part.GetShare();
		}

		protected override PartCostUnit NewPart(string key, double share, VDate effectiveDate, VDate issueDate)
		{
			PartCostUnit part = new PartCostUnit();
			// The key is resolved to a PCostUnit valid for the given dates, and only that object's
			// ObjectID is stored on the part.
			part.SetOidCostUnit(PCostUnit.GetObjectFromKey(key, effectiveDate, issueDate).ObjectID);
			part.SetShare(share);
			return part;
		}
	}
}
