using TxEuOlpUtil;
using TxEuAbbRapidLib.Common;

namespace AbbRapid.Common
{
	/// <summary>
	/// The Abb-Rapid robot: wraps a robot of the host. Its settings are kept on the host robot,
	/// so every wrapper of the same robot sees them.
	/// </summary>
	public class CApAbbRapidRobot : CApAbbRapidLibRobot
	{
		public CApAbbRapidRobot(COlpUtilRobot robot) : base(robot)
		{
		}
	}
}
