/*
 * Specializes the library motion-parameters editor, adding typed views of the inherited motion
 * object and robot system.
 */
using AbbRapid.Common;
using TxEuAbbRapidLib.OlpEditor;
using TxEuOlpUtil;

namespace AbbRapid.OlpEditor
{
	/// <summary>
	/// Summary description for CApAbbRapidMotionParametersEditor.
	/// </summary>
	public class CApAbbRapidMotionParametersEditor : CApAbbRapidLibMotionParametersEditor
	{
		#region Constructors and Destructors

		public CApAbbRapidMotionParametersEditor(COlpUtilOperationEditor app) : base(app)
		{
		}

		#endregion // Constructors and Destructors

		#region Properties

		/// <summary>
		/// Null when the inherited motion object does not implement the interface with commands, so
		/// callers must check before use.
		/// </summary>
		private IApAbbRapidMotionParametrizableObjectWithCommands MotionObj
		{
			get
			{
				return m_motionObj as IApAbbRapidMotionParametrizableObjectWithCommands;
			}
		}

		/// <summary>
		/// Null unless the application's robot system is a CApAbbRapidRobot.
		/// </summary>
		private CApAbbRapidRobot Robot
		{
			get					
			{
				return m_app.RobotSystem as CApAbbRapidRobot;
			}
		}
		#endregion // Properties
	}
}
