/*
 * Shows upload options for the robot as checkboxes: five data-update flags, selective upload, and
 * using comments as location names. On opening, InitUi copies the robot's current values over the
 * designer defaults. OK writes every checkbox back to the robot, sets an OK dialog result and
 * closes, so values reach the robot only through OK.
 */
using System;
using System.Windows.Forms;

namespace AbbRapid.RobotSetup
{
	/// <summary>
	/// Summary description for CUiAbbRapidUploadSettings.
	/// </summary>
    public class CUiAbbRapidUploadSettings : TxEuAbbRapidLib.RobotSetup.CUiAbbRapidLibUploadSettings
    {
        #region Data members

        private System.ComponentModel.Container components;
        /// <summary>
        /// Groups the five data-update checkboxes; the selective-upload and comment checkboxes sit
        /// outside it on the form.
        /// </summary>
        private GroupBox groupBox1;
        private CheckBox m_chbUpdateToolData;
        private CheckBox m_chbUpdateProcessData;
        private CheckBox m_chbUpdateMotionData;
        private CheckBox m_chbUpdateWobjData;
        private CheckBox m_chbUpdateLoadData;
        private Button m_btnClose;
        private CheckBox m_chkSelectiveUpload;
        private CheckBox m_chkCommentAsLocName;
        private Button m_btnOK;
        #endregion    // Data members

        #region Constructors and Destructors

        public CUiAbbRapidUploadSettings(CApAbbRapidRobotSetup app) : base(app)
        {
            InitializeComponent();

            //
            // Connect event handlers
            //
            m_btnClose.Click += new EventHandler(CloseClickCb);
            m_btnOK.Click += new EventHandler(OKClickCb);
            //
            // Initialize dialog state
            //
            m_app = app;

            // Must follow the m_app assignment, since InitUi reads all settings from m_app.Robot.
            InitUi();
        }

        private void InitUi()
        {
            // These robot values replace the designer defaults, where the five data checkboxes
            // start checked and the other two start unchecked.
            m_chbUpdateToolData.Checked = m_app.Robot.UpdateLocalToolData;
            m_chbUpdateLoadData.Checked = m_app.Robot.UpdateLocalLoadData;
            m_chbUpdateWobjData.Checked = m_app.Robot.UpdateLocalWobjData;
            m_chbUpdateMotionData.Checked = m_app.Robot.UpdateLocalMotionData;
            m_chbUpdateProcessData.Checked = m_app.Robot.UpdateLocalProcessData;
            m_chkSelectiveUpload.Checked = m_app.Robot.UpOptionSelectiveUpload;
            // The robot stores this flag as EnumOlpUtilBool, so only OLP_TRUE checks the box; any
            // other value leaves it clear.
            m_chkCommentAsLocName.Checked = m_app.Robot.UseCommentAsLocationName == TxEuOlpUtil.EnumOlpUtilBool.OLP_TRUE;
            m_btnOK.Enabled = true;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbbRapid.RobotSetup.CUiAbbRapidUploadSettings));
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_chbUpdateProcessData = new System.Windows.Forms.CheckBox();
            this.m_chbUpdateMotionData = new System.Windows.Forms.CheckBox();
            this.m_chbUpdateWobjData = new System.Windows.Forms.CheckBox();
            this.m_chbUpdateLoadData = new System.Windows.Forms.CheckBox();
            this.m_chbUpdateToolData = new System.Windows.Forms.CheckBox();
            this.m_chkSelectiveUpload = new System.Windows.Forms.CheckBox();
            this.m_chkCommentAsLocName = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.Name = "m_btnClose";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.m_chbUpdateProcessData);
            this.groupBox1.Controls.Add(this.m_chbUpdateMotionData);
            this.groupBox1.Controls.Add(this.m_chbUpdateWobjData);
            this.groupBox1.Controls.Add(this.m_chbUpdateLoadData);
            this.groupBox1.Controls.Add(this.m_chbUpdateToolData);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_chbUpdateProcessData
            // 
            resources.ApplyResources(this.m_chbUpdateProcessData, "m_chbUpdateProcessData");
            this.m_chbUpdateProcessData.Checked = true;
            this.m_chbUpdateProcessData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chbUpdateProcessData.Name = "m_chbUpdateProcessData";
            this.m_chbUpdateProcessData.UseVisualStyleBackColor = true;
            // 
            // m_chbUpdateMotionData
            // 
            resources.ApplyResources(this.m_chbUpdateMotionData, "m_chbUpdateMotionData");
            this.m_chbUpdateMotionData.Checked = true;
            this.m_chbUpdateMotionData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chbUpdateMotionData.Name = "m_chbUpdateMotionData";
            this.m_chbUpdateMotionData.UseVisualStyleBackColor = true;
            // 
            // m_chbUpdateWobjData
            // 
            resources.ApplyResources(this.m_chbUpdateWobjData, "m_chbUpdateWobjData");
            this.m_chbUpdateWobjData.Checked = true;
            this.m_chbUpdateWobjData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chbUpdateWobjData.Name = "m_chbUpdateWobjData";
            this.m_chbUpdateWobjData.UseVisualStyleBackColor = true;
            // 
            // m_chbUpdateLoadData
            // 
            resources.ApplyResources(this.m_chbUpdateLoadData, "m_chbUpdateLoadData");
            this.m_chbUpdateLoadData.Checked = true;
            this.m_chbUpdateLoadData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chbUpdateLoadData.Name = "m_chbUpdateLoadData";
            this.m_chbUpdateLoadData.UseVisualStyleBackColor = true;
            // 
            // m_chbUpdateToolData
            // 
            resources.ApplyResources(this.m_chbUpdateToolData, "m_chbUpdateToolData");
            this.m_chbUpdateToolData.Checked = true;
            this.m_chbUpdateToolData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chbUpdateToolData.Name = "m_chbUpdateToolData";
            this.m_chbUpdateToolData.UseVisualStyleBackColor = true;
            // 
            // m_chkSelectiveUpload
            // 
            resources.ApplyResources(this.m_chkSelectiveUpload, "m_chkSelectiveUpload");
            this.m_chkSelectiveUpload.Name = "m_chkSelectiveUpload";
            this.m_chkSelectiveUpload.UseVisualStyleBackColor = true;
            // 
            // m_chkCommentAsLocName
            // 
            resources.ApplyResources(this.m_chkCommentAsLocName, "m_chkCommentAsLocName");
            this.m_chkCommentAsLocName.Name = "m_chkCommentAsLocName";
            this.m_chkCommentAsLocName.UseVisualStyleBackColor = true;
            // 
            // CUiAbbRapidUploadSettings
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_chkCommentAsLocName);
            this.Controls.Add(this.m_chkSelectiveUpload);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnClose);
            this.Name = "CUiAbbRapidUploadSettings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion	// Constructors and Destructors

        #region Event handlers

        private void OKClickCb(Object sender, EventArgs e)
        {
            // Writes all seven settings back using the same mapping InitUi reads, so reopening the
            // dialog shows what was saved.
            m_app.Robot.UpdateLocalToolData = m_chbUpdateToolData.Checked;
            m_app.Robot.UpdateLocalLoadData = m_chbUpdateLoadData.Checked;
            m_app.Robot.UpdateLocalWobjData = m_chbUpdateWobjData.Checked;
            m_app.Robot.UpdateLocalMotionData = m_chbUpdateMotionData.Checked;
            m_app.Robot.UpdateLocalProcessData = m_chbUpdateProcessData.Checked;
            m_app.Robot.UpOptionSelectiveUpload = m_chkSelectiveUpload.Checked;
            // Converts the checkbox back to the robot's enum, OLP_TRUE when checked and OLP_FALSE
            // otherwise.
            m_app.Robot.UseCommentAsLocationName = m_chkCommentAsLocName.Checked ? TxEuOlpUtil.EnumOlpUtilBool.OLP_TRUE : TxEuOlpUtil.EnumOlpUtilBool.OLP_FALSE;
            // The result is set before Close, so it already reads OK when the form closes.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion // Event Handlers
    }
}
