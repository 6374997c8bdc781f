using TxEuOlpUtil;
using TxEuAbbRapidLib.Common;

namespace AbbRapid.Common
{
	/// <summary>
	/// Summary description for CAbbRapidConst.
	/// </summary>
	public class CAbbRapidConst : CAbbRapidLibConst
	{

		#region Data members
		/// <summary>
		/// The name of the robot setup controller
		/// </summary>
		public const string C_STR_CONTROLLER_NAME = "Abb-Rapid";

		#endregion // Data members
	}
}
