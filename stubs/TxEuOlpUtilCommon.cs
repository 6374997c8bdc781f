// Stand-in for the host's OLP utility library (namespace TxEuOlpUtil.Common): the process kinds and
// the editor views of the teach pendant.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TxEuOlpUtil.Common
{
    /// <summary>
    /// Lists the process kinds and builds the editor views as name-value rows under a title.
    /// DisplayParameters records the edited object, then shows either operation rows or location
    /// rows. Each string parameter shows the value that every edited location shares, or empty when
    /// they differ.
    /// </summary>
    public enum EnumOlpUtilProcess { None, Spot, ArcAir, Air, Wait, GluePrint, VisionSensorMove, VisionSensorTrack, WamBrush, UserDefined }

    /// <summary>A titled list of rows, each a name and a value.</summary>
    public class CCtrlOlpUtilRowsEditor : UserControl
    {
        private readonly Label m_lblTitle = new Label { Dock = DockStyle.Top, Height = 18 };
        protected readonly ListView m_rows = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };

        public CCtrlOlpUtilRowsEditor()
        {
            m_rows.Columns.Add("Name", 140);
            m_rows.Columns.Add("Value", 300);
            Controls.Add(m_rows);
            Controls.Add(m_lblTitle);
        }

        public string Title { get { return m_lblTitle.Text; } set { m_lblTitle.Text = value; } }

        public void Clear() { m_rows.Items.Clear(); }

        protected void AddRow(string name, string value) { m_rows.Items.Add(new ListViewItem(new[] { name, value ?? "" })); }
    }

    /// <summary>Shows the parameters of a location, a location list or an operation.</summary>
    public class CCtrlOlpUtilParametersEditor : CCtrlOlpUtilRowsEditor
    {
        protected COlpUtilOperationEditor m_app;
        protected COlpUtilRoboticParametersEditor m_roboticParametersEditor;

        protected COlpUtilRoboticParametersEditor CurrEditedData { get { return m_roboticParametersEditor; } }
        protected COlpUtilLocation CurrEditedObjectAsSingleLoc { get { return CurrEditedData.MotionObject as COlpUtilLocation; } }

        public void DisplayParameters(COlpUtilOperationEditor app, object obj)
        {
            m_app = app;
            m_roboticParametersEditor.MotionObject = obj;
            if (obj is COlpUtilRoboticOperation) DisplayOperationParameters(); else DisplayParameters();
        }

        protected virtual void DisplayParameters() { }
        protected virtual void DisplayOperationParameters() { Clear(); }

        protected void DisplayStringParam(string name) { AddRow(name, Shared(loc => loc.Parameters.TryGetValue(name, out string v) ? v : "")); }
        protected void DisplayRobotConfig() { DisplayStringParam("Robot Configuration"); }

        /// <summary>The value that all edited locations share; empty when they differ.</summary>
        protected string Shared(Func<COlpUtilLocation, string> valueOf)
        {
            object obj = CurrEditedData.MotionObject;
            IEnumerable<COlpUtilLocation> locs = obj as COlpUtilLocationList ?? Enumerable.Repeat(obj as COlpUtilLocation, obj is COlpUtilLocation ? 1 : 0);
            List<string> values = locs.Select(valueOf).Distinct().ToList();
            return values.Count == 1 ? values[0] : "";
        }
    }
}
