/*
 * Checks the ABB RAPID teach pendant window that the host finds by its TxTeachPendant attribute
 * for the Abb-Rapid controller and opens with the sample cell's operation loaded. Most tests open
 * the form through Cell.Open, select rows in the location browser as a user would, and read the
 * motion, process, properties and commands editors as name=value rows. Selections of one location,
 * of several locations and of the operation are compared. Jumping the robot to a location, the
 * busy cursor, the buttons and the jump box, which survives a close and a reopen, are checked as
 * well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AbbRapid.Common;
using AbbRapid.OlpEditor;
using AbbRapid.RobotSetup;
using AbbRapid.TeachPendant;
using Tecnomatix.Engineering;
using TxEuOlpUtil;
using TxHost;
using Xunit;

namespace AbbRapid.Tests
{
    public class TeachPendantTests
    {
        [Fact]
        public void OpenKeepsOneFormAndMakesANewOneAfterClose()
        {
            // FindTeachPendant loads each DLL beside the host and creates an instance of the first
            // type whose TxTeachPendant attribute names this controller.
            CCoOlpUtilTeachPendant teachPendant = CTxHost.FindTeachPendant("Abb-Rapid");
            Form first = teachPendant.OpenTeachPendantForm();
            // While the first form is open, opening again returns it instead of a second window.
            Assert.Same(first, teachPendant.OpenTeachPendantForm());
            first.Close();

            // After Close, opening makes a new form, which is shown at once.
            Form second = teachPendant.OpenTeachPendantForm();

            Assert.NotSame(first, second);
            Assert.True(second.Visible);
            // LoadOperations reports success with true when given a freshly loaded cell.
            Assert.True(((CUiOlpUtilTeachPendant)second).LoadOperations(CTxHost.LoadCell(Cell.File)));
            second.Close();
        }

        [Fact]
        public void HostOpensTheTeachPendantWithTheOperationLoaded()
        {
            // Cell.Open runs the host path: LoadCell, then the pendant found for the first
            // operation's robot controller, its form, and LoadOperations.
            CUiAbbRapidTeachPendant form = Cell.Open();
            CApAbbRapidTeachPendant app = Cell.App(form);

            Assert.True(form.Visible);
            // The browser lists the operation first, then its locations in the order the cell file
            // gives them.
            Assert.Equal(new[] { "weld_part", "approach", "seam_start", "seam_end", "brush", "retract" },
                         Cell.List(form).Items.Cast<dynamic>().Select(i => (string)i.Name));
            // The first location, not the operation, starts as the current one and gives the
            // title.
            Assert.Equal("approach", form.Text);
            Assert.Contains("Speed Data=v1000", Cell.Rows(form.MotionParamsControl));
            Assert.Equal("irb6700", app.Robot.TxRobot.Name);
            Assert.Equal("weld_part", app.CurrOperation.Name);
            // The robot setup and the pendant app share one robot object.
            Assert.Same(app.Robot, ((CApAbbRapidRobotSetup)Cell.Field(app, "m_robotSetup")).Robot);
            Assert.Equal(new[] { "Process=Spot" }, Cell.Rows(form.ProcessParamsControl));
            // LoadCell hands each command the raw text after '=', so the blanks written there
            // survive; rows are numbered from 1.
            Assert.Equal(new[] { "1=   WaitTime 0.5" }, Cell.Rows(form.CommandsEditorControl));
            form.Close();
        }

        /// <summary>
        /// Each row lists the editor rows expected for one location at one controller version;
        /// ControllerVersion is major*100+minor as LoadCell parses it, so 515 is 5.15 and 514 is
        /// 5.14, and approach lists Load Data at 515 but not at 514.
        /// </summary>
        [Theory]
        [InlineData("approach", 515, "Spot", "Motion Type,Speed Data,Zone Data,Tool Data,Wobj Data,Load Data,Flags,Robot Configuration")]
        [InlineData("seam_start", 515, "ArcAir", "Motion Type,Speed Data,Zone Data,Tool Data,Wobj Data,Flags,Robot Configuration")]
        [InlineData("seam_end", 515, "Spot", "Motion Type,Speed Data,Tool Data,Wobj Data,Robot Configuration")]
        [InlineData("brush", 515, "WamBrush", "Motion Type,Speed Data,Zone Data,Tool Data,Wobj Data,Load Data,Flags,Robot Configuration")]
        [InlineData("approach", 514, "Spot", "Motion Type,Speed Data,Zone Data,Tool Data,Wobj Data,Flags,Robot Configuration")]
        public void ALocationShowsTheRowsItsKindProcessAndControllerVersionAllow(string location, int version, string process, string rows)
        {
            CUiAbbRapidTeachPendant form = Cell.Open();
            // The version is set after loading and before the selection, so it overrides the cell
            // file's value for the rows built here.
            Cell.App(form).Robot.TxRobot.ControllerVersion = version;

            // Select clears the list and then selects by name, which makes that location the
            // current one.
            Cell.Select(form, location);

            Assert.Equal(rows.Split(','), Cell.Rows(form.MotionParamsControl).Select(r => r.Split('=')[0]));
            Assert.Equal(new[] { "Process=" + process }, Cell.Rows(form.ProcessParamsControl));
            // The properties editor shows the name alone.
            Assert.Equal(new[] { "Name=" + location }, Cell.Rows(form.MotionPropertiesControl));
            Assert.Equal(location, form.Text);
            form.Close();
        }

        [Fact]
        public void SeveralLocationsShowWhatTheyShareAndTheOperationShowsItsOwn()
        {
            CUiAbbRapidTeachPendant form = Cell.Open();

            Cell.Select(form, "approach", "retract");
            // Selected together, approach and retract show seven rows, without the Robot
            // Configuration row a single location lists, and Zone Data, Load Data and Flags come
            // out blank.
            Assert.Equal(new[] { "Motion Type=MoveJ", "Speed Data=v1000", "Zone Data=", "Tool Data=tweld", "Wobj Data=wobj0", "Load Data=", "Flags=" },
                         Cell.Rows(form.MotionParamsControl));
            Cell.Select(form, "seam_start", "brush");
            // A seam location with a brush location keeps only four rows, with Speed Data blank
            // and the process row blank too.
            Assert.Equal(new[] { "Motion Type=MoveL", "Speed Data=", "Tool Data=tweld", "Wobj Data=wobj0" }, Cell.Rows(form.MotionParamsControl));
            Assert.Equal(new[] { "Process=" }, Cell.Rows(form.ProcessParamsControl));
            // The names of a multiple selection are joined with a comma and a space.
            Assert.Equal(new[] { "Name=seam_start, brush" }, Cell.Rows(form.MotionPropertiesControl));
            Assert.Equal(new[] { "1=ArcLStart" }, Cell.Rows(form.CommandsEditorControl));

            // Selecting the operation empties the motion and process editors and shows the
            // operation's own name, commands and title.
            Cell.Select(form, "weld_part");
            Assert.Empty(Cell.Rows(form.MotionParamsControl));
            Assert.Empty(Cell.Rows(form.ProcessParamsControl));
            Assert.Equal(new[] { "Name=weld_part" }, Cell.Rows(form.MotionPropertiesControl));
            Assert.Equal(new[] { "1=! Weld part A" }, Cell.Rows(form.CommandsEditorControl));
            Assert.Equal("weld_part", form.Text);
            form.Close();
        }

        [Fact]
        public void EditingACommandTrimsItsLeadingBlanksFirst()
        {
            CUiAbbRapidTeachPendant form = Cell.Open();
            // EditCommand is private, so it is called through reflection with a command and its
            // index.
            MethodInfo editCommand = typeof(CCtrlAbbRapidCommandsEditor).GetMethod("EditCommand", BindingFlags.Instance | BindingFlags.NonPublic);
            TextBox editBox = form.CommandsEditorControl.Controls.OfType<TextBox>().Single();
            COlpUtilRoboticCommand command = form.CurrLoc.Commands[0];

            editCommand.Invoke(form.CommandsEditorControl, new object[] { command, 0 });
            // Editing removes the leading blanks from the stored command itself, not only from the
            // text shown in the edit box.
            Assert.Equal("WaitTime 0.5", command.Text);
            Assert.Equal("WaitTime 0.5", editBox.Text);

            // A command without text stays null, while the edit box shows an empty string.
            COlpUtilRoboticCommand empty = new COlpUtilRoboticCommand(null);
            editCommand.Invoke(form.CommandsEditorControl, new object[] { empty, 1 });
            Assert.Null(empty.Text);
            Assert.Equal("", editBox.Text);
            form.Close();
        }

        [Fact]
        public void JumpMovesTheRobotToASingleSelectedLocationOnly()
        {
            CUiAbbRapidTeachPendant form = Cell.Open();
            TxRobot robot = Cell.App(form).Robot.TxRobot;
            // The box starts unticked, so the first selection must leave the robot where it is.
            form.LocationBrowserControl.JumpToLocChecked = false;

            Cell.Select(form, "seam_end");
            Assert.NotEqual("seam_end", robot.Location);
            // Ticking the box moves the robot to the location already selected, without a new
            // selection.
            form.LocationBrowserControl.JumpToLocChecked = true;
            Assert.Equal("seam_end", robot.Location);
            Cell.Select(form, "brush");
            Assert.Equal("brush", robot.Location);
            // With three rows selected, one of them the operation, the robot stays where the last
            // single selection put it.
            Cell.Select(form, "weld_part", "approach", "retract");
            Assert.Equal("brush", robot.Location);
            form.Close();
        }

        [Fact]
        public void ASelectionShowsTheBusyCursorOnTheFormAndItsEditorsThenRestoresIt()
        {
            CUiAbbRapidTeachPendant form = Cell.Open();
            Control[] targets = { form, form.LocationBrowserControl, form.MotionParamsControl, form.ProcessParamsControl,
                                  form.CommandsEditorControl, form.MotionPropertiesControl };
            List<Tuple<object, Cursor>> seen = new List<Tuple<object, Cursor>>();
            // Every change of Cursor is recorded with its sender, so a brief switch to the wait
            // cursor is seen even after it has been reset.
            foreach (Control target in targets) target.CursorChanged += (s, e) => seen.Add(Tuple.Create(s, ((Control)s).Cursor));

            Cell.Select(form, "brush");

            foreach (Control target in targets)
            {
                // Each of the six controls must have shown WaitCursor at some point and be back to
                // Default once Select returns.
                Assert.Contains(Tuple.Create((object)target, Cursors.WaitCursor), seen);
                Assert.Equal(Cursors.Default, target.Cursor);
            }
            form.Close();
        }

        [Fact]
        public void ButtonsOpenTheSetupAskForHelpAndClose()
        {
            CUiAbbRapidTeachPendant form = Cell.Open();

            Cell.Click(form, "m_btnSetup");
            CUiAbbRapidSetup setup = (CUiAbbRapidSetup)Cell.Field(form, "m_dlgSetup");
            Assert.True(setup.Visible);
            // The dialog works on the same robot setup object that the pendant app holds.
            Assert.Same(Cell.Field(Cell.App(form), "m_robotSetup"), Cell.Field(setup, "m_app"));
            // A second click while the dialog is open keeps the same dialog; after it is closed,
            // the next click makes a new one.
            Cell.Click(form, "m_btnSetup");
            Assert.Same(setup, Cell.Field(form, "m_dlgSetup"));
            setup.Close();
            Cell.Click(form, "m_btnSetup");
            Assert.NotSame(setup, Cell.Field(form, "m_dlgSetup"));

            Cell.Click(form, "m_btnHelp");
            // Help logs a line naming the robot's controller.
            Assert.Equal("Online help: Abb-Rapid", TxHostLog.Lines.Last());
            Cell.Click(form, "m_btnClose");
            // Close disposes the form rather than hiding it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void TheJumpBoxIsStoredOnCloseAndRestoredOnOpen()
        {
            // The order true then false means the second pass must overwrite the value stored by
            // the first, whatever the default is.
            foreach (bool ticked in new[] { true, false })
            {
                CUiAbbRapidTeachPendant form = Cell.Open();
                form.LocationBrowserControl.JumpToLocChecked = ticked;
                form.Close();
                // The value is stored when the form closes and is read back by the next open,
                // which also loads a fresh cell.
                CUiAbbRapidTeachPendant again = Cell.Open();
                Assert.Equal(ticked, again.LocationBrowserControl.JumpToLocChecked);
                again.Close();
            }
        }

        [Fact]
        public void EditorInitBindsAbbRapidSubEditorsToTheTeachPendant()
        {
            CUiAbbRapidTeachPendant form = Cell.Open();

            foreach (Control editor in new Control[] { form.MotionParamsControl, form.ProcessParamsControl })
            {
                // Both the motion and the process editor hold a robotic parameters editor of the
                // ABB RAPID kind, whose type is checked by name only.
                object robotic = Cell.Field(editor, "m_roboticParametersEditor");
                Assert.Equal("CApAbbRapidRoboticParametersEditor", robotic.GetType().Name);
                Assert.IsType<CApAbbRapidProcessParametersEditor>(Cell.Field(robotic, "m_processParametersEditor"));
                Assert.IsType<CApAbbRapidMotionParametersEditor>(Cell.Field(robotic, "m_motionParametersEditor"));
                foreach (string sub in new[] { "m_processParametersEditor", "m_motionParametersEditor" })
                    Assert.Same(Cell.App(form), Cell.Field(Cell.Field(robotic, sub), "m_app"));
            }
            form.Close();
        }
    }
}
