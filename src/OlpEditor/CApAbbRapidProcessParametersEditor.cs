/*
 * Specializes the library process-parameters editor; the constructor passes the operation editor
 * to the base, and a private property gives a typed view of the inherited motion object.
 */
using AbbRapid.Common;
using TxEuAbbRapidLib.Common;
using TxEuAbbRapidLib.OlpEditor;
using TxEuOlpUtil;

namespace AbbRapid.OlpEditor
{
	/// <summary>
	/// Summary description for CApAbbRapidProcessParametersEditor.
	/// </summary>
	public class CApAbbRapidProcessParametersEditor : CApAbbRapidLibProcessParametersEditor
	{
		#region Constructors and Destructors

		public CApAbbRapidProcessParametersEditor(COlpUtilOperationEditor app) : base(app)
		{
		}

		#endregion // Constructors and Destructors

		#region Properties

		/// <summary>
		/// The as-cast yields null when the motion object lacks the interface with commands.
		/// </summary>
		private IApAbbRapidMotionParametrizableObjectWithCommands MotionObj
		{
			get
			{
				return m_motionObj as IApAbbRapidMotionParametrizableObjectWithCommands;
			}
		}
		#endregion // Properties
	}
}
