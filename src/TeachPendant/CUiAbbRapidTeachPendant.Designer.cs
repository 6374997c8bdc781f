namespace AbbRapid.TeachPendant {
using System.Drawing;
using System.Windows.Forms;
using TxEuOlpUtil;

public partial class CUiAbbRapidTeachPendant
    {
        private CCtrlOlpUtilOperationBrowser m_ctrlLocationBrowser;
        private Button m_btnSetup;
        private Button m_btnHelp;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ctrlLocationBrowser = new CCtrlOlpUtilOperationBrowser();
            this.m_ctrlMotionParams = new CCtrlAbbRapidMotionParametersEditor();
            this.m_ctrlProcessParams = new CCtrlAbbRapidProcessParametersEditor();
            this.m_ctrlMotionPropertiesEditor = new CCtrlAbbRapidMotionPropertiesEditor();
            this.m_ctrlCommandsEditor = new CCtrlAbbRapidCommandsEditor();
            this.m_btnSetup = new Button();
            this.m_btnHelp = new Button();
            this.m_btnClose = new Button();
            this.SuspendLayout();
            // 
            // m_ctrlLocationBrowser
            // 
            this.m_ctrlLocationBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_ctrlLocationBrowser.Location = new Point(8, 8);
            this.m_ctrlLocationBrowser.Name = "m_ctrlLocationBrowser";
            this.m_ctrlLocationBrowser.Size = new Size(220, 504);
            // 
            // m_ctrlMotionParams
            // 
            this.m_ctrlMotionParams.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_ctrlMotionParams.Location = new Point(236, 8);
            this.m_ctrlMotionParams.Name = "m_ctrlMotionParams";
            this.m_ctrlMotionParams.Size = new Size(476, 180);
            // 
            // m_ctrlProcessParams
            // 
            this.m_ctrlProcessParams.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_ctrlProcessParams.Location = new Point(236, 194);
            this.m_ctrlProcessParams.Name = "m_ctrlProcessParams";
            this.m_ctrlProcessParams.Size = new Size(476, 80);
            // 
            // m_ctrlMotionPropertiesEditor
            // 
            this.m_ctrlMotionPropertiesEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_ctrlMotionPropertiesEditor.Location = new Point(236, 280);
            this.m_ctrlMotionPropertiesEditor.Name = "m_ctrlMotionPropertiesEditor";
            this.m_ctrlMotionPropertiesEditor.Size = new Size(476, 80);
            // 
            // m_ctrlCommandsEditor
            // 
            this.m_ctrlCommandsEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_ctrlCommandsEditor.Location = new Point(236, 366);
            this.m_ctrlCommandsEditor.Name = "m_ctrlCommandsEditor";
            this.m_ctrlCommandsEditor.Size = new Size(476, 146);
            // 
            // m_btnSetup
            // 
            this.m_btnSetup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_btnSetup.Location = new Point(8, 520);
            this.m_btnSetup.Name = "m_btnSetup";
            this.m_btnSetup.Size = new Size(90, 28);
            this.m_btnSetup.Text = "Setup...";
            this.m_btnSetup.Click += new System.EventHandler(this.m_btnSetupClickCb);
            // 
            // m_btnHelp
            // 
            this.m_btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_btnHelp.Location = new Point(106, 520);
            this.m_btnHelp.Name = "m_btnHelp";
            this.m_btnHelp.Size = new Size(90, 28);
            this.m_btnHelp.Text = "Help";
            this.m_btnHelp.Click += new System.EventHandler(this.m_btnHelpClickCb);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnClose.Location = new Point(622, 520);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new Size(90, 28);
            this.m_btnClose.Text = "Close";
            this.m_btnClose.Click += new System.EventHandler(this.m_btnCloseClickCb);
            // 
            // CUiAbbRapidTeachPendant
            // 
            this.ClientSize = new Size(720, 556);
            this.Controls.Add(this.m_ctrlLocationBrowser);
            this.Controls.Add(this.m_ctrlMotionParams);
            this.Controls.Add(this.m_ctrlProcessParams);
            this.Controls.Add(this.m_ctrlMotionPropertiesEditor);
            this.Controls.Add(this.m_ctrlCommandsEditor);
            this.Controls.Add(this.m_btnSetup);
            this.Controls.Add(this.m_btnHelp);
            this.Controls.Add(this.m_btnClose);
            this.Name = "CUiAbbRapidTeachPendant";
            this.Text = "Abb-Rapid Teach Pendant";
            this.ResumeLayout(false);
        }

        #endregion
    }

}
