/*
 * Tests the Calibration view opened online on a simulated transmitter. Each test calls Open with
 * the view's name and optional "item=value" settings. It then acts as a user would, by typing into
 * value fields, pressing buttons or clicking header menus, or as the frame would, by putting items
 * through runtime.Manager. It checks the shown texts, the enabled buttons, the values in Store and
 * on Device, and the last entry of runtime.Manager.SequenceLog. The trim tests expect a typed
 * value in Store but not on Device until its button is pressed. [Collection("Dlg")] puts the class
 * in one xUnit collection with the other classes so marked, so they never run in parallel with it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Frame;
using Telerik.WinControls.UI;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>The Calibration view opened as the frame opens it, online on the simulated transmitter.</summary>
    [Collection("Dlg")]
    public class CalibrationTests : PageTests
    {
        /// <summary>
        /// The seven action buttons, in the order Enabled reports them. Tests compare whole arrays
        /// against this list, so its order matters. A button missing from it is not covered by the
        /// user-level and lock tests.
        /// </summary>
        private static readonly string[] Buttons = { "btnResetTrim1", "btnTrimLow1", "btnTrimHigh1", "btnResetTrim2", "btnTrimLow2", "btnTrimHigh2", "btnSensorMatch" };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with Dlg.Answer at OK.
        /// </summary>
        public CalibrationTests() { Dlg.Answer = DialogResult.OK; }

        /// <summary>
        /// The view is taken as the window's first control, so Open must have run before this is
        /// read.
        /// </summary>
        private Calibration View { get { return (Calibration)window.Controls[0]; } }

        /// <summary>
        /// Reads a private instance field of the view by reflection. If the name does not match a
        /// field, GetField returns null and the call throws NullReferenceException.
        /// </summary>
        private T Field<T>(string field) { return (T)typeof(Calibration).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(View); }

        private DTGHeaderBar Header { get { return Get<DTGHeaderBar>("dtgHeaderBar1"); } }

        /// <summary>Types a text into a value field and leaves it, as a user who goes on to a button.</summary>
        private void Type(string field, string text)
        {
            // Single throws unless the DTGLabelTextUnit holds exactly one TextBox.
            TextBox box = Get<DTGLabelTextUnit>(field).Controls.OfType<TextBox>().Single();
            box.Text = text;
            // OnLeave is protected, so it is invoked by reflection to raise Leave as a real focus
            // change would. The tests rely on this to bring the text into Store; for example,
            // Type(field, "0.5") makes Store(item) 0.5.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        private void Press(string button) { Get<Button>(button).PerformClick(); }

        /// <summary>
        /// Keeps Buttons' order, so a fully enabled view gives an array equal to Buttons and a
        /// locked one gives an empty array.
        /// </summary>
        private string[] Enabled() { return Buttons.Where(b => Get<Button>(b).Enabled).ToArray(); }

        [Fact]
        public void OpeningReadsSensor2AndShowsBothSensorsAndTheirTrimPoints()
        {
            // LIN_TYPE2=102 is a sensor 2 type that enables its group, as the type theory below
            // shows. HI1 and LO2 are not set here, so their shown 120.00 and -5.00 come from the
            // simulated device's own values.
            Open("Calibration", "TB1__LIN_TYPE2=102", "TB1__SECONDARY_VALUE_1__Value=23.4", "TB1__SECONDARY_VALUE_2__Value=22.9", "TB1__CAL_POINT_LO1=-1.5", "TB1__CAL_POINT_HI2=150");

            // Opening ends with READ_SENSOR2. Values are shown with two decimals, so 23.4 appears
            // as 23.40.
            Assert.Equal("READ_SENSOR2", runtime.Manager.SequenceLog.Last());
            Assert.Equal("23.40", Shown("dtgLTUSensor1Value"));
            Assert.Equal("22.90", Shown("dtgLTUSensor2Value"));
            Assert.Equal("-1.50", Shown("dtgLTULowTrim1"));
            Assert.Equal("120.00", Shown("dtgLTUTrimHigh1"));
            Assert.Equal("-5.00", Shown("dtgLTULowTrim2"));
            Assert.Equal("150.00", Shown("dtgLTUTrimHigh2"));
            Assert.Equal("°C", Unit(Get<DTGLabelTextUnit>("dtgLTUSensor1Value")));
            Assert.Equal("°C", Unit(Get<DTGLabelTextUnit>("dtgLTULowTrim2")));
            Assert.Equal(new[] { "Trim low", "Sensor 2", "Sensor matching" }, new[] { Get<Button>("btnTrimLow1").Text, Get<GroupBox>("grpbxSensor2").Text, Get<Button>("btnSensorMatch").Text });
            Assert.Empty(Dlg.Shown);
        }

        [Fact]
        public void NavigationTreeHasTheRootCalibrationAndShowsFromTheViewMenu()
        {
            Open("Calibration");
            RadTreeView tree = Get<RadTreeView>("radTreeView1");
            Assert.Equal("Calibration", tree.Nodes[0].Text);
            // The tree panel starts collapsed although the Navigation menu item starts checked, so
            // two clicks are needed before it shows.
            Assert.True(Get<SplitContainer>("splitContainer1").Panel1Collapsed);

            Header.NavigationToolStripMenuItem.PerformClick(); // starts checked: the first click hides
            Header.NavigationToolStripMenuItem.PerformClick();

            Assert.False(Get<SplitContainer>("splitContainer1").Panel1Collapsed);
            Assert.True(tree.Visible);
        }

        [Theory]
        [InlineData("btnTrimLow1", "CALIBRATION_LOWTRIM1", "dtgLTULowTrim1", "TB1__CAL_POINT_LO1")]
        [InlineData("btnTrimHigh1", "CALIBRATION_HIGHTRIM1", "dtgLTUTrimHigh1", "TB1__CAL_POINT_HI1")]
        [InlineData("btnTrimLow2", "CALIBRATION_LOWTRIM2", "dtgLTULowTrim2", "TB1__CAL_POINT_LO2")]
        [InlineData("btnTrimHigh2", "CALIBRATION_HIGHTRIM2", "dtgLTUTrimHigh2", "TB1__CAL_POINT_HI2")]
        public void TrimButtonTakesTheEnteredTrimPointToTheDevice(string button, string sequence, string field, string item)
        {
            Open("Calibration", "TB1__LIN_TYPE2=102");
            Type(field, "0.5");
            // After leaving the field, 0.5 is in Store only. The device must still hold another
            // value, or the check after the press would prove nothing.
            Assert.Equal(0.5, Store(item));
            Assert.NotEqual(0.5, Device(item));

            Press(button);

            // Each trim button runs its own sequence. The entered point then reaches the device,
            // and the sequence item reads Sequence.Idle, compared as a double.
            Assert.Equal(sequence, runtime.Manager.SequenceLog.Last());
            Assert.Equal(0.5, Device(item));
            Assert.Equal((double)Sequence.Idle, Store(sequence));
        }

        [Fact]
        public void TrimOnAWriteLockedDeviceShowsWriteProtectionAndTheDeviceKeepsItsValue()
        {
            // With PB__WRITE_LOCKING=0 the press shows exactly one write-protection message, and
            // LO1 keeps its device value of -10.
            Open("Calibration", "PB__WRITE_LOCKING=0");
            Type("dtgLTULowTrim1", "0.5");
            Press("btnTrimLow1");

            Assert.Equal(new[] { "Write protection: The device is write protected." }, Dlg.Shown);
            Assert.Equal(-10.0, Device("TB1__CAL_POINT_LO1"));
        }

        [Theory]
        [InlineData("btnResetTrim1", "CALIBRATION_RESET_TRIM1")]
        [InlineData("btnResetTrim2", "CALIBRATION_RESET_TRIM2")]
        public void ResetButtonStartsItsSequence(string button, string sequence)
        {
            Open("Calibration", "TB1__LIN_TYPE2=102");
            // A reset has no value field, so the press alone starts its sequence and leaves the
            // sequence item at Idle.
            Press(button);
            Assert.Equal(sequence, runtime.Manager.SequenceLog.Last());
            Assert.Equal((double)Sequence.Idle, Store(sequence));
        }

        [Fact]
        public void MatchSensorsCopiesSensor1ValueIntoTheSensor2LowTrimPoint()
        {
            Open("Calibration", "TB1__LIN_TYPE2=102", "TB1__SECONDARY_VALUE_1__Value=23.4");
            // Matching copies the sensor 1 reading, 23.4, into LO2 in Store and in the field. The
            // device gets it only once Trim low 2 is pressed.
            Press("btnSensorMatch");

            Assert.Equal(23.4, Store("TB1__CAL_POINT_LO2"));
            Assert.Equal("23.40", Shown("dtgLTULowTrim2"));
            Press("btnTrimLow2");
            Assert.Equal(23.4, Device("TB1__CAL_POINT_LO2"));
        }

        [Theory]
        [InlineData(251, false)]
        [InlineData(102, true)]
        public void Sensor2TypeDecidesTheSensor2GroupAndMatchButton(int type, bool enabled)
        {
            // Type 251 disables sensor 2's group and the match button, and 102 enables them.
            // Sensor 1's group stays enabled in both cases, and the stored type reads back as a
            // double.
            Open("Calibration", "TB1__LIN_TYPE2=" + type);
            Assert.Equal((double)type, Store("TB1__LIN_TYPE2"));
            Assert.Equal(enabled, Get<GroupBox>("grpbxSensor2").Enabled);
            Assert.Equal(enabled, Get<Button>("btnSensorMatch").Enabled);
            Assert.True(Get<GroupBox>("grpbxSensor1").Enabled);
        }

        [Fact]
        public void SwitchingSensor2OffWhileOpenDisablesItsGroup()
        {
            Open("Calibration", "TB1__LIN_TYPE2=102");
            // A type change put while the view is open updates the group at once, in both
            // directions, without reopening.
            runtime.Manager.Put("TB1__LIN_TYPE2", 251, 0x01);
            Assert.False(Get<GroupBox>("grpbxSensor2").Enabled);
            runtime.Manager.Put("TB1__LIN_TYPE2", 102, 0x01);
            Assert.True(Get<GroupBox>("grpbxSensor2").Enabled);
        }

        [Theory]
        [InlineData(SV4USER.engineer, true)]
        [InlineData(SV4USER.OPERATOR, false)]
        public void ButtonsFollowTheUserLevel(SV4USER level, bool enabled)
        {
            // Opened unlocked at the given user level: engineer enables all seven buttons,
            // OPERATOR none.
            Open("Calibration", level, false, "TB1__LIN_TYPE2=102");
            Assert.Equal(enabled ? Buttons : new string[0], Enabled());
        }

        [Fact]
        public void LockedAtOpenDisablesTheButtons()
        {
            // Locked at open, even an engineer gets no enabled button.
            Open("Calibration", SV4USER.engineer, true);
            Assert.Empty(Enabled());
        }

        [Fact]
        public void ButtonsFollowTheFdtLockWhileOpen()
        {
            Open("Calibration", "TB1__LIN_TYPE2=102");
            Assert.Equal(Buttons, Enabled());

            // Setting the frame's lock item disables every button. The press that follows starts
            // nothing, so the last sequence is still READ_SENSOR2 from opening.
            runtime.Manager.Put("&&private_Fdt&&Locked", true, 0x01);
            Assert.Empty(Enabled());
            Press("btnTrimLow1");
            Assert.Equal("READ_SENSOR2", runtime.Manager.SequenceLog.Last());

            runtime.Manager.Put("&&private_Fdt&&Locked", false, 0x01);
            // Clearing the lock enables all seven buttons again without reopening.
            Assert.Equal(Buttons, Enabled());
        }

        [Fact]
        public void CloseDiscardsPendingEditsAndClosesTheWindow()
        {
            Open("Calibration");
            Type("dtgLTUTrimHigh1", "99");
            // The typed 99 is in Store before Close.
            Assert.Equal(99.0, Store("TB1__CAL_POINT_HI1"));

            PressBar("Close");

            Assert.True(window.IsDisposed);
            // After Close, Store is back at 120 and the device still holds 120, so the typed value
            // was never written.
            Assert.Equal(120.0, Store("TB1__CAL_POINT_HI1"));
            Assert.Equal(120.0, Device("TB1__CAL_POINT_HI1"));
        }

        [Fact]
        public void MenuCloseDiscardsPendingEditsAndClosesTheWindow()
        {
            Open("Calibration");
            Type("dtgLTULowTrim1", "3");
            // The header's Close menu item gives the same result as the bar's Close: the window is
            // disposed and LO1 is back to -10 in Store.
            Header.CloseToolStripMenuItem.PerformClick();
            Assert.True(window.IsDisposed);
            Assert.Equal(-10.0, Store("TB1__CAL_POINT_LO1"));
        }

        [Fact]
        public void PrepareToReleaseFromTheFrameClosesTheWindow()
        {
            Open("Calibration");
            // Setting the frame's prepare-to-release item disposes the window without any button
            // press.
            runtime.Manager.Put("&&private&&PreparetoReleaseComm", true, 0x01);
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public void ConnectionEnablesAndDisablesTheView()
        {
            Open("Calibration");
            // View.Enabled follows the connection: it turns false after GoOffline and true again
            // after GoOnline.
            Assert.True(View.Enabled);
            runtime.GoOffline();
            Assert.False(View.Enabled);
            runtime.GoOnline();
            Assert.True(View.Enabled);
        }

        [Fact]
        public void HelpMenuToolbarAndF1ShowTheHelp()
        {
            Open("Calibration");
            Header.HelpDTMToolStripMenuItem.PerformClick();
            Header.IdentficationToolStripMenuItem.PerformClick(); // shows the toolbar
            Header.HeaderBarToolStripHelpButton.PerformClick();
            // OnHelpRequested is protected, so it is invoked by reflection, as F1 would raise it.
            typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(View, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) }); // F1
            // The menu item, the toolbar button and F1 each open one Help window, three in all.
            Assert.Equal(3, Windows("Help"));
        }

        [Fact]
        public void AboutAsksTheFrameForTheAboutBox()
        {
            Open("Calibration");
            Header.AboutToolStripMenuItem.PerformClick();

            // About opens no dialog in the view. Instead it writes three private frame items: an
            // invoke id that must parse as a Guid, the view name and the FDT operation.
            string invokeId = (string)Store("&&private_FDT&&FDT_InvokeId");
            Assert.True(Guid.TryParse(invokeId, out _));
            Assert.Equal("DRAVEVIO.DTM500.Library.DTGAbout", Store("&&private_FDT&&ActiveX_Viewname"));
            Assert.Equal("IFdtActiveX::OpenActiveXControlRequest", Store("&&private_FDT&&FDT_Operation"));
            Assert.Empty(Dlg.Shown);
        }

        [Fact]
        public void PrintShowsThePrintView()
        {
            Open("Calibration");
            Header.IdentficationToolStripMenuItem.PerformClick(); // the toolbar, with Print, shows when Identification is cleared
            Assert.True(Header.HeaderBarToolStripPrintButton.Visible);

            Header.HeaderBarToolStripPrintButton.PerformClick();

            // The print button opens exactly one Print window.
            Assert.Equal(1, Windows("Print"));
        }

        [Fact]
        public void HeaderLayoutFollowsTheViewMenu()
        {
            Open("Calibration");
            // Clearing Identification gives menu plus toolbar. Clearing Toolbar then leaves only
            // the menu bar, and checking Identification again gives menu plus identification with
            // its button checked.
            Header.IdentficationToolStripMenuItem.PerformClick();
            Assert.True(Header.ShowMenuAndTool);
            Assert.False(Header.ShowMenuAndIdent);
            Assert.False(Header.CheckIdentificationButton);

            Header.ToolBarToolStripMenuItem.PerformClick();
            Assert.True(Header.ShowOnlyMenuBar);

            Header.IdentficationToolStripMenuItem.PerformClick();
            Assert.True(Header.ShowMenuAndIdent);
            Assert.False(Header.ShowMenuAndTool);
            Assert.True(Header.CheckIdentificationButton);
        }

        [Fact]
        public void LaunchedFromMdiShowsOnlyTheToolbar()
        {
            Open("Calibration");
            ((IResource)View).IsLaunchedfromMDI = true;
            // Setting IsLaunchedfromMDI after opening leaves only the toolbar. It also empties the
            // menu strip and hides the status bar and the print button.
            Assert.True(Header.ShowOnlyToolBar);
            Assert.Empty(Header.HeaderBarMenuStrip.Items);
            Assert.False(Get<DTGStatusBar>("dtgStatusBar1").Visible);
            Assert.False(Header.HeaderBarToolStripPrintButton.Visible);
        }

        [Fact]
        public void LanguageChangeReachesTheView()
        {
            Open("Calibration");
            // A country code put as a double reaches the view's private culture as its LCID.
            runtime.Manager.Put("&&private&&CountryCode", 1031.0, 0x01);
            Assert.Equal(1031, Field<CultureInfo>("objCurrentCulture").LCID);
        }

        [Fact]
        public void ClosingTheWindowReleasesTheView()
        {
            Open("Calibration");
            Calibration view = View;
            IAlwaysView always = (IAlwaysView)runtime.StartAlways;
            window.Close();

            // After Close the view's objSvItems is null.
            Assert.Null(typeof(Calibration).GetField("objSvItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view));
            runtime.GoOffline();
            // Later connection, lock and country-code changes no longer reach the closed view: it
            // stays enabled while offline, and its culture keeps LCID 1033.
            Assert.True(view.Enabled); // no longer notified
            runtime.Manager.Put("&&private_Fdt&&Locked", true, 0x01); // its lock handler is gone
            runtime.Manager.Put("&&private&&CountryCode", 1031.0, 0x01);
            Assert.Equal(1033, ((CultureInfo)typeof(Calibration).GetField("objCurrentCulture", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).LCID);
        }
    }
}
