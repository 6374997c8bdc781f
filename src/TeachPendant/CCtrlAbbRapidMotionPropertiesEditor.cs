/*
 * Gives typed views of the location or location list that the base properties editor currently
 * holds; the teach pendant fills these through its DisplayProperties calls. The edited-object
 * helper prefers a single location over a list.
 */
namespace AbbRapid.TeachPendant {
using System.Windows.Forms;
using System.ComponentModel;
using AbbRapid.Common;
using TxEuOlpUtil;
using TxEuOlpUtil.Common;
using TxEuAbbRapidLib.TeachPendant;
using AbbRapid.OlpEditor;

#region CCtrlAbbRapidMotionPropertiesEditor

    public class CCtrlAbbRapidMotionPropertiesEditor : CCtrlAbbRapidLibMotionPropertiesEditor
    {
        private System.ComponentModel.Container components = null;

        public CCtrlAbbRapidMotionPropertiesEditor()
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

        /// <summary>
        /// Both modes read the base fields through an as-cast, so a field of another type counts as
        /// no selection.
        /// </summary>
        private bool IsMultiSelectionMode { get { return CurrLocList != null; } }
        private bool IsSingleSelectionMode { get { return CurrLoc != null; } }
        private IApAbbRapidMotionParametrizableObjectWithCommands CurrEditedObj {
            // A single location wins over a list. With neither set, casting the null list yields
            // null.
            get { return CurrLoc != null ? (IApAbbRapidMotionParametrizableObjectWithCommands)CurrLoc : (IApAbbRapidMotionParametrizableObjectWithCommands)CurrLocList;
            }
        }
        
        //-------- Ap-specific Properties --------
        private CApAbbRapidLocation CurrLoc { get { return m_loc as CApAbbRapidLocation; } }
        /// <summary>
        /// The as-cast returns null when m_locList is not this application's list type.
        /// </summary>
        private CApAbbRapidLocationList CurrLocList { get { return m_locList as CApAbbRapidLocationList; } }
    }

#endregion

}
