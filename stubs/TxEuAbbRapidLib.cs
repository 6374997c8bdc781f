// Stand-in for the host's Abb-Rapid library (namespaces TxEuAbbRapidLib.*): the bases the plug-in
// derives from, with only the members it calls. The setup's library actions only report which
// action was asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Tecnomatix.Engineering;
using TxEuAbbRapidLib.Common;
using TxEuAbbRapidLib.RobotSetup;
using TxEuAbbRapidLib.TeachPendant;
using TxEuOlpUtil;
using TxEuOlpUtil.Common;

namespace TxEuAbbRapidLib
{
    public class CApAbbRapidLibTeachPendant : COlpUtilOperationEditor
    {
        protected CApAbbRapidLibRobotSetup m_robotSetup;

        public CApAbbRapidLibTeachPendant(CUiAbbRapidLibTeachPendant ui) { m_mainForm = ui; }
    }
}

namespace TxEuAbbRapidLib.Common
{
    public class CAbbRapidLibConst { }

    public enum EnumAbbRapidLibCustomDataType { EnumAddFromLocalData }

    public class CApAbbRapidLibCellConfigHandler
    {
        public CApAbbRapidLibCellConfigHandler(COlpUtilApplicationLayer app) { }
    }

    public class CApAbbRapidLibMechanicalUnitHandler
    {
        public int MechanicalUnitsCount;
    }

    /// <summary>The library robot; its settings are kept on the host robot.</summary>
    public class CApAbbRapidLibRobot : COlpUtilRobot
    {
        public CApAbbRapidLibRobot(COlpUtilRobot robot) : base(robot.TxRobot) { }

        public int ControllerVersion { get { return TxRobot.ControllerVersion; } }
        public CApAbbRapidLibMechanicalUnitHandler MechanicalUnitHandler { get { return new CApAbbRapidLibMechanicalUnitHandler { MechanicalUnitsCount = TxRobot.MechanicalUnits }; } }

        public IEnumerable<string> GetSupportedCustomDataTypes(EnumAbbRapidLibCustomDataType kind) { return TxRobot.CustomDataTypes; }

        public bool UpdateLocalToolData { get { return Flag(); } set { SetFlag(value); } }
        public bool UpdateLocalLoadData { get { return Flag(); } set { SetFlag(value); } }
        public bool UpdateLocalWobjData { get { return Flag(); } set { SetFlag(value); } }
        public bool UpdateLocalMotionData { get { return Flag(); } set { SetFlag(value); } }
        public bool UpdateLocalProcessData { get { return Flag(); } set { SetFlag(value); } }
        public bool UpOptionSelectiveUpload { get { return Flag(); } set { SetFlag(value); } }

        public EnumOlpUtilBool UseCommentAsLocationName
        {
            get { return TxRobot.Settings.TryGetValue(nameof(UseCommentAsLocationName), out string v) ? (EnumOlpUtilBool)Enum.Parse(typeof(EnumOlpUtilBool), v) : EnumOlpUtilBool.OLP_UNDEFINED; }
            set { TxRobot.Settings[nameof(UseCommentAsLocationName)] = value.ToString(); }
        }

        private bool Flag([CallerMemberName] string name = null) { return TxRobot.Settings.TryGetValue(name, out string v) && bool.Parse(v); }
        private void SetFlag(bool value, [CallerMemberName] string name = null) { TxRobot.Settings[name] = value.ToString(); }
    }
}

namespace TxEuAbbRapidLib.OlpEditor
{
    public class CApAbbRapidLibMotionParametersEditor : COlpUtilParametersEditor
    {
        public CApAbbRapidLibMotionParametersEditor(COlpUtilOperationEditor app) : base(app) { }
    }

    public class CApAbbRapidLibProcessParametersEditor : COlpUtilParametersEditor
    {
        public CApAbbRapidLibProcessParametersEditor(COlpUtilOperationEditor app) : base(app) { }
    }
}

namespace TxEuAbbRapidLib.TeachPendant
{
    public class CUiAbbRapidLibTeachPendant : CUiOlpUtilTeachPendant
    {
        protected Form m_dlgSetup;
    }

    public class CCtrlAbbRapidLibMotionParametersEditor : CCtrlOlpUtilParametersEditor { }

    public class CCtrlAbbRapidLibProcessParametersEditor : CCtrlOlpUtilParametersEditor
    {
        protected override void DisplayParameters()
        {
            Clear();
            AddRow("Process", Shared(loc => loc.Process.ToString()));
        }
    }

    public class CCtrlAbbRapidLibMotionPropertiesEditor : CCtrlOlpUtilRowsEditor
    {
        protected COlpUtilLocation m_loc;
        protected COlpUtilLocationList m_locList;

        public CCtrlAbbRapidLibMotionPropertiesEditor() { Title = "Motion Properties"; }

        /// <summary>Shows the name of the location, the operation or the listed locations.</summary>
        public void DisplayProperties(COlpUtilOperationEditor app, object obj)
        {
            m_loc = obj as COlpUtilLocation;
            m_locList = obj as COlpUtilLocationList;
            Clear();
            AddRow("Name", m_loc?.Name ?? (obj as COlpUtilRoboticOperation)?.Name ?? string.Join(", ", m_locList.Select(l => l.Name)));
        }
    }

    /// <summary>Lists commands; a double-clicked one is edited in the box below, Enter stores it.</summary>
    public class CCtrlAbbRapidLibCommandsEditor : CCtrlOlpUtilRowsEditor
    {
        private readonly TextBox m_txtEdit = new TextBox { Dock = DockStyle.Bottom };
        private List<COlpUtilRoboticCommand> m_commands = new List<COlpUtilRoboticCommand>();
        private COlpUtilRoboticCommand m_editedCommand;

        public CCtrlAbbRapidLibCommandsEditor()
        {
            Title = "Commands";
            Controls.Add(m_txtEdit);
            m_rows.DoubleClick += (s, e) => EditCommand(m_commands[m_rows.SelectedIndices[0]], m_rows.SelectedIndices[0]);
            m_txtEdit.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter || m_editedCommand == null) return;
                m_editedCommand.Text = m_txtEdit.Text;
                DisplayCommands(m_commands);
            };
        }

        public void Init(COlpUtilOperationEditor app) { }

        public void DisplayCommands(COlpUtilLocation loc) { DisplayCommands(loc.Commands); }
        public void DisplayCommands(COlpUtilRoboticOperation op) { DisplayCommands(op.Commands); }
        public void DisplayCommands(COlpUtilLocationList locList) { DisplayCommands(locList.SelectMany(l => l.Commands).ToList()); }

        private void DisplayCommands(List<COlpUtilRoboticCommand> commands)
        {
            m_commands = commands;
            Clear();
            for (int i = 0; i < commands.Count; i++) AddRow((i + 1).ToString(), commands[i].Text);
        }

        protected virtual void EditCommand(COlpUtilRoboticCommand command, int idx)
        {
            m_editedCommand = command;
            m_txtEdit.Text = command.Text;
        }
    }
}

namespace TxEuAbbRapidLib.RobotSetup
{
    public class CApAbbRapidLibRobotSetup : COlpUtilApplicationLayer
    {
        protected CApAbbRapidLibCellConfigHandler m_cellConfigHandler;

        public CApAbbRapidLibRobotSetup(bool bInvokedFromTeachPendant) { }

        public CApAbbRapidLibRobot Robot { get { return m_robotSystem as CApAbbRapidLibRobot; } }

        public void ReportAction(string action) { TxHostLog.Write("Robot setup: " + action); }
    }

    public class CUiAbbRapidLibUploadSettings : CUiOlpUtilTxForm
    {
        protected CApAbbRapidLibRobotSetup m_app;

        public CUiAbbRapidLibUploadSettings(CApAbbRapidLibRobotSetup app) { }

        protected void CloseClickCb(object sender, EventArgs e) { Close(); }
    }

    /// <summary>The setup dialog base: each handler reaches its library action.</summary>
    public abstract class CUiAbbRapidLibSetup : CUiOlpUtilTxForm
    {
        protected CApAbbRapidLibRobotSetup m_app;

        protected CUiAbbRapidLibSetup(CApAbbRapidLibRobotSetup app) { m_app = app; }

        public abstract Button BtnCustomDataDefinition { get; }

        protected void CloseClickCb(object sender, EventArgs e) { Close(); }
        protected void SimulationSettingsClickCb(object sender, EventArgs e) { m_app.ReportAction("Simulation settings"); }
        protected void DownloadSettingsClickCb(object sender, EventArgs e) { m_app.ReportAction("Download settings"); }
        protected void LoadMachineDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Load machine data"); }
        protected void CreateUpdateSystemFramesClickCb(object sender, EventArgs e) { m_app.ReportAction("Create/update system frames"); }
        protected void ExplicitDataUploadClickCb(object sender, EventArgs e) { m_app.ReportAction("Explicit data upload"); }
        protected void LoadLocalRobcadDataDefinitionsClickCb(object sender, EventArgs e) { m_app.ReportAction("Load local data definitions"); }
        protected void DownLocalDataDefinitionsClickCb(object sender, EventArgs e) { m_app.ReportAction("Download local data definitions"); }
        protected void ProgramTemplatesEditionClickCb(object sender, EventArgs e) { m_app.ReportAction("Program template edition"); }
        protected void ProgramTemplateSelectionClickCb(object sender, EventArgs e) { m_app.ReportAction("Program template selection"); }
        protected void ControllerVersionClickCb(object sender, EventArgs e) { m_app.ReportAction("Controller version"); }
        protected void ExtAxisMappingSetupCb(object sender, EventArgs e) { m_app.ReportAction("External axis mapping"); }
        protected void ImportAdditionalLocalDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Import additional local data"); }
        protected void WeldCompensationSettingsCb(object sender, EventArgs e) { m_app.ReportAction("Weld compensation settings"); }
        protected void LoadRobotBackupClick(object sender, EventArgs e) { m_app.ReportAction("Load robot backup"); }
        protected void OnVrcSettingsClick(object sender, EventArgs e) { m_app.ReportAction("VRC settings"); }
        protected void OnVrcConnectionClick(object sender, EventArgs e) { m_app.ReportAction("VRC connection"); }
        protected void OnSpeedDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Speed data"); }
        protected void OnLoadDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Load data"); }
        protected void OnToolDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Tool data"); }
        protected void OnZoneDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Zone data"); }
        protected void OnWobjDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Wobj data"); }
        protected void OnRenameClickCb(object sender, EventArgs e) { m_app.ReportAction("Rename"); }
        protected void OnSpotDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Spot data"); }
        protected void OnGunDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Gun data"); }
        protected void OnBeadDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Bead data"); }
        protected void OnTriggDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Trigg data"); }
        protected void OnArcDataStructureClickCb(object sender, EventArgs e) { m_app.ReportAction("Arc data structure"); }
        protected void OnSeamDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Seam data"); }
        protected void OnWeldDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Weld data"); }
        protected void OnWeaveDataClickCb(object sender, EventArgs e) { m_app.ReportAction("Weave data"); }
        protected void OnCustomDataDefinitionClickCb(object sender, EventArgs e) { m_app.ReportAction("Custom data " + ((MenuItem)sender).Text); }
    }
}
