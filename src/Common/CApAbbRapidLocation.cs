using TxEuOlpUtil;

namespace AbbRapid.Common
{
	/// <summary>
	/// Wraps a location; IsVia, IsSeam and Process answer from the host location.
	/// </summary>
	public class CApAbbRapidLocation : COlpUtilLocation, IApAbbRapidMotionParametrizableObjectWithCommands
	{
		public CApAbbRapidLocation(COlpUtilLocation loc) : base(loc)
		{
		}
	}
}
