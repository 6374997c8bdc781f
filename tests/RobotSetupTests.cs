/*
 * Checks the robot setup dialog of the ABB RAPID teach pendant by opening the sample cell through
 * the host loader, pressing Setup and driving the dialog's buttons, pop-up menus and upload
 * settings. Several tests find the action a control reached by the line it adds to the host log,
 * so they compare only the tail of TxHostLog.Lines and ignore lines left by earlier tests. The
 * host-wide statics COlpUtilConst.TuneVersion and COlpUtilMisc.IsVrcAbbFeatureToggledOn are shared
 * by all tests in the run. Test parallelization is switched off for the assembly, so these writes
 * cannot interleave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AbbRapid.Common;
using AbbRapid.RobotSetup;
using AbbRapid.TeachPendant;
using Tecnomatix.Engineering;
using TxEuOlpUtil;
using Xunit;

namespace AbbRapid.Tests
{
    public class RobotSetupTests
    {
        /// <summary>Opens the setup dialog from the teach pendant's Setup button, after the sample cell is changed by prepare.</summary>
        private static CUiAbbRapidSetup OpenSetup(out CUiAbbRapidTeachPendant form, Action<CApAbbRapidTeachPendant> prepare = null)
        {
            // Each call loads the cell afresh, so robot data changed by an earlier test on its own
            // form does not carry over; the static host settings are reset by LoadCell only when
            // the cell file holds those keys.
            form = Cell.Open();
            // prepare changes the app before Setup is pressed, so a dialog made on that press
            // starts from the changed state.
            prepare?.Invoke(Cell.App(form));
            Cell.Click(form, "m_btnSetup");
            // The click returns nothing, so the dialog is read from the form's private m_dlgSetup
            // field; the form goes back to the caller, who must close it.
            return (CUiAbbRapidSetup)Cell.Field(form, "m_dlgSetup");
        }

        /// <summary>
        /// Clicks each item in menu order and records the newest host log line after each click, so
        /// an item that logs nothing yields the line of the item before it, and one that logs two
        /// lines yields only its second.
        /// </summary>
        private static string[] Actions(Menu.MenuItemCollection items)
        {
            return items.Cast<MenuItem>().Select(item => { item.PerformClick(); return TxHostLog.Lines.Last(); }).ToArray();
        }

        [Fact]
        public void InitWrapsTheRobotOnceAndRejectsNoRobot()
        {
            COlpUtilRobot robot = new COlpUtilRobot(new TxRobot());
            CApAbbRapidRobotSetup setup = new CApAbbRapidRobotSetup(true);

            // Init on a plain COlpUtilRobot succeeds, and the setup's robot wraps that same
            // TxRobot, with the cell configuration handler and the main form created along the
            // way.
            Assert.True(setup.Init(robot));
            Assert.Same(robot.TxRobot, setup.Robot.TxRobot);
            Assert.IsType<CApAbbRapidCellConfigHandler>(Cell.Field(setup, "m_cellConfigHandler"));
            Assert.IsType<CUiAbbRapidSetup>(Cell.Field(setup, "m_mainForm"));
            // A second setup given the robot object the first one made keeps that very object
            // instead of wrapping it again.
            CApAbbRapidRobotSetup again = new CApAbbRapidRobotSetup(true);
            Assert.True(again.Init(setup.Robot));
            Assert.Same(setup.Robot, again.Robot);
            // Init with null returns false rather than throwing.
            Assert.False(new CApAbbRapidRobotSetup(true).Init(null));
        }

        [Fact]
        public void TheDialogIsLaidOutReadablyFromItsResources()
        {
            CUiAbbRapidSetup setup = OpenSetup(out CUiAbbRapidTeachPendant form);
            List<Button> buttons = setup.Controls.OfType<Button>().ToList();

            Assert.Equal("Robot Setup", setup.Text);
            // Only buttons placed directly on the dialog are counted, and there must be 20.
            Assert.Equal(20, buttons.Count);
            foreach (Button button in buttons)
            {
                // Button text measured in the button's own font must be narrower than the button,
                // so a longer resource string or a larger font fails here with the button's name
                // as the message.
                Assert.True(TextRenderer.MeasureText(button.Text, button.Font).Width < button.Width, button.Name);
                // ClientRectangle starts at 0,0, so each button must lie fully inside the client
                // area, not merely inside the window frame.
                Assert.True(setup.ClientRectangle.Contains(button.Bounds), button.Name);
                // No other button may intersect this one; Rectangle.IntersectsWith uses strict
                // comparisons, so buttons that only share an edge pass.
                Assert.DoesNotContain(buttons, other => other != button && other.Bounds.IntersectsWith(button.Bounds));
            }
            form.Close();
        }

        [Fact]
        public void EachButtonReachesItsAction()
        {
            CUiAbbRapidSetup setup = OpenSetup(out CUiAbbRapidTeachPendant form);
            // The two arrays are parallel: the nth name, prefixed with m_btn, must log the nth
            // action text.
            string[] buttons = { "SimulationSettings", "DownloadSettings", "LoadMachineData", "CreateUpdateSystemFrames", "ExplicitDataUpload",
                                 "LoadLocalRobcadData", "DownLocalDataDefinitions", "ProgramTemplateEdition", "ProgramTemplateSelection",
                                 "ControllerVersion", "ExtAxisMapSetup", "ImportLocalData", "WeldCompensationSettings", "LoadRobotBackup" };
            string[] actions = { "Simulation settings", "Download settings", "Load machine data", "Create/update system frames", "Explicit data upload",
                                 "Load local data definitions", "Download local data definitions", "Program template edition", "Program template selection",
                                 "Controller version", "External axis mapping", "Import additional local data", "Weld compensation settings", "Load robot backup" };

            foreach (string button in buttons) Cell.Click(setup, "m_btn" + button);

            // The fourteen clicks together must end the log with exactly these lines in this
            // order, each prefixed with "Robot setup: ".
            Assert.Equal(actions.Select(a => "Robot setup: " + a), TxHostLog.Lines.Skip(TxHostLog.Lines.Count - actions.Length));
            Cell.Click(setup, "m_btnClose");
            // Close disposes the dialog instead of only hiding it.
            Assert.True(setup.IsDisposed);
            form.Close();
        }

        /// <summary>
        /// The rows show the title switching with the tune version (-99963 and -100000 give
        /// settings, -99962 and 0 give connection), while the enabled state and the click action
        /// follow the feature toggle alone.
        /// </summary>
        [Theory]
        [InlineData(-99963, true, "VRC settings...", "VRC settings")]
        [InlineData(-99962, true, "VRC connection...", "VRC connection")]
        [InlineData(-100000, false, "VRC settings...", null)]
        [InlineData(0, false, "VRC connection...", null)]
        public void TheVrcButtonFollowsTheTuneVersionAndTheFeatureToggle(int tuneVersion, bool featureOn, string title, string action)
        {
            // The statics are set after the cell is loaded, which could otherwise overwrite them
            // from its host settings, and before Setup is pressed, so the dialog sees these
            // values.
            CUiAbbRapidSetup setup = OpenSetup(out CUiAbbRapidTeachPendant form, app =>
            {
                COlpUtilConst.TuneVersion = tuneVersion;
                COlpUtilMisc.IsVrcAbbFeatureToggledOn = featureOn;
            });
            Button vrc = (Button)setup.Controls.Find("m_btnVrcSettings", false).Single();
            // Remembers the log length so that only lines added by this one click are compared.
            int before = TxHostLog.Lines.Count;

            vrc.PerformClick();

            Assert.Equal(title, vrc.Text);
            Assert.Equal(featureOn, vrc.Enabled);
            // Button.PerformClick does nothing on a disabled button, so the rows with the toggle
            // off expect no new log line.
            Assert.Equal(action == null ? new string[0] : new[] { "Robot setup: " + action }, TxHostLog.Lines.Skip(before));
            form.Close();
        }

        [Fact]
        public void ExternalAxisMappingNeedsARobotWithMechanicalUnits()
        {
            // 0 and 2 mechanical units cover the disabled and the enabled case; each pass opens
            // its own form, so the count set by prepare is the one its dialog sees.
            foreach (int units in new[] { 0, 2 })
            {
                CUiAbbRapidSetup setup = OpenSetup(out CUiAbbRapidTeachPendant form, app => app.Robot.TxRobot.MechanicalUnits = units);
                Assert.Equal(units > 0, setup.Controls.Find("m_btnExtAxisMapSetup", false).Single().Enabled);
                form.Close();
            }
            // A dialog built on a setup whose Init was never called also keeps the mapping button
            // disabled.
            Assert.False(new CUiAbbRapidSetup(new CApAbbRapidRobotSetup(true)).Controls.Find("m_btnExtAxisMapSetup", false).Single().Enabled);
        }

        [Fact]
        public void BaseDataMenuReachesEachDataAction()
        {
            CUiAbbRapidSetup setup = OpenSetup(out CUiAbbRapidTeachPendant form);

            // PopUp queues the menu's Hide before the click, so the shown menu closes once the
            // message loop runs, and then returns the menu from the dialog's private field.
            ContextMenu menu = Cell.PopUp(setup, "m_btnBaseDataDefinition", "m_cmnPopUpBaseData");

            // Each of the six items logs its own action, in menu order.
            Assert.Equal(new[] { "Speed data", "Load data", "Tool data", "Zone data", "Wobj data", "Rename" }.Select(a => "Robot setup: " + a),
                         Actions(menu.MenuItems));
            form.Close();
        }

        [Fact]
        public void ProcessDataMenuReachesEachDataActionAndTheArcDataSubmenu()
        {
            CUiAbbRapidSetup setup = OpenSetup(out CUiAbbRapidTeachPendant form);

            ContextMenu menu = Cell.PopUp(setup, "m_btnProcessDataDefinition", "m_cmnPopUpProcessData");

            // The fifth item holds the arc data submenu, so the item titles are checked on their
            // own before any actions.
            Assert.Equal(new[] { "Spot data", "Gun data", "Bead data", "Trigg data", "Arc Data" }, menu.MenuItems.Cast<MenuItem>().Select(i => i.Text));
            // Actions clicks all five items, and Take(4) drops the line recorded for the submenu
            // holder.
            Assert.Equal(new[] { "Spot data", "Gun data", "Bead data", "Trigg data" }.Select(a => "Robot setup: " + a),
                         Actions(menu.MenuItems).Take(4));
            // Each of the submenu's four items logs its own action.
            Assert.Equal(new[] { "Arc data structure", "Seam data", "Weld data", "Weave data" }.Select(a => "Robot setup: " + a),
                         Actions(menu.MenuItems[4].MenuItems));
            form.Close();
        }

        [Fact]
        public void CustomDataMenuListsTheRobotsCustomDataTypes()
        {
            CUiAbbRapidSetup setup = OpenSetup(out CUiAbbRapidTeachPendant form);

            ContextMenu menu = Cell.PopUp(setup, "m_btnCustomDataDefinition", "m_cmnPopUpCustomData");
            // One item appears per entry of the robot's CustomDataTypes list, which LoadCell fills
            // from the comma-separated robot.CustomDataTypes entry of the cell.
            Assert.Equal(new[] { "Robot setup: Custom data gripdata", "Robot setup: Custom data sensordata" }, Actions(menu.MenuItems));

            Cell.App(form).Robot.TxRobot.CustomDataTypes.Clear();
            // After the list is cleared, popping the menu up again gives no items, so the menu is
            // rebuilt from the current list on each pop-up.
            Assert.Empty(Cell.PopUp(setup, "m_btnCustomDataDefinition", "m_cmnPopUpCustomData").MenuItems);
            form.Close();
        }

        [Fact]
        public void UploadSettingsShowTheRobotsFlagsAndOkWritesThemBack()
        {
            CUiAbbRapidSetup setup = OpenSetup(out CUiAbbRapidTeachPendant form);
            CApAbbRapidRobot robot = Cell.App(form).Robot;
            string[] boxes = { "m_chbUpdateToolData", "m_chbUpdateLoadData", "m_chbUpdateWobjData", "m_chbUpdateMotionData",
                               "m_chbUpdateProcessData", "m_chkSelectiveUpload", "m_chkCommentAsLocName" };
            Cell.Click(setup, "m_btnUploadSettings");
            // The setup keeps the opened upload dialog in its private m_dlgUploadSettings field.
            Form upload = (Form)Cell.Field(setup, "m_dlgUploadSettings");
            CheckBox[] checks = boxes.Select(name => (CheckBox)upload.Controls.Find(name, true).Single()).ToArray();

            Assert.Equal("Upload Settings", upload.Text);
            // The seven boxes start from the robot's flags as the sample cell leaves them.
            Assert.Equal(new[] { true, false, true, false, true, false, true }, checks.Select(c => c.Checked));
            // Flipping every box gives false, true, false, true, false, true, false.
            foreach (CheckBox check in checks) check.Checked = !check.Checked;
            Cell.Click(setup, "m_btnUploadSettings");
            // A second click while the dialog is open returns the same instance rather than a new
            // one.
            Assert.Same(upload, Cell.Field(setup, "m_dlgUploadSettings"));
            // OK writes every box back to the robot and disposes the dialog.
            Cell.Click(upload, "m_btnOK");

            Assert.True(upload.IsDisposed);
            // The first six flipped values land in the six bool flags, in box order.
            Assert.Equal(new[] { false, true, false, true, false, true },
                         new[] { robot.UpdateLocalToolData, robot.UpdateLocalLoadData, robot.UpdateLocalWobjData, robot.UpdateLocalMotionData,
                                 robot.UpdateLocalProcessData, robot.UpOptionSelectiveUpload });
            // The seventh box, ticked at first, is now clear; its flag is an EnumOlpUtilBool
            // rather than a bool.
            Assert.Equal(EnumOlpUtilBool.OLP_FALSE, robot.UseCommentAsLocationName);

            Cell.Click(setup, "m_btnUploadSettings");
            upload = (Form)Cell.Field(setup, "m_dlgUploadSettings");
            // The dialog opened after OK reads the flag that OK wrote.
            Assert.False(((CheckBox)upload.Controls.Find("m_chkCommentAsLocName", true).Single()).Checked);
            ((CheckBox)upload.Controls.Find("m_chbUpdateToolData", true).Single()).Checked = true;
            // Close discards edits: ticking tool data and closing leaves the flag false, as OK set
            // it.
            Cell.Click(upload, "m_btnClose");
            Assert.False(robot.UpdateLocalToolData);

            Cell.Click(setup, "m_btnUploadSettings");
            upload = (Form)Cell.Field(setup, "m_dlgUploadSettings");
            setup.Close();
            // Closing the setup dialog also disposes an upload dialog still open under it.
            Assert.True(upload.IsDisposed);
            form.Close();
        }
    }
}
