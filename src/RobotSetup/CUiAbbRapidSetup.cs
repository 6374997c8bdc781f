/*
 * Builds the robot setup dialog for this controller: the designer code creates and lays out the
 * buttons, and the constructor then wires most of them to click handlers inherited from the
 * library setup form. A few buttons open context menus built fresh on each click, listing base
 * data, process data with an arc-data submenu, or the custom data types the robot reports. The
 * upload-settings dialog is kept in a field so one modeless instance is reused, and it is closed
 * when this form closes. The VRC button's caption and handler depend on the tune version, and
 * whether it is enabled depends on a feature toggle.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Tecnomatix.Engineering;
using Tecnomatix.Engineering.Ui;

using TxEuUtil;
using TxEuOlpUtil;


namespace AbbRapid.RobotSetup
{
	/// <summary>
	/// Summary description for CUiAbbRapidSetup.
	/// </summary>
	public class CUiAbbRapidSetup : TxEuAbbRapidLib.RobotSetup.CUiAbbRapidLibSetup
	{
		#region Data members

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button m_btnControllerVersion;
		private System.Windows.Forms.Button m_btnSimulationSettings;
		private System.Windows.Forms.Button m_btnDownloadSettings;
		private System.Windows.Forms.Button m_btnCreateUpdateSystemFrames;
		private System.Windows.Forms.Button m_btnLoadMachineData;
		private System.Windows.Forms.Button m_btnExplicitDataUpload;
		private System.Windows.Forms.Button m_btnLoadLocalRobcadData;
		private System.Windows.Forms.Button m_btnDownLocalDataDefinitions;
		private System.Windows.Forms.Button m_btnBaseDataDefinition;
		private System.Windows.Forms.Button m_btnCustomDataDefinition;
		private System.Windows.Forms.Button m_btnProcessDataDefinition;
		private System.Windows.Forms.Button m_btnClose;
		private System.Windows.Forms.Button m_btnProgramTemplateEdition;
		private System.Windows.Forms.Button m_btnProgramTemplateSelection;
		/// <summary>
		/// Context menu fields are reassigned to a new menu on each click of their button.
		/// </summary>
		private System.Windows.Forms.ContextMenu m_cmnPopUpBaseData;
		private System.Windows.Forms.ToolTip m_ttInfo;
		private System.Windows.Forms.Button m_btnExtAxisMapSetup;
		private System.Windows.Forms.ContextMenu m_cmnPopUpProcessData;
		private System.Windows.Forms.Button m_btnUploadSettings;

		/// <summary>
		/// Kept so repeated clicks reuse one upload settings dialog and so the form can close it on
		/// exit; after the user closes that dialog it may still hold a disposed instance.
		/// </summary>
		private CUiAbbRapidUploadSettings m_dlgUploadSettings;
		private System.Windows.Forms.Button m_btnLoadRobotBackup;
		private System.Windows.Forms.Button m_btnImportLocalData;
		private System.Windows.Forms.Button m_btnWeldCompensationSettings;
		private System.Windows.Forms.Button m_btnVrcSettings;
		private System.Windows.Forms.ContextMenu m_cmnPopUpCustomData;

		#endregion//Data members

		#region Constructors and Destructors

		public	CUiAbbRapidSetup(CApAbbRapidRobotSetup app): base(app)
		{
			//
			// Required for Windows Form Designer support
			//
			ResourceManager resourceManager = new ResourceManager(typeof(CUiAbbRapidSetup));

			// InitializeComponent must run first, since every button field used below stays null
			// until it creates the controls.
			InitializeComponent();

			//
			// Connect event handlers
			//
			m_btnClose.Click += new EventHandler(CloseClickCb);
			// These handlers are not declared in this class, which is not partial, so they come
			// from the base setup form.
			m_btnSimulationSettings.Click += new EventHandler(SimulationSettingsClickCb);
			m_btnDownloadSettings.Click += new EventHandler(DownloadSettingsClickCb);
			m_btnUploadSettings.Click += new EventHandler(UploadSettingsClickCb);
			m_btnLoadMachineData.Click += new EventHandler(LoadMachineDataClickCb);
			m_btnCreateUpdateSystemFrames.Click += new EventHandler(CreateUpdateSystemFramesClickCb);
			m_btnExplicitDataUpload.Click += new EventHandler(ExplicitDataUploadClickCb);
			m_btnLoadLocalRobcadData.Click += new EventHandler(LoadLocalRobcadDataDefinitionsClickCb);
			m_btnDownLocalDataDefinitions.Click += new EventHandler(DownLocalDataDefinitionsClickCb);
			m_btnProgramTemplateEdition.Click += new EventHandler(ProgramTemplatesEditionClickCb);
			m_btnProgramTemplateSelection.Click += new EventHandler(ProgramTemplateSelectionClickCb);
			m_btnControllerVersion.Click += new EventHandler(ControllerVersionClickCb);
			m_btnExtAxisMapSetup.Click += new EventHandler(ExtAxisMappingSetupCb);
			m_btnImportLocalData.Click += new EventHandler(ImportAdditionalLocalDataClickCb);
			m_btnWeldCompensationSettings.Click += new EventHandler(WeldCompensationSettingsCb);
			// At or below this tune version the button opens VRC settings; above it, the same
			// button opens a VRC connection instead. The matching caption is read from this form's
			// resources, and only one handler is attached, so a click runs exactly one of the two.
			if ((int)COlpUtilConst.TuneVersion <= -99963)
			{
				//
				// Button is for VRC settings.
				//
				m_btnVrcSettings.Text = resourceManager.GetString("C_STR_VRC_SETTINGS_BUTTON_TITLE");
				m_btnVrcSettings.Click += OnVrcSettingsClick;
			}
			else
			{
				//
				// Button is for VRC connection.
				//
				m_btnVrcSettings.Text = resourceManager.GetString("C_STR_VRC_CONNECTION_BUTTON_TITLE");
				m_btnVrcSettings.Click += OnVrcConnectionClick;
			}
			//
			// Initialize dialog state
			//
			if ((App.Robot == null) || (App.Robot.MechanicalUnitHandler.MechanicalUnitsCount == 0))
			{
				// Disabled when there is no robot or its mechanical unit count is zero; App.Robot
				// is checked first so the count is never read through null.
				m_btnExtAxisMapSetup.Enabled = false;
			}

			// The feature toggle overrides the tune-version choice above: with the toggle off, the
			// button is disabled whichever handler was attached.
			if (!COlpUtilMisc.IsVrcAbbFeatureToggledOn)
			{
				//
				// If the VRC feature toggle is off
				//
				m_btnVrcSettings.Enabled = false;
			}
		}
		#endregion//Constructors and Destructors

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container holds the tooltip, and it is disposed only on an explicit
			// dispose, not from the finalizer path.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		protected override void OnFormClosingCb(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The modeless upload settings dialog is closed before the base closing logic runs;
			// the IsDisposed check skips one the user already closed.
			if( (m_dlgUploadSettings != null) && (!m_dlgUploadSettings.IsDisposed) )
				m_dlgUploadSettings.Close();

			base.OnFormClosingCb (sender, e);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbbRapid.RobotSetup.CUiAbbRapidSetup));
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_btnControllerVersion = new System.Windows.Forms.Button();
            this.m_btnSimulationSettings = new System.Windows.Forms.Button();
            this.m_btnCreateUpdateSystemFrames = new System.Windows.Forms.Button();
            this.m_btnLoadMachineData = new System.Windows.Forms.Button();
            this.m_btnExplicitDataUpload = new System.Windows.Forms.Button();
            this.m_btnLoadLocalRobcadData = new System.Windows.Forms.Button();
            this.m_btnBaseDataDefinition = new System.Windows.Forms.Button();
            this.m_btnProcessDataDefinition = new System.Windows.Forms.Button();
            this.m_btnDownLocalDataDefinitions = new System.Windows.Forms.Button();
            this.m_btnDownloadSettings = new System.Windows.Forms.Button();
            this.m_btnProgramTemplateEdition = new System.Windows.Forms.Button();
            this.m_btnProgramTemplateSelection = new System.Windows.Forms.Button();
            this.m_ttInfo = new System.Windows.Forms.ToolTip(this.components);
            this.m_btnExtAxisMapSetup = new System.Windows.Forms.Button();
            this.m_btnCustomDataDefinition = new System.Windows.Forms.Button();
            this.m_btnUploadSettings = new System.Windows.Forms.Button();
            this.m_btnVrcSettings = new System.Windows.Forms.Button();
            this.m_btnLoadRobotBackup = new System.Windows.Forms.Button();
            this.m_btnImportLocalData = new System.Windows.Forms.Button();
            this.m_btnWeldCompensationSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.Name = "m_btnClose";
            // 
            // m_btnControllerVersion
            // 
            resources.ApplyResources(this.m_btnControllerVersion, "m_btnControllerVersion");
            this.m_btnControllerVersion.Name = "m_btnControllerVersion";
            this.m_ttInfo.SetToolTip(this.m_btnControllerVersion, resources.GetString("m_btnControllerVersion.ToolTip"));
            // 
            // m_btnSimulationSettings
            // 
            resources.ApplyResources(this.m_btnSimulationSettings, "m_btnSimulationSettings");
            this.m_btnSimulationSettings.Name = "m_btnSimulationSettings";
            this.m_ttInfo.SetToolTip(this.m_btnSimulationSettings, resources.GetString("m_btnSimulationSettings.ToolTip"));
            // 
            // m_btnCreateUpdateSystemFrames
            // 
            resources.ApplyResources(this.m_btnCreateUpdateSystemFrames, "m_btnCreateUpdateSystemFrames");
            this.m_btnCreateUpdateSystemFrames.Name = "m_btnCreateUpdateSystemFrames";
            // 
            // m_btnLoadMachineData
            // 
            resources.ApplyResources(this.m_btnLoadMachineData, "m_btnLoadMachineData");
            this.m_btnLoadMachineData.Name = "m_btnLoadMachineData";
            // 
            // m_btnExplicitDataUpload
            // 
            resources.ApplyResources(this.m_btnExplicitDataUpload, "m_btnExplicitDataUpload");
            this.m_btnExplicitDataUpload.Name = "m_btnExplicitDataUpload";
            // 
            // m_btnLoadLocalRobcadData
            // 
            resources.ApplyResources(this.m_btnLoadLocalRobcadData, "m_btnLoadLocalRobcadData");
            this.m_btnLoadLocalRobcadData.Name = "m_btnLoadLocalRobcadData";
            // 
            // m_btnBaseDataDefinition
            // 
            resources.ApplyResources(this.m_btnBaseDataDefinition, "m_btnBaseDataDefinition");
            this.m_btnBaseDataDefinition.Name = "m_btnBaseDataDefinition";
            this.m_ttInfo.SetToolTip(this.m_btnBaseDataDefinition, resources.GetString("m_btnBaseDataDefinition.ToolTip"));
            this.m_btnBaseDataDefinition.Click += new System.EventHandler(this.m_btnBaseDataDefinition_Click);
            // 
            // m_btnProcessDataDefinition
            // 
            resources.ApplyResources(this.m_btnProcessDataDefinition, "m_btnProcessDataDefinition");
            this.m_btnProcessDataDefinition.Name = "m_btnProcessDataDefinition";
            this.m_ttInfo.SetToolTip(this.m_btnProcessDataDefinition, resources.GetString("m_btnProcessDataDefinition.ToolTip"));
            this.m_btnProcessDataDefinition.Click += new System.EventHandler(this.m_btnProcessDataDefinition_Click);
            // 
            // m_btnDownLocalDataDefinitions
            // 
            resources.ApplyResources(this.m_btnDownLocalDataDefinitions, "m_btnDownLocalDataDefinitions");
            this.m_btnDownLocalDataDefinitions.Name = "m_btnDownLocalDataDefinitions";
            // 
            // m_btnDownloadSettings
            // 
            resources.ApplyResources(this.m_btnDownloadSettings, "m_btnDownloadSettings");
            this.m_btnDownloadSettings.Name = "m_btnDownloadSettings";
            this.m_ttInfo.SetToolTip(this.m_btnDownloadSettings, resources.GetString("m_btnDownloadSettings.ToolTip"));
            // 
            // m_btnProgramTemplateEdition
            // 
            resources.ApplyResources(this.m_btnProgramTemplateEdition, "m_btnProgramTemplateEdition");
            this.m_btnProgramTemplateEdition.Name = "m_btnProgramTemplateEdition";
            this.m_ttInfo.SetToolTip(this.m_btnProgramTemplateEdition, resources.GetString("m_btnProgramTemplateEdition.ToolTip"));
            // 
            // m_btnProgramTemplateSelection
            // 
            resources.ApplyResources(this.m_btnProgramTemplateSelection, "m_btnProgramTemplateSelection");
            this.m_btnProgramTemplateSelection.Name = "m_btnProgramTemplateSelection";
            this.m_ttInfo.SetToolTip(this.m_btnProgramTemplateSelection, resources.GetString("m_btnProgramTemplateSelection.ToolTip"));
            // 
            // m_ttInfo
            // 
            this.m_ttInfo.ShowAlways = true;
            // 
            // m_btnExtAxisMapSetup
            // 
            resources.ApplyResources(this.m_btnExtAxisMapSetup, "m_btnExtAxisMapSetup");
            this.m_btnExtAxisMapSetup.Name = "m_btnExtAxisMapSetup";
            this.m_ttInfo.SetToolTip(this.m_btnExtAxisMapSetup, resources.GetString("m_btnExtAxisMapSetup.ToolTip"));
            // 
            // m_btnCustomDataDefinition
            // 
            resources.ApplyResources(this.m_btnCustomDataDefinition, "m_btnCustomDataDefinition");
            this.m_btnCustomDataDefinition.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_btnCustomDataDefinition.Name = "m_btnCustomDataDefinition";
            this.m_ttInfo.SetToolTip(this.m_btnCustomDataDefinition, resources.GetString("m_btnCustomDataDefinition.ToolTip"));
            this.m_btnCustomDataDefinition.Click += new System.EventHandler(this.m_btnCustomDataDefinition_Click);
            // 
            // m_btnUploadSettings
            // 
            resources.ApplyResources(this.m_btnUploadSettings, "m_btnUploadSettings");
            this.m_btnUploadSettings.Name = "m_btnUploadSettings";
            this.m_ttInfo.SetToolTip(this.m_btnUploadSettings, resources.GetString("m_btnUploadSettings.ToolTip"));
            // 
            // m_btnVrcSettings
            // 
            resources.ApplyResources(this.m_btnVrcSettings, "m_btnVrcSettings");
            this.m_btnVrcSettings.Name = "m_btnVrcSettings";
            this.m_ttInfo.SetToolTip(this.m_btnVrcSettings, resources.GetString("m_btnVrcSettings.ToolTip"));
            // 
            // m_btnLoadRobotBackup
            // 
            resources.ApplyResources(this.m_btnLoadRobotBackup, "m_btnLoadRobotBackup");
            this.m_btnLoadRobotBackup.Name = "m_btnLoadRobotBackup";
            this.m_btnLoadRobotBackup.Click += new System.EventHandler(this.OnLoadRobotBackupClickCb);
            // 
            // m_btnImportLocalData
            // 
            resources.ApplyResources(this.m_btnImportLocalData, "m_btnImportLocalData");
            this.m_btnImportLocalData.Name = "m_btnImportLocalData";
            // 
            // m_btnWeldCompensationSettings
            // 
            resources.ApplyResources(this.m_btnWeldCompensationSettings, "m_btnWeldCompensationSettings");
            this.m_btnWeldCompensationSettings.Name = "m_btnWeldCompensationSettings";
            // 
            // CUiAbbRapidSetup
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_btnVrcSettings);
            this.Controls.Add(this.m_btnWeldCompensationSettings);
            this.Controls.Add(this.m_btnImportLocalData);
            this.Controls.Add(this.m_btnLoadRobotBackup);
            this.Controls.Add(this.m_btnUploadSettings);
            this.Controls.Add(this.m_btnCustomDataDefinition);
            this.Controls.Add(this.m_btnExtAxisMapSetup);
            this.Controls.Add(this.m_btnControllerVersion);
            this.Controls.Add(this.m_btnProgramTemplateSelection);
            this.Controls.Add(this.m_btnProgramTemplateEdition);
            this.Controls.Add(this.m_btnDownloadSettings);
            this.Controls.Add(this.m_btnDownLocalDataDefinitions);
            this.Controls.Add(this.m_btnProcessDataDefinition);
            this.Controls.Add(this.m_btnBaseDataDefinition);
            this.Controls.Add(this.m_btnLoadLocalRobcadData);
            this.Controls.Add(this.m_btnExplicitDataUpload);
            this.Controls.Add(this.m_btnSimulationSettings);
            this.Controls.Add(this.m_btnCreateUpdateSystemFrames);
            this.Controls.Add(this.m_btnLoadMachineData);
            this.Controls.Add(this.m_btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CUiAbbRapidSetup";
            this.SemiModal = false;
            this.ResumeLayout(false);

        }
		#endregion

		#endregion // Methods

		#region Properties

		/// <summary>
		/// Exposes the custom data button through an override, so inherited code can reach a
		/// control created here.
		/// </summary>
		public override System.Windows.Forms.Button BtnCustomDataDefinition
		{
			get
			{
				return m_btnCustomDataDefinition;
			}
		}
		#endregion // Properties

		#region Event handlers

		private void UploadSettingsClickCb(Object sender, EventArgs e)
		{
			// A new dialog is built when none exists yet or the previous one was disposed by
			// closing; otherwise the open instance is shown again, so this handler keeps at most
			// one alive.
			if( ( m_dlgUploadSettings == null ) || ( m_dlgUploadSettings.IsDisposed ) )
			{
				m_dlgUploadSettings = new CUiAbbRapidUploadSettings(App);
			}
			// Show with this form as owner keeps the dialog modeless while this form stays usable.
			m_dlgUploadSettings.Show(this);
		}

		private void m_btnBaseDataDefinition_Click(object sender, EventArgs e)
		{
			// A new menu is built on each click, replacing the previous one in the field; each of
			// the six items routes to its own handler.
			m_cmnPopUpBaseData = new ContextMenu();
			m_cmnPopUpBaseData.MenuItems.Clear();
			m_cmnPopUpBaseData.MenuItems.Add("Speed data",new EventHandler(OnSpeedDataClickCb));
			m_cmnPopUpBaseData.MenuItems.Add("Load data",new EventHandler(OnLoadDataClickCb));
			m_cmnPopUpBaseData.MenuItems.Add("Tool data", new EventHandler(OnToolDataClickCb));
			m_cmnPopUpBaseData.MenuItems.Add("Zone data", new EventHandler(OnZoneDataClickCb));
            m_cmnPopUpBaseData.MenuItems.Add("Wobj data", new EventHandler(OnWobjDataClickCb));
			m_cmnPopUpBaseData.MenuItems.Add("Rename", new EventHandler(OnRenameClickCb));
			// Point (0,0) places the menu at the button's top-left corner.
			m_cmnPopUpBaseData.Show(m_btnBaseDataDefinition,new System.Drawing.Point(0,0));
		}
		private void m_btnProcessDataDefinition_Click(object sender, EventArgs e)
		{
			// Built fresh on each click: four direct entries, then an Arc Data submenu.
			m_cmnPopUpProcessData = new ContextMenu();
			m_cmnPopUpProcessData.MenuItems.Clear();
			m_cmnPopUpProcessData.MenuItems.Add("Spot data",new EventHandler(OnSpotDataClickCb));
			m_cmnPopUpProcessData.MenuItems.Add("Gun data",new EventHandler(OnGunDataClickCb));
			m_cmnPopUpProcessData.MenuItems.Add("Bead data",new EventHandler(OnBeadDataClickCb));
			m_cmnPopUpProcessData.MenuItems.Add("Trigg data",new EventHandler(OnTriggDataClickCb));

			//
			// Arc Data sub menu
			//
			MenuItem arcDataSubMenu;
			// The submenu item has no handler of its own; its four children carry the click
			// handlers.
			arcDataSubMenu = new MenuItem();
			arcDataSubMenu.Text = "Arc Data";

			var arcDataStructureMenuItem = new MenuItem("Arc data structure", new EventHandler(OnArcDataStructureClickCb));
			var seamDataMenuItem = new MenuItem("Seam data", new EventHandler(OnSeamDataClickCb));
			var weldDataMenuItem = new MenuItem("Weld data", new EventHandler(OnWeldDataClickCb));
			var weaveDataMenuItem = new MenuItem("Weave data", new EventHandler(OnWeaveDataClickCb));

			arcDataSubMenu.MenuItems.Add(arcDataStructureMenuItem);
			arcDataSubMenu.MenuItems.Add(seamDataMenuItem);
			arcDataSubMenu.MenuItems.Add(weldDataMenuItem);
			arcDataSubMenu.MenuItems.Add(weaveDataMenuItem);

			m_cmnPopUpProcessData.MenuItems.Add(arcDataSubMenu);

			m_cmnPopUpProcessData.Show(m_btnProcessDataDefinition, new Point(0, 0));
		}

		private void m_btnCustomDataDefinition_Click(object sender, EventArgs e)
		{
			m_cmnPopUpCustomData = new ContextMenu();
			m_cmnPopUpCustomData.MenuItems.Clear();
			// Entries come from the robot's supported custom data types for adding from local
			// data, and every entry is wired to the same handler; an empty list shows a menu with
			// no items.
			foreach (string customDataType in (m_app.RobotSystem as TxEuAbbRapidLib.Common.CApAbbRapidLibRobot).GetSupportedCustomDataTypes(TxEuAbbRapidLib.Common.EnumAbbRapidLibCustomDataType.EnumAddFromLocalData))
			{
				m_cmnPopUpCustomData.MenuItems.Add(customDataType,new EventHandler(OnCustomDataDefinitionClickCb));
			}
			m_cmnPopUpCustomData.Show(m_btnCustomDataDefinition,new Point(0,0));
		}

		#endregion // Event Handlers

		#region Events

		/// <summary>
		/// Wired to the backup button inside InitializeComponent rather than in the constructor; it
		/// only forwards to the base implementation.
		/// </summary>
		private void OnLoadRobotBackupClickCb(object sender, EventArgs e)
		{
			base.LoadRobotBackupClick(sender, e);
		}
		#endregion // Events

		#region Private properties

		private CApAbbRapidRobotSetup App
		{
			get
			{
				// Null when the base application object is not a CApAbbRapidRobotSetup; the
				// constructor and the upload dialog creation both read it.
				return m_app as CApAbbRapidRobotSetup;
			}
		}

		#endregion //Private properties

	}
}
