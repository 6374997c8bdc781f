// Stand-in for the host's OLP utility library (namespace TxEuOlpUtil): only the members the plug-in
// and the host stand-in call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Tecnomatix.Engineering;
using Tecnomatix.Engineering.Ui;
using TxEuOlpUtil.Common;
using TxEuUtil;

namespace TxEuOlpUtil
{
    public enum EnumOlpUtilBool { OLP_FALSE, OLP_TRUE, OLP_UNDEFINED }

    /// <summary>Host settings; the host stand-in sets them from the cell file.</summary>
    public static class COlpUtilConst
    {
        public static int TuneVersion;
    }

    public static class COlpUtilMisc
    {
        public static bool IsVrcAbbFeatureToggledOn = true;
    }

    public class COlpUtilRoboticCommand
    {
        public COlpUtilRoboticCommand(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class COlpUtilRobotSystem
    {
        public COlpUtilRobotSystem(TxRobot robot) { TxRobot = robot; }
        public TxRobot TxRobot { get; }

        public void ShowControllerOnlineHelp() { TxHostLog.Write("Online help: " + TxRobot.Controller); }
    }

    public class COlpUtilRobot : COlpUtilRobotSystem
    {
        public COlpUtilRobot(TxRobot robot) : base(robot) { }
    }

    /// <summary>A location; a copy made by a wrapper shares its parameters and commands.</summary>
    public class COlpUtilLocation
    {
        public COlpUtilLocation() { }
        protected COlpUtilLocation(COlpUtilLocation loc)
        {
            Name = loc.Name; IsSeam = loc.IsSeam; Process = loc.Process; Parameters = loc.Parameters; Commands = loc.Commands;
        }

        public string Name { get; set; }
        public bool IsSeam { get; set; }
        public bool IsVia { get { return !IsSeam; } }
        public EnumOlpUtilProcess Process { get; set; }
        public Dictionary<string, string> Parameters { get; private set; } = new Dictionary<string, string>();
        public List<COlpUtilRoboticCommand> Commands { get; private set; } = new List<COlpUtilRoboticCommand>();
    }

    public class COlpUtilLocationList : List<COlpUtilLocation>
    {
        public COlpUtilLocationList(IEnumerable<COlpUtilLocation> locations) : base(locations) { }
    }

    /// <summary>An operation (path) of a robot; a copy made by a wrapper shares its data.</summary>
    public class COlpUtilRoboticOperation
    {
        public COlpUtilRoboticOperation() { }
        protected COlpUtilRoboticOperation(COlpUtilRoboticOperation op)
        {
            Name = op.Name; Robot = op.Robot; Locations = op.Locations; Commands = op.Commands;
        }

        public string Name { get; set; }
        public COlpUtilRobot Robot { get; set; }
        public List<COlpUtilLocation> Locations { get; private set; } = new List<COlpUtilLocation>();
        public List<COlpUtilRoboticCommand> Commands { get; private set; } = new List<COlpUtilRoboticCommand>();
    }

    public class COlpUtilApplicationLayer
    {
        protected COlpUtilRobotSystem m_robotSystem;
        protected Form m_mainForm;

        public COlpUtilRobotSystem RobotSystem { get { return m_robotSystem; } }

        /// <summary>Binds the application to a robot; no robot is rejected.</summary>
        public virtual bool Init(COlpUtilRobotSystem robot)
        {
            if (robot == null) return false;
            WrapRobotSystem(ref robot);
            m_robotSystem = robot;
            return true;
        }

        protected virtual void WrapRobotSystem(ref COlpUtilRobotSystem robotSystem) { }
    }

    /// <summary>Moves the robot to a location.</summary>
    public class COlpUtilJumpToLocEngine
    {
        private readonly COlpUtilApplicationLayer m_app;
        public COlpUtilJumpToLocEngine(COlpUtilApplicationLayer app) { m_app = app; }

        public void Jump(COlpUtilLocation loc)
        {
            m_app.RobotSystem.TxRobot.Location = loc.Name;
            TxHostLog.Write("Robot moved to " + loc.Name);
        }
    }

    /// <summary>Application side of a teach pendant form (m_mainForm).</summary>
    public class COlpUtilOperationEditor : COlpUtilApplicationLayer
    {
        protected COlpUtilRoboticOperation m_path;
        protected COlpUtilJumpToLocEngine m_jumpToLocEngine;

        public COlpUtilOperationEditor() { m_jumpToLocEngine = new COlpUtilJumpToLocEngine(this); }

        public virtual bool JumpToLocChecked { get { return false; } }

        /// <summary>Loads the first operation; its robot becomes the robot system.</summary>
        public virtual bool LoadOperations(TxObjectList operations)
        {
            m_path = operations.OfType<COlpUtilRoboticOperation>().FirstOrDefault();
            return m_path != null && Init(m_path.Robot);
        }

        public void SetBusyCursor() { MainForm.SetBusyCursor(); }
        public Cursor RestoreCursor() { return MainForm.RestoreCursor(); }
        public void SetTeachPendantTitle(string title) { m_mainForm.Text = title; }

        public virtual void StoreApplicationSettings(CUiOlpUtilTxForm ui) { }
        public virtual void RestoreApplicationSettings(CUiOlpUtilTxForm ui) { }

        protected void StoreApplicationSettings(CUiOlpUtilTxForm ui, CCtrlOlpUtilOperationBrowser browser)
        {
            CEuUtilSettings.Set(JumpToLocKey(ui), browser.JumpToLocChecked.ToString());
        }

        protected void RestoreApplicationSettings(CUiOlpUtilTxForm ui, CCtrlOlpUtilOperationBrowser browser)
        {
            browser.JumpToLocChecked = CEuUtilSettings.Get(JumpToLocKey(ui)) == bool.TrueString;
        }

        private static string JumpToLocKey(CUiOlpUtilTxForm ui) { return ui.Name + ".JumpToLoc"; }

        private CUiOlpUtilTeachPendant MainForm { get { return (CUiOlpUtilTeachPendant)m_mainForm; } }
    }

    /// <summary>Form base that stores its settings when it closes.</summary>
    public class CUiOlpUtilTxForm : TxForm
    {
        public CUiOlpUtilTxForm() { FormClosing += OnFormClosingCb; }

        protected virtual void OnFormClosingCb(object sender, CancelEventArgs e) { }
    }

    public class CUiOlpUtilTeachPendant : CUiOlpUtilTxForm
    {
        public const string C_TITLE_MOTION_PARAMETERS = "Motion Parameters";
        public const string C_TITLE_PROCESS_PARAMETERS = "Process Parameters";

        protected COlpUtilOperationEditor m_app;
        private readonly Stack<Cursor> m_cursors = new Stack<Cursor>();

        /// <summary>Busy cursors nest: each restore hands back the cursor of its own set call.</summary>
        public virtual void SetBusyCursor()
        {
            m_cursors.Push(Cursor);
            Cursor = Cursors.WaitCursor;
        }

        public virtual Cursor RestoreCursor()
        {
            if (m_cursors.Count == 0) return null;
            return Cursor = m_cursors.Pop();
        }

        public virtual bool LoadOperations(TxObjectList operations) { return m_app.LoadOperations(operations); }

        protected override void OnFormClosingCb(object sender, CancelEventArgs e) { m_app.StoreApplicationSettings(this); }
    }

    public abstract class CCoOlpUtilTeachPendant
    {
        protected Form m_dlg;
        public abstract Form OpenTeachPendantForm();
    }

    /// <summary>Lists the operations and their locations; several may be selected.</summary>
    public class CCtrlOlpUtilOperationBrowser : UserControl
    {
        public delegate bool OlpUtilOperationBrowserActiveLocChangedDelegate(COlpUtilLocation loc);
        public delegate bool OlpUtilOperationBrowserJumpCheckChangedDelegate(bool isChecked);

        private readonly ListBox m_list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, SelectionMode = SelectionMode.MultiExtended, DisplayMember = "Name" };
        private readonly CheckBox m_chkJump = new CheckBox { Dock = DockStyle.Bottom, Text = "Jump to location" };
        private OlpUtilOperationBrowserActiveLocChangedDelegate m_onActiveLocChanged;
        private OlpUtilOperationBrowserJumpCheckChangedDelegate m_onJumpCheckChanged;

        public CCtrlOlpUtilOperationBrowser()
        {
            Controls.Add(m_list);
            Controls.Add(m_chkJump);
            m_list.SelectedIndexChanged += (s, e) => m_onActiveLocChanged?.Invoke(CurrLoc);
            m_chkJump.CheckedChanged += (s, e) => m_onJumpCheckChanged?.Invoke(m_chkJump.Checked);
        }

        /// <summary>The stand-in needs nothing from the application.</summary>
        public void InitApp(COlpUtilOperationEditor app) { }

        /// <summary>Lists each operation followed by its locations and selects the first location, without calling back.</summary>
        public void InitOperations(TxObjectList operations, OlpUtilOperationBrowserActiveLocChangedDelegate onActiveLocChanged,
                                   OlpUtilOperationBrowserJumpCheckChangedDelegate onJumpCheckChanged)
        {
            m_onActiveLocChanged = null;
            m_list.Items.Clear();
            foreach (COlpUtilRoboticOperation op in operations.OfType<COlpUtilRoboticOperation>())
            {
                m_list.Items.Add(op);
                m_list.Items.AddRange(op.Locations.ToArray());
            }
            if (m_list.Items.Count > 1) m_list.SelectedIndex = 1;
            m_onActiveLocChanged = onActiveLocChanged;
            m_onJumpCheckChanged = onJumpCheckChanged;
        }

        private object Single { get { return m_list.SelectedItems.Count == 1 ? m_list.SelectedItem : null; } }

        public COlpUtilLocation CurrLoc { get { return Single as COlpUtilLocation; } }
        public COlpUtilRoboticOperation CurrPath { get { return Single as COlpUtilRoboticOperation; } }
        public COlpUtilLocationList CurrLocList { get { return new COlpUtilLocationList(m_list.SelectedItems.OfType<COlpUtilLocation>()); } }
        public bool JumpToLocChecked { get { return m_chkJump.Checked; } set { m_chkJump.Checked = value; } }
    }

    /// <summary>A parameters editor working on the motion object it is handed.</summary>
    public class COlpUtilParametersEditor
    {
        protected internal COlpUtilOperationEditor m_app;
        protected internal object m_motionObj;

        public COlpUtilParametersEditor(COlpUtilOperationEditor app) { m_app = app; }
    }

    public class COlpUtilRoboticParametersEditor
    {
        protected COlpUtilOperationEditor m_app;
        protected COlpUtilParametersEditor m_processParametersEditor;
        protected COlpUtilParametersEditor m_motionParametersEditor;

        public COlpUtilRoboticParametersEditor(COlpUtilOperationEditor app) { m_app = app; }

        /// <summary>The edited location, location list or operation, handed to both sub-editors.</summary>
        public object MotionObject
        {
            get { return m_motionParametersEditor.m_motionObj; }
            set { m_motionParametersEditor.m_motionObj = m_processParametersEditor.m_motionObj = value; }
        }
    }
}
