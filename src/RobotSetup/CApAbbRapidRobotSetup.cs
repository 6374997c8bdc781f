/*
 * Adapts the shared robot setup to this application. WrapRobotSystem turns a plain COlpUtilRobot
 * into a CApAbbRapidRobot so that the cast in the Robot property succeeds. Init then builds the
 * cell-configuration handler and the setup form around this instance.
 */
namespace AbbRapid.RobotSetup {
using AbbRapid.Common;
using TxEuOlpUtil;
using TxEuAbbRapidLib.Common;
using TxEuAbbRapidLib.RobotSetup;

#region CApAbbRapidRobotSetup

    public class CApAbbRapidRobotSetup : CApAbbRapidLibRobotSetup
    {
        public CApAbbRapidRobotSetup( bool bInvokedFromTeachPendant ) : base( bInvokedFromTeachPendant ) {}

        public CApAbbRapidRobot Robot { get { return m_robotSystem as CApAbbRapidRobot; } }

        public override bool Init( COlpUtilRobotSystem robot )
        {
            // If the base setup fails, nothing below runs and the caller gets false.
            if ( ! base.Init( robot ) ) return false;

            m_cellConfigHandler = new CApAbbRapidCellConfigHandler( this );
            m_mainForm = new CUiAbbRapidSetup( this );
            
            m_cellConfigHandler = new CApAbbRapidCellConfigHandler( this );

            return true;
        }

        //-------- Wrap Ap-specific robot system --------
        protected override void WrapRobotSystem( ref COlpUtilRobotSystem robotSystem )
        {
            // A robot that is already wrapped is kept as it is, so one wrapper is never nested
            // inside another.
            if ( robotSystem is CApAbbRapidRobot ) return;

            // Any other system type passes through unchanged, and Robot then returns null for it.
            if ( robotSystem is COlpUtilRobot ) robotSystem = new CApAbbRapidRobot( robotSystem as COlpUtilRobot );
        }
    }

#endregion

}
