using TxEuOlpUtil;

namespace AbbRapid.Common
{
	/// <summary>
	/// Wraps the operation (path) loaded into the teach pendant.
	/// </summary>
	public class CApAbbRapidRoboticOperation : COlpUtilRoboticOperation
	{
		public CApAbbRapidRoboticOperation(COlpUtilRoboticOperation op) : base(op)
		{
		}
	}
}
