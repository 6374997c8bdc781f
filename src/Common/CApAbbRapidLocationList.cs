using System.Linq;
using TxEuOlpUtil;
using TxEuOlpUtil.Common;

namespace AbbRapid.Common
{
	/// <summary>
	/// Wraps a location list; it is via or seam only when every location is, and has a process
	/// only when all locations share one.
	/// </summary>
	public class CApAbbRapidLocationList : COlpUtilLocationList, IApAbbRapidMotionParametrizableObjectWithCommands
	{
		public CApAbbRapidLocationList(COlpUtilLocationList locList) : base(locList)
		{
		}

		public bool IsVia { get { return this.All(loc => loc.IsVia); } }

		public bool IsSeam { get { return this.All(loc => loc.IsSeam); } }

		public EnumOlpUtilProcess Process
		{
			get { return this.Select(loc => loc.Process).Distinct().Count() == 1 ? this[0].Process : EnumOlpUtilProcess.None; }
		}
	}
}
