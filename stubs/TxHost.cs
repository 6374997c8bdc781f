// Stand-in for the robot simulation host program: reads a cell file, finds the teach pendant
// registered (TxTeachPendant attribute) for the robot's controller, opens it and loads the operation.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tecnomatix.Engineering;
using TxEuOlpUtil;
using TxEuOlpUtil.Common;

namespace TxHost
{
    public static class CTxHost
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(Open(args[0]));
        }

        public static Form Open(string cellFile)
        {
            TxObjectList operations = LoadCell(cellFile);
            Form form = FindTeachPendant(((COlpUtilRoboticOperation)operations[0]).Robot.TxRobot.Controller).OpenTeachPendantForm();
            ((CUiOlpUtilTeachPendant)form).LoadOperations(operations);
            return form;
        }

        /// <summary>Creates the teach pendant class found beside the host for the named controller.</summary>
        public static CCoOlpUtilTeachPendant FindTeachPendant(string controller)
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type[] types;
                try { types = Assembly.LoadFrom(file).GetTypes(); }
                catch (Exception) { continue; }
                Type type = types.FirstOrDefault(t => t.GetCustomAttributes<TxTeachPendantAttribute>().Any(a => a.ControllerName == controller));
                if (type != null) return (CCoOlpUtilTeachPendant)Activator.CreateInstance(type);
            }
            throw new InvalidOperationException("No teach pendant for controller " + controller);
        }

        /// <summary>Reads a cell: "key=value" lines, host settings first, then the sections
        /// [robot], [operation] and one [location] per location (see README).</summary>
        public static TxObjectList LoadCell(string cellFile)
        {
            TxRobot robot = new TxRobot();
            COlpUtilRoboticOperation op = new COlpUtilRoboticOperation { Robot = new COlpUtilRobot(robot) };
            COlpUtilLocation loc = null;
            string section = "";
            foreach (string line in File.ReadAllLines(cellFile).Select(l => l.Trim()).Where(l => l.Length > 0 && l[0] != '#'))
            {
                if (line[0] == '[')
                {
                    section = line.Trim('[', ']');
                    if (section == "location") op.Locations.Add(loc = new COlpUtilLocation());
                    continue;
                }
                string[] entry = line.Split(new[] { '=' }, 2);
                string key = entry[0].Trim(), value = entry[1].Trim();
                switch (section + "." + key)
                {
                    case ".TuneVersion": COlpUtilConst.TuneVersion = int.Parse(value); break;
                    case ".VrcFeature": COlpUtilMisc.IsVrcAbbFeatureToggledOn = bool.Parse(value); break;
                    case "robot.Name": robot.Name = value; break;
                    case "robot.Controller": robot.Controller = value; break;
                    case "robot.ControllerVersion":
                        string[] version = value.Split('.');
                        robot.ControllerVersion = int.Parse(version[0]) * 100 + int.Parse(version[1]);
                        break;
                    case "robot.MechanicalUnits": robot.MechanicalUnits = int.Parse(value); break;
                    case "robot.CustomDataTypes": robot.CustomDataTypes.AddRange(value.Split(',').Select(t => t.Trim())); break;
                    case "operation.Name": op.Name = value; break;
                    case "operation.Command": op.Commands.Add(new COlpUtilRoboticCommand(entry[1])); break;
                    case "location.Name": loc.Name = value; break;
                    case "location.Type": loc.IsSeam = value == "seam"; break;
                    case "location.Process": loc.Process = (EnumOlpUtilProcess)Enum.Parse(typeof(EnumOlpUtilProcess), value); break;
                    case "location.Command": loc.Commands.Add(new COlpUtilRoboticCommand(entry[1])); break;
                    default:
                        if (section == "robot") robot.Settings[key] = value;
                        else if (section == "location") loc.Parameters[key] = value;
                        else throw new FormatException("Unknown cell entry: " + line);
                        break;
                }
            }
            return new TxObjectList { op };
        }
    }
}
