/*
 * Builds the robotic-parameters editor on the shared base class, plugging in this controller's
 * process and motion parameter editors, both created over the same operation editor.
 */
using AbbRapid.Common;

namespace AbbRapid.OlpEditor
{
	using TxEuUtil;
	using TxEuOlpUtil;

	/// <summary>
	/// Summary description for CApAbbRapidRoboticParametersEditor.
	/// </summary>
    internal class CApAbbRapidRoboticParametersEditor : TxEuOlpUtil.COlpUtilRoboticParametersEditor
    {
        #region Constructors and Destructors

        public CApAbbRapidRoboticParametersEditor(COlpUtilOperationEditor app)
            : base(app)
        {
            // Both sub-editors go into base-class fields, so the inherited code works with these
            // specialized types; the properties below cast them back.
            m_processParametersEditor = new CApAbbRapidProcessParametersEditor(m_app);
            m_motionParametersEditor = new CApAbbRapidMotionParametersEditor(m_app);
        }

        #endregion // Constructors and Destructors

        #region Properties

        /// <summary>
        /// Null if the base field holds an editor of another type.
        /// </summary>
        private CApAbbRapidProcessParametersEditor ProcessParametersEditor
        {
            get
            {
                return m_processParametersEditor as CApAbbRapidProcessParametersEditor;
            }
        }

        private CApAbbRapidMotionParametersEditor MotionParametersEditor
        {
            get
            {
                return m_motionParametersEditor as CApAbbRapidMotionParametersEditor;
            }
        }
        #endregion // Properties
    }
}
