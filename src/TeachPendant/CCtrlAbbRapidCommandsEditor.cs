namespace AbbRapid.TeachPendant {
using System;
using System.Windows.Forms;
using System.ComponentModel;
using AbbRapid.Common;
using TxEuOlpUtil;
using TxEuOlpUtil.Common;
using TxEuAbbRapidLib.TeachPendant;

	/// <summary>
	/// Commands editor for Abb-Rapid; all editing is done by the library base class.
	/// </summary>
	public class CCtrlAbbRapidCommandsEditor : CCtrlAbbRapidLibCommandsEditor
	{
		private System.ComponentModel.Container components = null;

		public CCtrlAbbRapidCommandsEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            InitializeAbbRapidCommandsMenuItems();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

        //-------- Overridden methods --------

        protected override void EditCommand( COlpUtilRoboticCommand command, int idx )
        {
            String text = command.Text;

            // A null text goes straight to the base editor, skipping the trim step.
            if ( text == null )
            {
                base.EditCommand( command, idx );
                return;
            }

            // The command's text is stored back without its leading blanks.
            command.Text = text.TrimStart();

            base.EditCommand( command, idx );
        }

        //-------- Ap-specific methods --------

        private void InitializeAbbRapidCommandsMenuItems()
        {
        }
    }
}
