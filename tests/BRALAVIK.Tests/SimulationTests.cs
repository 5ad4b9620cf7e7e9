/*
 * Drives the Simulation view through its private fields and header bar, checking how it reads,
 * writes and resets simulation parameters on the simulated transmitter. Each test opens the view
 * with Open, optionally seeding parameters as "name=value" strings. It then ticks boxes, types
 * values or presses bar buttons, and checks stored values (Store), device values (Device), the
 * sequence log and the prompts collected in Dlg.Shown. The constructor makes Yes the answer to
 * every prompt unless a test changes Dlg.Answer before the prompting action. The "Dlg" collection
 * makes xUnit run these tests one at a time with the other classes in that collection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>The Simulation view opened as the frame opens it, online on the simulated transmitter.</summary>
    [Collection("Dlg")]
    public class SimulationTests : PageTests
    {
        /// <summary>
        /// Yes is the default answer; a test that needs a refusal sets Dlg.Answer after Open and
        /// before the action that prompts.
        /// </summary>
        public SimulationTests() { Dlg.Answer = DialogResult.Yes; }

        /// <summary>
        /// Relies on the Simulation view being the window's first child control; any other control
        /// at index 0 makes the cast throw InvalidCastException.
        /// </summary>
        private Simulation View { get { return (Simulation)window.Controls[0]; } }

        /// <summary>
        /// Reads a private instance field of the current View, so it can only be used while the
        /// window still holds the view.
        /// </summary>
        private T Field<T>(string field) { return Field<T>(View, field); }

        private static T Field<T>(Simulation view, string field)
        {
            // If the name is not a non-public instance field of Simulation, GetField returns null
            // and GetValue throws NullReferenceException; a wrong T makes the cast throw. This
            // static overload serves a view captured before its window was disposed.
            return (T)typeof(Simulation).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        }

        /// <summary>Ticks or clears a box as a click does (CheckState, so both CheckedChanged and CheckStateChanged come).</summary>
        private void Tick(string box, bool on) { Field<CheckBox>(box).CheckState = on ? CheckState.Checked : CheckState.Unchecked; }

        /// <summary>Types a text into a value field and leaves it.</summary>
        private void Type(string field, string text)
        {
            // Edits the control the way a user would: it sets the text of the inner box, then lets
            // the control take the edit.
            DTGLabelTextUnit control = Field<DTGLabelTextUnit>(field);
            // Single throws unless the control holds exactly one TextBox.
            control.Controls.OfType<TextBox>().Single().Text = text;
            // TakeEdit is private, so it is found by name; a renamed method makes GetMethod return
            // null and Invoke throw.
            typeof(DTGLabelTextUnit).GetMethod("TakeEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null);
        }

        /// <summary>
        /// With nothing seeded, opening runs READ_SIMULATE and stores 128 as the AI1 status. The
        /// AI1 live value is suspended and disabled, and the mode box is unticked but enabled.
        /// Channel boxes stay disabled, and no prompt appears.
        /// </summary>
        [Fact]
        public void OpeningRegistersItemsReadsSimulationAndSuspendsLiveValues()
        {
            Open("Simulation");
            Assert.Contains("READ_SIMULATE", runtime.Manager.SequenceLog);
            Assert.Equal(128.0, Store("AI1__SIMULATE__Simulate_Status"));
            Assert.Equal(ParameterIcon.Suspend, Field<DTGLabelTextUnit>("dtgAI1_value").SetIcon);
            Assert.False(Field<DTGLabelTextUnit>("dtgAI1_value").Enabled);
            Assert.False(Field<CheckBox>("chkSimulationMode").Checked);
            Assert.True(Field<CheckBox>("chkSimulationMode").Enabled);
            Assert.False(Field<DTGCheckBox>("chkSimlnAI1").Enabled);
            Assert.Empty(Dlg.Shown);
        }

        /// <summary>
        /// A device already simulating AI2 opens with the mode box ticked and only AI2 ticked.
        /// Channel boxes are enabled, and no question is asked because nothing is being switched.
        /// </summary>
        [Fact]
        public void DeviceInSimulationTicksModeAndChannelWithoutPrompt()
        {
            Open("Simulation", "AI2__SIMULATE__Simulate_Enabled=1");
            Assert.True(Field<CheckBox>("chkSimulationMode").Checked);
            Assert.True(Field<DTGCheckBox>("chkSimlnAI2").Checked);
            Assert.False(Field<DTGCheckBox>("chkSimlnAI1").Checked);
            Assert.True(Field<DTGCheckBox>("chkSimlnAI1").Enabled);
            Assert.Empty(Dlg.Shown);
        }

        /// <summary>
        /// A first feature element of 1 binds the AI1 status combo to the _Temp parameter and
        /// leaves blnExpStatus false.
        /// </summary>
        [Fact]
        public void CondensedFeatureBindsTemporaryStatuses()
        {
            Open("Simulation", "PB__FEATURE__Enabled=[1 0 0 0]");
            Assert.Equal("AI1__SIMULATE__Simulate_Status_Temp", Field<DTGLblCmbUnit>("dtgLCUAI1Status").ObjectNameCombo);
            Assert.False(Field<bool>("blnExpStatus"));
        }

        /// <summary>
        /// A first feature element of 2 binds the plain status parameter (checked on AI4) and sets
        /// blnExpStatus.
        /// </summary>
        [Fact]
        public void ExpandedFeatureBindsStatuses()
        {
            Open("Simulation", "PB__FEATURE__Enabled=[2 0 0 0]");
            Assert.Equal("AI4__SIMULATE__Simulate_Status", Field<DTGLblCmbUnit>("dtgLCUAI4Status").ObjectNameCombo);
            Assert.True(Field<bool>("blnExpStatus"));
        }

        /// <summary>
        /// Turning the mode on asks exactly the start question, and the Yes answer enables the
        /// channel boxes.
        /// </summary>
        [Fact]
        public void ModeOnAsksAndEnablesChannels()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Assert.Equal(new[] { "Simulation: During simulation the device sends simulated values. Do you want to start the simulation?" }, Dlg.Shown);
            Assert.True(Field<DTGCheckBox>("chkSimlnAI1").Enabled);
        }

        [Fact]
        public void ModeOnAnsweredNoKeepsModeOff()
        {
            Open("Simulation");
            // Set after Open because the constructor chose Yes; the view must untick the mode box
            // itself and keep the channels disabled.
            Dlg.Answer = DialogResult.No;
            Tick("chkSimulationMode", true);
            Assert.False(Field<CheckBox>("chkSimulationMode").Checked);
            Assert.False(Field<DTGCheckBox>("chkSimlnAI1").Enabled);
            Assert.Single(Dlg.Shown);
        }

        /// <summary>
        /// AI1 is seeded as simulating with value 55 and status 64. Switching off runs
        /// WRITE_SIMULATE_COND_STATUS and leaves the device at enabled 0, value 0 and status 128,
        /// the same status the opening test reads. The AI1 box ends cleared and disabled.
        /// </summary>
        [Fact]
        public void ModeOffAsksResetsAndWritesToDevice()
        {
            Open("Simulation", "AI1__SIMULATE__Simulate_Enabled=1", "AI1__SIMULATE__Simulate_Value=55", "AI1__SIMULATE__Simulate_Status=64");
            Tick("chkSimulationMode", false);
            Assert.Equal(new[] { "Simulation: Do you want to switch off the simulation?" }, Dlg.Shown);
            Assert.Contains("WRITE_SIMULATE_COND_STATUS", runtime.Manager.SequenceLog);
            Assert.Equal(0.0, Device("AI1__SIMULATE__Simulate_Enabled"));
            Assert.Equal(0.0, Device("AI1__SIMULATE__Simulate_Value"));
            Assert.Equal(128.0, Device("AI1__SIMULATE__Simulate_Status"));
            Assert.False(Field<DTGCheckBox>("chkSimlnAI1").Checked);
            Assert.False(Field<DTGCheckBox>("chkSimlnAI1").Enabled);
        }

        /// <summary>
        /// Refusing the switch-off keeps both boxes ticked and the device values at 1 and 55, and
        /// no write sequence runs.
        /// </summary>
        [Fact]
        public void ModeOffAnsweredNoKeepsDeviceSimulating()
        {
            Open("Simulation", "AI1__SIMULATE__Simulate_Enabled=1", "AI1__SIMULATE__Simulate_Value=55");
            Dlg.Answer = DialogResult.No;
            Tick("chkSimulationMode", false);
            Assert.True(Field<CheckBox>("chkSimulationMode").Checked);
            Assert.True(Field<DTGCheckBox>("chkSimlnAI1").Checked);
            Assert.Equal(1.0, Device("AI1__SIMULATE__Simulate_Enabled"));
            Assert.Equal(55.0, Device("AI1__SIMULATE__Simulate_Value"));
            Assert.DoesNotContain("WRITE_SIMULATE_COND_STATUS", runtime.Manager.SequenceLog);
        }

        /// <summary>
        /// Unit index 1002 is expected to show "°F". Ticking AI3 enables its sensor field and
        /// starts cyclic reading. The device flag is checked only after each Apply: 1 after
        /// ticking, 0 after unticking, when the value returns to Suspend.
        /// </summary>
        [Fact]
        public void TickingAnAIStartsItsLiveValueAndApplyWritesIt()
        {
            Open("Simulation", "AI3__OUT_SCALE__Units_Index=1002");
            // Set on the device after Open, so "98.60" (two decimals) proves the value is read
            // when the channel starts, not when the view opens.
            runtime.Manager.Device["AI3__OUT__value"] = 98.6;
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAI3", true);
            Assert.True(Field<DTGLabelTextUnit>("dtgLTUAI3Sensor2").Enabled);
            Assert.Equal(ParameterIcon.Cyclic, Field<DTGLabelTextUnit>("dtgAI3_value").SetIcon);
            Assert.Equal("98.60", Field<DTGLabelTextUnit>("dtgAI3_value").Controls.OfType<TextBox>().Single().Text);
            Assert.Equal("°F", Unit(Field<DTGLabelTextUnit>("dtgAI3_value")));
            PressBar("Apply");
            Assert.Equal(1.0, Device("AI3__SIMULATE__Simulate_Enabled"));
            Tick("chkSimlnAI3", false);
            Assert.Equal(ParameterIcon.Suspend, Field<DTGLabelTextUnit>("dtgAI3_value").SetIcon);
            PressBar("Apply");
            Assert.Equal(0.0, Device("AI3__SIMULATE__Simulate_Enabled"));
        }

        [Fact]
        public void UserDefinedUnitShowsTextAndStandardUnitComesBack()
        {
            // Unit index 1995 with a unit text makes both AI1 value fields show "degC" and clears
            // ObjectNameUnit, so the unit is no longer taken from the index parameter.
            Open("Simulation", "AI1__OUT_SCALE__Units_Index=1995", "AI1__OUT_UNIT_TEXT=octets \"degC\"");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAI1", true);
            Assert.Equal("degC", Unit(Field<DTGLabelTextUnit>("dtgLTUAI1Value")));
            Assert.Equal("degC", Unit(Field<DTGLabelTextUnit>("dtgAI1_value")));
            Assert.Equal(string.Empty, Field<DTGLabelTextUnit>("dtgAI1_value").ObjectNameUnit);

            // The index is changed on the device and announced through Put. Unticking and
            // reticking the channel then rebinds both fields to Units_Index and shows "°C".
            runtime.Manager.Device["AI1__OUT_SCALE__Units_Index"] = 1001.0;
            runtime.Manager.Put("AI1__OUT_SCALE__Units_Index", 1001.0, 0x01);
            Tick("chkSimlnAI1", false);
            Tick("chkSimlnAI1", true);
            Assert.Equal("AI1__OUT_SCALE__Units_Index", Field<DTGLabelTextUnit>("dtgLTUAI1Value").ObjectNameUnit);
            Assert.Equal("AI1__OUT_SCALE__Units_Index", Field<DTGLabelTextUnit>("dtgAI1_value").ObjectNameUnit);
            Assert.Equal("°C", Unit(Field<DTGLabelTextUnit>("dtgLTUAI1Value")));
            Assert.Equal("°C", Unit(Field<DTGLabelTextUnit>("dtgAI1_value")));
        }

        /// <summary>
        /// The AO box acts on the device at once, with no Apply. Ticking writes target mode 16 and
        /// enabled 1 and shows the read icon. Unticking writes mode 8 and removes the icon.
        /// </summary>
        [Fact]
        public void TickingAOSetsManualModeAndUntickingAuto()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAO", true);
            Assert.Equal(16.0, Device("AO__TARGET_MODE"));
            Assert.Equal(1.0, Device("AO__SIMULATE__Simulate_Enabled"));
            Assert.Equal(ParameterIcon.ReadIcon, Field<DTGLabelTextUnit>("dtgAO_value").SetIcon);
            Tick("chkSimlnAO", false);
            Assert.Equal(8.0, Device("AO__TARGET_MODE"));
            Assert.Equal(ParameterIcon.NoIcon, Field<DTGLabelTextUnit>("dtgAO_value").SetIcon);
        }

        /// <summary>
        /// DI1 gets the read icon, and DI2 enables its value field and stores enabled 1. These
        /// flags are checked in the store, not on the device. Unticking DI1 removes its icon and
        /// stores 0.
        /// </summary>
        [Fact]
        public void TickingDIsStartsTheirValues()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnDI", true);
            Tick("chkSimlnDI2", true);
            Assert.Equal(ParameterIcon.ReadIcon, Field<DTGLabelTextUnit>("dtgDI1_value").SetIcon);
            Assert.True(Field<DTGLabelTextUnit>("dtgLTUDigitalInput2").Enabled);
            Assert.Equal(1.0, Store("DI2__SIMULATE__Simulate_Enabled"));
            Tick("chkSimlnDI", false);
            Assert.Equal(ParameterIcon.NoIcon, Field<DTGLabelTextUnit>("dtgDI1_value").SetIcon);
            Assert.Equal(0.0, Store("DI1__SIMULATE__Simulate_Enabled"));
        }

        /// <summary>
        /// The all-values box ticks each of the seven channel boxes, stores SIMLN_ON_OFF as 1 and
        /// starts DI2 cyclically. Unticking it clears the stored flags, checked on AI4, and the
        /// boxes.
        /// </summary>
        [Fact]
        public void AllOnTicksEveryChannelAndAllOffClearsThem()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("ChkAllSimlnValues", true);
            Assert.Equal(1.0, Store("AI1__SIMULATE__Simulate_Enabled"));
            foreach (string box in new[] { "chkSimlnAI1", "chkSimlnAI2", "chkSimlnAI3", "chkSimlnAI4", "chkSimlnAO", "chkSimlnDI", "chkSimlnDI2" })
                Assert.True(Field<DTGCheckBox>(box).Checked, box);
            Assert.Equal(1.0, Store("SIMLN_ON_OFF"));
            Assert.Equal(ParameterIcon.Cyclic, Field<DTGLabelTextUnit>("dtgDI2_value").SetIcon);
            Tick("ChkAllSimlnValues", false);
            Assert.Equal(0.0, Store("AI4__SIMULATE__Simulate_Enabled"));
            Assert.False(Field<DTGCheckBox>("chkSimlnAI4").Checked);
        }

        /// <summary>
        /// Without a feature value the condensed path is used: Apply runs
        /// WRITE_SIMULATE_COND_STATUS, writes 42.5 with enabled 1, and the item handler reports no
        /// pending changes.
        /// </summary>
        [Fact]
        public void ApplyWritesEditedValueWithCondensedStatus()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAI1", true);
            Type("dtgLTUAI1Value", "42.5");
            PressBar("Apply");
            Assert.Contains("WRITE_SIMULATE_COND_STATUS", runtime.Manager.SequenceLog);
            Assert.Equal(42.5, Device("AI1__SIMULATE__Simulate_Value"));
            Assert.Equal(1.0, Device("AI1__SIMULATE__Simulate_Enabled"));
            Assert.Equal(DataState.DATA_UNCHANGED, Field<DTGCtrlItemHandler>("dtgCtrlItemHandler1").ControlDataModifiedStatus());
        }

        /// <summary>
        /// With the expanded feature, Apply writes 7 through WRITE_SIMULATE and never through the
        /// condensed-status sequence.
        /// </summary>
        [Fact]
        public void ApplyWritesEditedValueWithExpandedStatus()
        {
            Open("Simulation", "PB__FEATURE__Enabled=[2 0 0 0]");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAI1", true);
            Type("dtgLTUAI1Value", "7");
            PressBar("Apply");
            Assert.Contains("WRITE_SIMULATE", runtime.Manager.SequenceLog);
            Assert.DoesNotContain("WRITE_SIMULATE_COND_STATUS", runtime.Manager.SequenceLog);
            Assert.Equal(7.0, Device("AI1__SIMULATE__Simulate_Value"));
        }

        /// <summary>
        /// For AO, Apply writes the edited 12.5 both as the simulated value and as the output
        /// value.
        /// </summary>
        [Fact]
        public void ApplyOfAnEditedAOPutsTheOutput()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAO", true);
            Type("dtgLTUAOSensor1", "12.5");
            PressBar("Apply");
            Assert.Equal(12.5, Device("AO__SIMULATE__Simulate_Value"));
            Assert.Equal(12.5, Device("AO__OUT__value"));
        }

        /// <summary>
        /// The first Apply commits the tick. Clearing Dlg.Shown then leaves only the discard
        /// question from the second Apply. Yes discards "abc", so the handler reports no changes
        /// and the device value stays 0.
        /// </summary>
        [Fact]
        public void ApplyOfInvalidDataAsksAndDiscards()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAI1", true);
            PressBar("Apply");
            Type("dtgLTUAI1Value", "abc");
            Dlg.Shown.Clear();
            PressBar("Apply");
            Assert.Equal(new[] { "Invalid data: Some entries are invalid. Do you want to discard the changes?" }, Dlg.Shown);
            Assert.Equal(DataState.DATA_UNCHANGED, Field<DTGCtrlItemHandler>("dtgCtrlItemHandler1").ControlDataModifiedStatus());
            Assert.Equal(0.0, Device("AI1__SIMULATE__Simulate_Value"));
        }

        /// <summary>
        /// Answering No keeps the invalid entry pending as DATA_INVALID, and no write sequence
        /// runs.
        /// </summary>
        [Fact]
        public void ApplyOfInvalidDataAnsweredNoKeepsTheEntry()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAI1", true);
            Type("dtgLTUAI1Value", "abc");
            Dlg.Answer = DialogResult.No;
            PressBar("Apply");
            Assert.Equal(DataState.DATA_INVALID, Field<DTGCtrlItemHandler>("dtgCtrlItemHandler1").ControlDataModifiedStatus());
            Assert.DoesNotContain("WRITE_SIMULATE_COND_STATUS", runtime.Manager.SequenceLog);
        }

        /// <summary>
        /// The view is captured before Cancel because the disposed window can no longer be
        /// searched. Closing with the mode off also sets objSvItems to null.
        /// </summary>
        [Fact]
        public void CancelWithModeOffClosesTheView()
        {
            Open("Simulation");
            Simulation view = View;
            PressBar("Cancel");
            Assert.True(window.IsDisposed);
            Assert.Null(Field<DTGSVItems>(view, "objSvItems"));
        }

        /// <summary>
        /// DI1 is simulating, so OK asks the switch-off question. With Yes it writes 0 to the
        /// enabled flag and the value, then closes.
        /// </summary>
        [Fact]
        public void OkWithDeviceSimulatingAsksSwitchesOffAndCloses()
        {
            Open("Simulation", "DI1__SIMULATE__Simulate_Enabled=1", "DI1__SIMULATE__Simulate_Value=1");
            PressBar("OK");
            Assert.Equal(new[] { "Simulation: Do you want to switch off the simulation?" }, Dlg.Shown);
            Assert.Equal(0.0, Device("DI1__SIMULATE__Simulate_Enabled"));
            Assert.Equal(0.0, Device("DI1__SIMULATE__Simulate_Value"));
            Assert.True(window.IsDisposed);
        }

        /// <summary>
        /// The mode is on but no channel is ticked. Closing through the menu then disposes the
        /// window without any prompt; Shown is cleared first to drop the start question.
        /// </summary>
        [Fact]
        public void CloseMenuWithSimulationOffClosesWithoutPrompt()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Dlg.Shown.Clear();
            Field<DTGHeaderBar>("dtgHeaderBar1").CloseToolStripMenuItem.PerformClick();
            Assert.True(window.IsDisposed);
            Assert.Empty(Dlg.Shown);
        }

        /// <summary>
        /// The item starts unchecked, so the first click shows the tree, whose first node reads
        /// "Simulation"; the second click collapses it again.
        /// </summary>
        [Fact]
        public void NavigationMenuShowsAndHidesTheTree()
        {
            Open("Simulation");
            SplitContainer split = Field<SplitContainer>("splitContainer1");
            ToolStripMenuItem navigation = Field<DTGHeaderBar>("dtgHeaderBar1").NavigationToolStripMenuItem;
            navigation.Checked = false;
            navigation.PerformClick();
            Assert.False(split.Panel1Collapsed);
            Assert.Equal("Simulation", Field<Telerik.WinControls.UI.RadTreeView>("radTreeView1").Nodes[0].Text);
            navigation.PerformClick();
            Assert.True(split.Panel1Collapsed);
        }

        /// <summary>
        /// Each click switches the header layout: identification off gives menu and toolbar,
        /// toolbar then leaves only the menu bar, and identification again gives menu and
        /// identification.
        /// </summary>
        [Fact]
        public void IdentificationAndToolbarMenusPickTheHeaderLayout()
        {
            Open("Simulation");
            DTGHeaderBar header = Field<DTGHeaderBar>("dtgHeaderBar1");
            header.IdentficationToolStripMenuItem.PerformClick();
            Assert.False(header.CheckIdentificationButton);
            Assert.True(header.ShowMenuAndTool);
            header.ToolBarToolStripMenuItem.PerformClick();
            Assert.True(header.ShowOnlyMenuBar);
            header.IdentficationToolStripMenuItem.PerformClick();
            Assert.True(header.ShowMenuAndIdent);
        }

        /// <summary>
        /// The toolbar button and the menu entry each open a Help window, so two are counted.
        /// </summary>
        [Fact]
        public void HelpToolbarAndMenuShowTheHelp()
        {
            Open("Simulation");
            Field<DTGHeaderBar>("dtgHeaderBar1").HeaderBarToolStripHelpButton.PerformClick();
            Field<DTGHeaderBar>("dtgHeaderBar1").HelpDTMToolStripMenuItem.PerformClick();
            Assert.Equal(2, Windows("Help"));
        }

        /// <summary>
        /// About stores the about box's view name in the frame's view-name parameter rather than
        /// opening it here.
        /// </summary>
        [Fact]
        public void AboutAsksTheFrameForTheAboutBox()
        {
            Open("Simulation");
            Field<DTGHeaderBar>("dtgHeaderBar1").AboutToolStripMenuItem.PerformClick();
            Assert.Equal("DRAVEVIO.DTM500.Library.DTGAbout", Store("&&private_FDT&&ActiveX_Viewname"));
        }

        /// <summary>
        /// The print button opens exactly one Print window.
        /// </summary>
        [Fact]
        public void PrintShowsThePrintView()
        {
            Open("Simulation");
            Field<DTGHeaderBar>("dtgHeaderBar1").HeaderBarToolStripPrintButton.PerformClick();
            Assert.Equal(1, Windows("Print"));
        }

        /// <summary>
        /// Going offline disables the view and going online enables it again. A Connect value of 0
        /// sent with flag 0x10 leaves the view enabled. An AO value notification updates
        /// dblAOValue, and a release request closes the window.
        /// </summary>
        [Fact]
        public void NotificationsFollowConnectionAndAOAndReleaseRequest()
        {
            Open("Simulation");
            runtime.GoOffline();
            Assert.False(View.Enabled);
            runtime.GoOnline();
            Assert.True(View.Enabled);
            runtime.Manager.Put("&&private&&Connect", 0.0, 0x10);
            Assert.True(View.Enabled);
            runtime.Manager.Put("AO__SIMULATE__Simulate_Value", 3.5, 0x01);
            Assert.Equal(3.5, Field<double>("dblAOValue"));
            runtime.Manager.Put("&&private&&PreparetoRelease", true, 0x01);
            Assert.True(window.IsDisposed);
        }

        /// <summary>
        /// AI4 is simulating with temporary status 64. Closing gives a notice rather than a
        /// question, answered with OK, then writes enabled 0 and temporary status 128.
        /// </summary>
        [Fact]
        public void ReleaseWithDeviceSimulatingTellsAndSwitchesOff()
        {
            Open("Simulation", "AI4__SIMULATE__Simulate_Enabled=1", "AI4__SIMULATE__Simulate_Status_Temp=64");
            Dlg.Answer = DialogResult.OK;
            window.Close();
            Assert.Equal(new[] { "Simulation: Simulation is active. It will now be switched off." }, Dlg.Shown);
            Assert.Equal(0.0, Device("AI4__SIMULATE__Simulate_Enabled"));
            Assert.Equal(128.0, Device("AI4__SIMULATE__Simulate_Status_Temp"));
        }

        /// <summary>
        /// AI1 was ticked but never applied, so the device is not simulating. Closing then resets
        /// the stored and device flags without any message.
        /// </summary>
        [Fact]
        public void ReleaseWithModeOnButDeviceNotSimulatingResetsSilently()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAI1", true);
            Dlg.Shown.Clear();
            window.Close();
            Assert.Empty(Dlg.Shown);
            Assert.Equal(0.0, Store("AI1__SIMULATE__Simulate_Enabled"));
            Assert.Equal(0.0, Device("AI1__SIMULATE__Simulate_Enabled"));
        }

        [Fact]
        public void ReloadAfterDownloadTakesTheNewUnit()
        {
            Open("Simulation");
            Tick("chkSimulationMode", true);
            Tick("chkSimlnAI2", true);
            runtime.Manager.Put("AI2__OUT_SCALE__Units_Index", 1995.0);
            // The unit text is given as an array of character codes.
            runtime.Manager.Put("AI2__OUT_UNIT_TEXT", "Grad".Select(c => (int)c).ToArray());
            ((IAlwaysView)runtime.StartAlways).StartSequence("DOWNLOAD", false);
            // After the DOWNLOAD sequence the view holds unit index 1995 with text "Grad" and
            // keeps the AI2 box ticked.
            Assert.Equal(1995.0, Device("AI2__OUT_SCALE__Units_Index"));
            Assert.Equal("Grad", Unit(Field<DTGLabelTextUnit>("dtgLTUAI2Sensor1")));
            Assert.True(Field<CheckBox>("chkSimlnAI2").Checked);
        }

        /// <summary>
        /// Locking the device disables the mode box and swaps the button bar, showing button 4 and
        /// hiding button 3.
        /// </summary>
        [Fact]
        public void LockingTheDeviceTakesEditingAway()
        {
            Open("Simulation");
            runtime.Manager.Put("&&private_Fdt&&Locked", true, 0x01);
            Assert.False(Field<CheckBox>("chkSimulationMode").Enabled);
            Assert.True(Field<DTGButtonControl>("dtgButtonControl1").ShowButton4);
            Assert.False(Field<DTGButtonControl>("dtgButtonControl1").ShowButton3);
        }

        /// <summary>
        /// A CountryCode notification of 1031 switches objCurrentCulture to the culture with that
        /// LCID.
        /// </summary>
        [Fact]
        public void LanguageChangeTakesTheNewCulture()
        {
            Open("Simulation");
            runtime.Manager.Put("&&private&&CountryCode", 1031.0, 0x01);
            Assert.Equal(1031, Field<System.Globalization.CultureInfo>("objCurrentCulture").LCID);
        }
    }
}
