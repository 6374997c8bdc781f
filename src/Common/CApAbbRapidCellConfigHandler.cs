/*
 * Specializes the library cell-configuration handler for this controller; the constructor only
 * passes the application layer to the base class, which supplies all the behaviour.
 */
using System.Xml.Schema;

using System.Windows.Forms;

using TxEuOlpUtil;
using TxEuUtil;
using TxEuAbbRapidLib.Common;

namespace AbbRapid.Common
{
	/// <summary>
	/// Summary description for CApAbbRapidCellConfigHandler.
	/// </summary>
    public class CApAbbRapidCellConfigHandler : CApAbbRapidLibCellConfigHandler
    {
        #region Constructors and Destructors

        public CApAbbRapidCellConfigHandler(COlpUtilApplicationLayer app) : base(app)
        {
        }
        #endregion // Constructors and Destructors
    }
}
