/*
 * Process-parameter editor for the teach pendant. Init must run before any display; it stores the
 * pendant and creates the robotic parameters editor. At operation level the editor is only
 * cleared, so an operation shows no process rows. Location display is inherited, since it is not
 * overridden here.
 */
namespace AbbRapid.TeachPendant {
using System.Windows.Forms;
using System.ComponentModel;
using AbbRapid.Common;
using TxEuOlpUtil;
using TxEuOlpUtil.Common;
using TxEuAbbRapidLib.TeachPendant;
using AbbRapid.OlpEditor;

#region CCtrlAbbRapidProcessParametersEditor

    public class CCtrlAbbRapidProcessParametersEditor : CCtrlAbbRapidLibProcessParametersEditor
    {
        private System.ComponentModel.Container components = null;

        public CCtrlAbbRapidProcessParametersEditor()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        //-------- Overridden Methods --------
        protected override void DisplayOperationParameters()
        {
            m_app.SetBusyCursor();

            // Clearing is the whole operation-level display; nothing is added afterwards.
            Clear();
            
            m_app.RestoreCursor();
        }

        //-------- Misc. helpers --------
        private CApAbbRapidTeachPendant App { get { return m_app as CApAbbRapidTeachPendant; } }
        private IApAbbRapidMotionParametrizableObjectWithCommands CurrEditedObj {
            // The as-cast yields null for motion objects that do not implement this interface.
            get { return CurrEditedData.MotionObject as IApAbbRapidMotionParametrizableObjectWithCommands; }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        //-------- Ap-specific Properties, helpers --------
        private CApAbbRapidRoboticParametersEditor RoboticParametersEditor {
            get { return m_roboticParametersEditor as CApAbbRapidRoboticParametersEditor;
            }
        }

        internal void Init(COlpUtilOperationEditor app)
        {
            // Init expects a CApAbbRapidTeachPendant; with any other type, the as-cast leaves
            // m_app null.
            m_app = app as CApAbbRapidTeachPendant;
            m_roboticParametersEditor = new CApAbbRapidRoboticParametersEditor( m_app );
        }
    }

#endregion

}
