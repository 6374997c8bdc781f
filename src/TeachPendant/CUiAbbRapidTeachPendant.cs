/*
 * Main teach pendant window. The constructor builds the designer controls and creates the
 * CApAbbRapidTeachPendant logic object. It hands that object to the commands editor, location
 * browser and both parameter editors, then restores saved settings. Loading operations is
 * forwarded to the logic object. Cursor changes are applied to all five editor controls together.
 * The setup button keeps one setup window and recreates it only once it has been disposed.
 */
namespace AbbRapid.TeachPendant {
using System;
using System.Windows.Forms;
using System.ComponentModel;
using TxEuOlpUtil;
using TxEuOlpUtil.Common;
using AbbRapid.Common;
using AbbRapid.OlpEditor;
using TxEuAbbRapidLib.TeachPendant;
using TxEuAbbRapidLib.RobotSetup;
using AbbRapid.RobotSetup;

#region CUiAbbRapidTeachPendant

public partial class CUiAbbRapidTeachPendant : CUiAbbRapidLibTeachPendant
    {
        private System.ComponentModel.Container components = null;
        private Button m_btnClose;

        private CCtrlAbbRapidCommandsEditor m_ctrlCommandsEditor;
        private CCtrlAbbRapidMotionParametersEditor m_ctrlMotionParams;
        private CCtrlAbbRapidProcessParametersEditor m_ctrlProcessParams;
        private CCtrlAbbRapidMotionPropertiesEditor m_ctrlMotionPropertiesEditor;

        public CUiAbbRapidTeachPendant() : base()
        {
            InitializeComponent();

            // The logic object is created after InitializeComponent, so the controls exist when
            // they receive it in the Init calls below.
            m_app = new CApAbbRapidTeachPendant( this );
            m_ctrlCommandsEditor.Init( m_app );
            m_ctrlLocationBrowser.InitApp( m_app );
            // The motion properties editor gets no Init call; the pendant passes itself in each
            // DisplayProperties call instead.
            m_ctrlMotionParams.Init( m_app );
            m_ctrlProcessParams.Init( m_app );

            m_ctrlMotionParams.Title = CUiOlpUtilTeachPendant.C_TITLE_MOTION_PARAMETERS;
            m_ctrlProcessParams.Title = CUiOlpUtilTeachPendant.C_TITLE_PROCESS_PARAMETERS;

            // Restoring runs last, after every control is set up, because the pendant restores the
            // location browser's settings too.
            App.RestoreApplicationSettings( this );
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

        //-------- Ap-specific Properties --------
        public CCtrlAbbRapidMotionPropertiesEditor MotionPropertiesControl{ get { return m_ctrlMotionPropertiesEditor; } }
        public CCtrlAbbRapidMotionParametersEditor MotionParamsControl{ get { return m_ctrlMotionParams; } }
        public CCtrlAbbRapidProcessParametersEditor ProcessParamsControl{ get { return m_ctrlProcessParams; } }
        public CCtrlOlpUtilOperationBrowser LocationBrowserControl{ get { return m_ctrlLocationBrowser; } }
        public CCtrlAbbRapidCommandsEditor CommandsEditorControl{ get { return m_ctrlCommandsEditor; } }

        /// <summary>
        /// Each read creates a fresh wrapper, so two reads give different objects; it returns null
        /// when the browser has no location selected.
        /// </summary>
        public CApAbbRapidLocation CurrLoc { get { if ( m_ctrlLocationBrowser.CurrLoc == null ) return null; return new CApAbbRapidLocation( m_ctrlLocationBrowser.CurrLoc ); } }
        
        //--------
        public override void SetBusyCursor()
        {
            m_ctrlLocationBrowser.Cursor = Cursors.WaitCursor;
            m_ctrlMotionParams.Cursor = Cursors.WaitCursor;
            m_ctrlProcessParams.Cursor = Cursors.WaitCursor;
            m_ctrlCommandsEditor.Cursor = Cursors.WaitCursor;
            m_ctrlMotionPropertiesEditor.Cursor = Cursors.WaitCursor;
            base.SetBusyCursor();
        }

        public override Cursor RestoreCursor()
        {
            // The controls are reset only when the base returns a previous cursor; if it returns
            // null, they keep the wait cursor.
            Cursor prevCursor = base.RestoreCursor();

            if ( prevCursor != null )
            {
                m_ctrlLocationBrowser.Cursor = prevCursor;
                m_ctrlMotionParams.Cursor = prevCursor;
                m_ctrlProcessParams.Cursor = prevCursor;
                m_ctrlCommandsEditor.Cursor = prevCursor;
                m_ctrlMotionPropertiesEditor.Cursor = prevCursor;
            }

            return prevCursor;
        }

        public override bool LoadOperations( Tecnomatix.Engineering.TxObjectList operations )
        {
            // The logic object's load also fills the browser and displays the first selection.
            return m_app.LoadOperations( operations );
        }

        //--------
        private CApAbbRapidTeachPendant App { get { return m_app as CApAbbRapidTeachPendant; } }

        protected override void OnFormClosingCb( object sender, CancelEventArgs e )
        {
            base.OnFormClosingCb( sender, e );
        }


        //-------- User interface methods --------
        private void m_btnCloseClickCb( object sender, System.EventArgs e )
        {
            Close();
        }
       
      

        private void m_btnSetupClickCb( object sender, System.EventArgs e )
        {
            // A closed setup window is disposed, so a new one is built around the pendant's robot
            // setup; an open one is simply shown again.
            if ( m_dlgSetup == null || m_dlgSetup.IsDisposed )
            {
                m_dlgSetup = new CUiAbbRapidSetup( App.RobotSetup );
            }

            m_dlgSetup.Show();
        }
      

        private void m_btnHelpClickCb( object sender, System.EventArgs e )
        {
            m_app.RobotSystem.ShowControllerOnlineHelp();
        }
   
    }

#endregion

}
