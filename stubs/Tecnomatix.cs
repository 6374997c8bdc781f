// Stand-in for the host program's libraries (namespaces Tecnomatix.Engineering and
// Tecnomatix.Engineering.Ui): only the members the plug-in and the host stand-in call.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tecnomatix.Engineering
{
    /// <summary>The operations handed to a teach pendant.</summary>
    public class TxObjectList : List<object> { }

    /// <summary>Registers a teach pendant class for the controller it names.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TxTeachPendantAttribute : Attribute
    {
        public TxTeachPendantAttribute(string controllerName) { ControllerName = controllerName; }
        public string ControllerName { get; }
    }

    /// <summary>The host's robot object; every wrapper made from it reads and writes this data.</summary>
    public class TxRobot
    {
        public string Name, Controller;
        public int ControllerVersion;                     // 5.15 is held as 515
        public int MechanicalUnits;
        public List<string> CustomDataTypes = new List<string>();
        public Dictionary<string, string> Settings = new Dictionary<string, string>();
        public string Location;                           // the location the robot was last moved to
    }

    /// <summary>The host's output window: the stand-in actions report here.</summary>
    public static class TxHostLog
    {
        public static readonly List<string> Lines = new List<string>();
        public static void Write(string line) { Lines.Add(line); Console.WriteLine(line); }
    }
}

namespace Tecnomatix.Engineering.Ui
{
    /// <summary>The host's form base.</summary>
    public class TxForm : Form
    {
        public bool SemiModal { get; set; }
    }
}
