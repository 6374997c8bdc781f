/*
 * Builds the motion-parameter rows the teach pendant shows for the edited location or location
 * list. DisplayParameters clears the editor, then adds named string rows. Whether each row appears
 * depends on the via or seam status, the process type and the controller version. Init must run
 * first, because it stores the teach pendant in m_app and creates the robotic parameters editor.
 * At operation level the editor is left empty.
 */
namespace AbbRapid.TeachPendant {
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using AbbRapid.Common;
using TxEuOlpUtil;
using TxEuOlpUtil.Common;
using TxEuAbbRapidLib.TeachPendant;
using AbbRapid.OlpEditor;

#region CCtrlAbbRapidMotionParametersEditor

    public class CCtrlAbbRapidMotionParametersEditor : CCtrlAbbRapidLibMotionParametersEditor
    {
        private System.ComponentModel.Container components = null;

        public CCtrlAbbRapidMotionParametersEditor()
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        //-------- Ap-specific Properties --------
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

        //-------- Overridden Methods --------
        protected override void DisplayParameters()
        {
            m_app.SetBusyCursor();

            // Clearing first means no rows from the previously edited object carry over.
            Clear();

            DisplayStringParam( "Motion Type" );
            DisplayStringParam( "Speed Data" );
            
            // Zone Data appears only for via points and the four listed processes; for example, a
            // non-via location with the Air process gets no zone row.
            if ( CurrEditedObj.IsVia || CurrEditedObj.Process == EnumOlpUtilProcess.VisionSensorTrack
                 || CurrEditedObj.Process == EnumOlpUtilProcess.WamBrush
                 || CurrEditedObj.Process == EnumOlpUtilProcess.ArcAir
                 || CurrEditedObj.Process == EnumOlpUtilProcess.UserDefined ) 
            {
                DisplayStringParam( "Zone Data" );
            }

            DisplayStringParam( "Tool Data" );
            DisplayStringParam( "Wobj Data" );

            // The versions are compared as integers, so this relies on later versions having
            // larger enum values; older controllers never show Load Data.
            if ( (int)App.Robot.ControllerVersion >= (int)EnumAbbRapidControllerVersion.v5_15 )
            {
                // This process list differs from the Zone Data list; Air and Wait get Load Data
                // but no Zone Data.
                if ( CurrEditedObj.IsVia || CurrEditedObj.Process == EnumOlpUtilProcess.VisionSensorTrack
                     || CurrEditedObj.Process == EnumOlpUtilProcess.Air
                     || CurrEditedObj.Process == EnumOlpUtilProcess.Wait
                     || CurrEditedObj.Process == EnumOlpUtilProcess.GluePrint
                     || CurrEditedObj.Process == EnumOlpUtilProcess.VisionSensorMove
                     || CurrEditedObj.Process == EnumOlpUtilProcess.WamBrush )
                {
                    DisplayStringParam( "Load Data" );
                }
            }
             
            bool showFlags = true;
            // Flags are hidden only for seam locations, except WamBrush and ArcAir seams; non-seam
            // locations always show them.
            if ( CurrEditedObj.IsSeam && CurrEditedObj.Process != EnumOlpUtilProcess.WamBrush
                 && CurrEditedObj.Process != EnumOlpUtilProcess.ArcAir )
            {
                showFlags = false;
            }

            if ( showFlags )
            {
                DisplayStringParam( "Flags" );
            }

            // The robot configuration is added only when the edited object is a single location,
            // not a list.
            if ( CurrEditedObjectAsSingleLoc != null )
            {
                DisplayRobotConfig();
            }

            m_app.RestoreCursor();
        }

        protected override void DisplayOperationParameters()
        {
            m_app.SetBusyCursor();

            Clear();

            m_app.RestoreCursor();
        }

        //-------- Misc. helpers --------
        private CApAbbRapidTeachPendant App { get { return m_app as CApAbbRapidTeachPendant; } }
        private IApAbbRapidMotionParametrizableObjectWithCommands CurrEditedObj {
            // The as-cast yields null for motion objects that do not implement this interface.
            get { return CurrEditedData.MotionObject as IApAbbRapidMotionParametrizableObjectWithCommands; }
        }
    }

#endregion

}
