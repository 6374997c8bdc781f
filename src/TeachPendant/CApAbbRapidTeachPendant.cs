/*
 * Runs the teach pendant's editing flow. LoadOperations wraps the loaded path, initializes the
 * robot setup and connects the location browser's callbacks; after that, every change of active
 * location goes through OnActiveLocChanged. That handler picks what to show in this order: the
 * selected location, else the current path, else the browser's location list. It sends the choice
 * to the motion, process, properties and commands editors on the main form. The jump engine moves
 * to a location only while the browser's jump option is checked.
 */
namespace AbbRapid.TeachPendant {
using System.Windows.Forms;
using Tecnomatix.Engineering;
using TxEuOlpUtil;
using TxEuAbbRapidLib;
using TxEuAbbRapidLib.Common;
using TxEuAbbRapidLib.TeachPendant;
using TxEuAbbRapidLib.RobotSetup;
using AbbRapid.Common;
using AbbRapid.OlpEditor;
using AbbRapid.RobotSetup;

#region CApAbbRapidTeachPendant

    public class CApAbbRapidTeachPendant : CApAbbRapidLibTeachPendant
    {
        public CApAbbRapidTeachPendant( CUiAbbRapidTeachPendant ui ) :
            base( ui )
        {
            // The setup is flagged as opened from the teach pendant; LoadOperations initializes it
            // later with the loaded robot system.
            m_robotSetup = new CApAbbRapidRobotSetup( true );
        }

        public CApAbbRapidRobot Robot { get { return m_robotSystem as CApAbbRapidRobot; } }
        public CApAbbRapidRoboticOperation CurrOperation { get { return m_path as CApAbbRapidRoboticOperation; } }
        public CUiAbbRapidTeachPendant MainForm { get { return m_mainForm as CUiAbbRapidTeachPendant; } }
        public override bool JumpToLocChecked { get { return MainForm.LocationBrowserControl.JumpToLocChecked; } }

        public override bool LoadOperations( TxObjectList operations )
        {
            if ( ! base.LoadOperations( operations ) )   return false;

            // Only a non-null path is wrapped, and the CurrOperation cast relies on this wrapper;
            // otherwise CurrOperation returns null.
            if ( m_path != null ) m_path = new CApAbbRapidRoboticOperation( m_path ); // Wrap object relevant for this app

            // This runs after the base load, so the setup receives whatever robot system that load
            // left in m_robotSystem; its result is not checked.
            m_robotSetup.Init( m_robotSystem );

            MainForm.LocationBrowserControl.InitOperations( operations,
                                                            new CCtrlOlpUtilOperationBrowser.OlpUtilOperationBrowserActiveLocChangedDelegate( OnActiveLocChanged ),
                                                            new CCtrlOlpUtilOperationBrowser.OlpUtilOperationBrowserJumpCheckChangedDelegate( OnJumpToLocCheckChanged ) );
            // This direct call makes the title and editors show the initial selection before the
            // user changes anything. A null CurrLoc leads into the path or list branches.
            OnActiveLocChanged( MainForm.CurrLoc );

            return true;
        }

        public override void StoreApplicationSettings( CUiOlpUtilTxForm ui )
        {
            base.StoreApplicationSettings( ui, MainForm.LocationBrowserControl );
        }

        public override void RestoreApplicationSettings( CUiOlpUtilTxForm ui )
        {
            base.RestoreApplicationSettings( ui, MainForm.LocationBrowserControl );
        }

        //--------
        protected override void WrapRobotSystem( ref COlpUtilRobotSystem robotSystem )
        {
            // Other system types are left unchanged, and Robot then returns null.
            if ( robotSystem is COlpUtilRobot )   robotSystem = new CApAbbRapidRobot( robotSystem as COlpUtilRobot );
        }

        internal CApAbbRapidRobotSetup RobotSetup { get { return m_robotSetup as CApAbbRapidRobotSetup; } }

        //--------
        private bool OnActiveLocChanged( COlpUtilLocation ouLoc )
        {
            // The busy cursor covers all the editor updates below and is restored just before
            // returning.
            SetBusyCursor();

            if ( ouLoc != null )
            {
                SetTeachPendantTitle( ouLoc.Name );
            }
            else
            {
                // With no location selected, the title falls back to the path name; if there is no
                // path either, the title stays as it was.
                if ( MainForm.LocationBrowserControl.CurrPath != null )
                {
                    SetTeachPendantTitle( MainForm.LocationBrowserControl.CurrPath.Name );
                }
            }

            if ( ouLoc != null )
            {
                DisplayParameters( ouLoc );

                // The jump comes after the display, so the editors already show the new location
                // when the robot moves to it.
                if ( MainForm.LocationBrowserControl.JumpToLocChecked ) m_jumpToLocEngine.Jump( ouLoc );
            }
            else
            {
                if ( MainForm.LocationBrowserControl.CurrPath != null )
                {
                    DisplayParameters( CurrOperation );
                }
                else
                {
                    // With neither a location nor a path, the browser's current location list is
                    // shown instead.
                    DisplayParameters( MainForm.LocationBrowserControl.CurrLocList );
                }
            }

            if ( ouLoc != null )
            {
                MainForm.CommandsEditorControl.DisplayCommands( ouLoc );
            }
            else if ( MainForm.LocationBrowserControl.CurrPath != null ) {
                MainForm.CommandsEditorControl.DisplayCommands( CurrOperation );
            }
            else {
                MainForm.CommandsEditorControl.DisplayCommands( MainForm.LocationBrowserControl.CurrLocList );
            }

            RestoreCursor();
            // Every call reports true back to the browser.
            return true;
        }

        private bool OnJumpToLocCheckChanged(bool isChecked)
        {
            // Checking the option jumps at once to the selected location; unchecking it does
            // nothing.
            if ( isChecked && MainForm.LocationBrowserControl.CurrLoc != null ) {
                m_jumpToLocEngine.Jump(MainForm.LocationBrowserControl.CurrLoc);
            }

            return true;
        }

        private void DisplayParameters( COlpUtilLocation loc )
        {
            // The location is wrapped once, and that one wrapper is handed to all three editors.
            CApAbbRapidLocation locWrapped = new CApAbbRapidLocation( loc );

            MainForm.MotionParamsControl.DisplayParameters( this, locWrapped );
            MainForm.ProcessParamsControl.DisplayParameters( this, locWrapped );
            MainForm.MotionPropertiesControl.DisplayProperties( this, locWrapped );
        }

        private void DisplayParameters( COlpUtilLocationList locList )
        {
            CApAbbRapidLocationList apLocList = new CApAbbRapidLocationList( locList );

            MainForm.MotionParamsControl.DisplayParameters( this, apLocList );
            MainForm.ProcessParamsControl.DisplayParameters( this, apLocList );
            MainForm.MotionPropertiesControl.DisplayProperties( this, apLocList );
        }

        private void DisplayParameters( CApAbbRapidRoboticOperation op )
        {
            MainForm.MotionParamsControl.Clear();   // Normally not in use here; no motion params editor for this type
            MainForm.ProcessParamsControl.DisplayParameters( this, op );
            MainForm.MotionPropertiesControl.DisplayProperties( this, op );
        }

        /// <summary>
        /// Clears the motion and process editors; the properties and commands editors keep their
        /// content.
        /// </summary>
        private void ClearParameters()
        {
            MainForm.MotionParamsControl.Clear();
            MainForm.ProcessParamsControl.Clear();
        }
        
    }

#endregion

}
