/*
 * Drives the DeviceReset and PNO_ID pages through their real buttons and combos against the
 * simulated transmitter. Dialog answers are preset through Dlg.Answer, and every message shown is
 * collected in Dlg.Shown. Each test opens the page with Open, hooks DriveProgress where a restart
 * wait is expected, picks a value with Choose and clicks. It then checks the manager's sequence
 * log, the device's item values, the progress entries and the Connect notifications. DriveProgress
 * must be hooked before the click, because the progress window's Shown event is where the ticks
 * are raised and the entry is recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>The Extras pages DeviceReset and PNO_ID opened as the frame opens them (through the page host), online on the simulated transmitter.</summary>
    [Collection("Dlg")]
    public class ExtrasTests : PageTests
    {

        /// <summary>
        /// Read straight from the store rather than from the notification list, so it gives the
        /// Connect state at the moment of the check.
        /// </summary>
        private string Connect { get { return Convert.ToString(runtime.Manager.GetValue("&&private&&Connect")); } }

        /// <summary>
        /// Expected progress entries as DriveProgress builds them: the progress window's title, ":
        /// " and the text of its last label.
        /// </summary>
        private const string Restart = "Reset: The device is restarting. Please wait...";
        private const string PnoRestart = "Ident number setting: The device is restarting. Please wait...";
        /// <summary>The Connect notifications of a reconnect: offline, then online (ConnectState values).</summary>
        private static readonly string[] Reconnected = { "0", "1" };

        // ---- DeviceReset ----

        [Fact]
        public void DeviceResetCaptionsAreTranslated()
        {
            Open("DeviceReset");
            Assert.Equal("Reset", Get<Button>("btnReset").Text);
            Assert.Equal("Device reset", Get<GroupBox>("gbDeviceReset").Text);
            Assert.Equal("No reset", Combo(Get<DTGLblCmbUnit>("dtgLblCmbUnit1")).Text);
        }

        /// <summary>
        /// With Yes and "Restart with defaults", the log holds the open's READ_FEATURE, the
        /// MASTERRESET and a second READ_FEATURE that only follows the reconnect, so those three
        /// entries prove the whole round trip.
        /// </summary>
        [Fact]
        public void DeviceResetWithRestartRunsMasterResetWaitsForTheRestartAndReconnects()
        {
            Open("DeviceReset");
            var page = Page<DeviceReset>();
            DriveProgress(page);
            var active = new List<string>();
            // Created before the click, so the CommunicationActive changes made during the reset
            // are caught; the Watch constructor empties the list after its first read, so only
            // later changes count.
            new Watch(runtime.Manager, "&&private&&CommunicationActive", active);
            Dlg.Answer = DialogResult.Yes;

            Choose("dtgLblCmbUnit1", "Restart with defaults");
            Get<Button>("btnReset").PerformClick();

            Assert.Equal(new[] { "Reset: Do you really want to reset the device?" }, Dlg.Shown);
            Assert.Equal(new[] { "READ_FEATURE", "MASTERRESET", "READ_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.Equal(new[] { Restart }, progress);
            // The restart dropped communication; after the wait the page asked to connect and the frame went online again.
            Assert.Equal(Reconnected, connects);
            Assert.True(((IAlwaysView)runtime.StartAlways).IsConnected);
            // The 10 s fallback was armed with CommunicationActive and cancelled by the connection.
            Assert.Equal(new[] { "True", "False" }, active);
            // The private fallback timer is read by reflection; it being disabled means the
            // connection arrived before it fired.
            Assert.False(((System.Timers.Timer)typeof(DeviceReset).GetField("tmrElapTimer", Private).GetValue(page)).Enabled);
            // The transmitter executed the command (it reads 0 again) and the page shows the value read after the reconnect.
            Assert.Equal(0.0, runtime.Manager.Device["PB__FACTORY_RESET"]);
            Assert.Equal("No reset", Combo(Get<DTGLblCmbUnit>("dtgLblCmbUnit1")).Text);
        }

        /// <summary>
        /// With the frame's reconnect handler removed, the page's first connect request goes
        /// unanswered, so the page stays offline with its fallback timer running. Re-adding the
        /// handler and calling the timer's Elapsed handler by hand stands in for the 10 s wait.
        /// </summary>
        [Fact]
        public void DeviceResetFallbackConnectsAfterTenSecondsWhenTheFirstRequestBroughtNoConnection()
        {
            Open("DeviceReset");
            var page = Page<DeviceReset>();
            DriveProgress(page);
            var active = new List<string>();
            new Watch(runtime.Manager, "&&private&&CommunicationActive", active);
            Dlg.Answer = DialogResult.Yes;
            runtime.Manager.ConnectRequested -= runtime.Reconnect; // the frame does not answer the first request
            Choose("dtgLblCmbUnit1", "Restart with defaults");
            Get<Button>("btnReset").PerformClick();
            var fallback = (System.Timers.Timer)typeof(DeviceReset).GetField("tmrElapTimer", Private).GetValue(page);
            Assert.Equal("0", Connect);
            Assert.True(fallback.Enabled);
            Assert.Equal(new[] { "True" }, active);

            runtime.Manager.ConnectRequested += runtime.Reconnect;
            // The fallback timer's own Elapsed handler, raised now instead of after 10 s.
            typeof(DeviceReset).GetMethod("tmrElapTimer_Elapsed", Private).Invoke(page, new object[] { fallback, null });

            // The handler ran with the timer as sender and null event args; these checks show it
            // stopped the timer and got the connection that the first request did not.
            Assert.False(fallback.Enabled);
            Assert.Equal(new[] { "True", "False" }, active);
            Assert.Equal("1", Connect);
            Assert.Equal(new[] { "READ_FEATURE", "MASTERRESET", "READ_FEATURE" }, runtime.Manager.SequenceLog);
        }

        /// <summary>
        /// Answering No leaves only the confirmation dialog and the open's READ_FEATURE: nothing is
        /// written, no progress window shows and no reconnect happens.
        /// </summary>
        [Fact]
        public void DeviceResetNoDoesNothing()
        {
            Open("DeviceReset");
            DriveProgress(Page<DeviceReset>());
            Dlg.Answer = DialogResult.No;
            Choose("dtgLblCmbUnit1", "Restart with defaults");
            Get<Button>("btnReset").PerformClick();

            Assert.Single(Dlg.Shown);
            Assert.Equal(new[] { "READ_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.Equal(0.0, runtime.Manager.Device["PB__FACTORY_RESET"]);
            Assert.Empty(progress);
            Assert.Empty(connects);
        }

        /// <summary>
        /// "Warm start" is written through the same MASTERRESET sequence, but no progress window or
        /// reconnect follows. The device keeps the written 2506, whereas after the restart case it
        /// reads 0 again.
        /// </summary>
        [Fact]
        public void DeviceResetOtherKindIsWrittenWithoutTheRestartWait()
        {
            Open("DeviceReset");
            DriveProgress(Page<DeviceReset>());
            Dlg.Answer = DialogResult.Yes;
            Choose("dtgLblCmbUnit1", "Warm start");
            Get<Button>("btnReset").PerformClick();

            Assert.Equal(new[] { "READ_FEATURE", "MASTERRESET" }, runtime.Manager.SequenceLog);
            Assert.Equal(2506.0, runtime.Manager.Device["PB__FACTORY_RESET"]);
            Assert.Empty(progress);
            Assert.Empty(connects);
        }

        /// <summary>
        /// Write locking is set to 0.0 on the device after the page opened. The write then brings
        /// the write-protection message and flags the frame's always view, and no restart wait or
        /// reconnect follows.
        /// </summary>
        [Fact]
        public void DeviceResetOnAWriteProtectedDeviceShowsNoRestartWait()
        {
            Open("DeviceReset");
            DriveProgress(Page<DeviceReset>());
            runtime.Manager.Device["PB__WRITE_LOCKING"] = 0.0;
            Dlg.Answer = DialogResult.Yes;
            Choose("dtgLblCmbUnit1", "Restart with defaults");
            Get<Button>("btnReset").PerformClick();

            Assert.Contains("Write protection: The device is write protected.", Dlg.Shown);
            Assert.True(((IAlwaysView)runtime.StartAlways).IsWriteProtcted);
            Assert.Equal(0.0, runtime.Manager.Device["PB__FACTORY_RESET"]);
            Assert.Empty(progress);
            Assert.Empty(connects);
        }

        /// <summary>
        /// Enabled for USER_SERVICE and engineer while unlocked; maintain, or engineer with the
        /// lock set, disables the button.
        /// </summary>
        [Theory]
        [InlineData(SV4USER.USER_SERVICE, false, true)]
        [InlineData(SV4USER.engineer, false, true)]
        [InlineData(SV4USER.maintain, false, false)]
        [InlineData(SV4USER.engineer, true, false)]
        public void DeviceResetButtonFollowsLockAndUserLevel(SV4USER level, bool locked, bool enabled)
        {
            Open("DeviceReset", level, locked);
            Assert.Equal(enabled, Get<Button>("btnReset").Enabled);
        }

        // ---- PNO_ID ----

        [Fact]
        public void PnoIdCaptionsAreTranslated()
        {
            Open("PNO_ID");
            Assert.Equal("Reset to default", Get<Button>("btnResetToDefault").Text);
            Assert.Equal("Apply", Get<Button>("btnApply").Text);
            Assert.Equal("Ident number setting", Get<GroupBox>("gbPNO_ID").Text);
            Assert.Equal("Manufacturer specific", Combo(Get<DTGLblCmbUnit>("dtgLCUidentNo")).Text);
        }

        /// <summary>
        /// The selector holds 1.0 at open ("Manufacturer specific"); choosing "Profile specific"
        /// and confirming with OK writes it, waits through the restart and reconnects.
        /// </summary>
        [Fact]
        public void PnoIdApplyWritesTheSelectorWaitsForTheRestartAndReconnects()
        {
            Open("PNO_ID");
            // The handler below is added to the progress window's Shown event before DriveProgress
            // adds its own, so it runs first. It takes a snapshot of the Connect notifications
            // before the driven ticks end the wait; a snapshot of only "0" shows communication had
            // already dropped.
            string[] connectsAtWait = null;
            ((Form)typeof(PNO_ID).GetField("frmShowProgress", Private).GetValue(Page<PNO_ID>())).Shown += (s, e) => connectsAtWait = connects.ToArray();
            DriveProgress(Page<PNO_ID>());
            Dlg.Answer = DialogResult.OK;
            Choose("dtgLCUidentNo", "Profile specific");
            Get<Button>("btnApply").PerformClick();

            Assert.Equal(new[] { "Change ident number: The ident number selection will be written to the device. Do you want to continue?" }, Dlg.Shown);
            // The new selection restarted the transmitter: communication had dropped when the wait began.
            Assert.Equal(new[] { "0" }, connectsAtWait);
            // "Profile specific" is held on the device as 0.0, replacing the 1.0 seen in the
            // cancelled case below.
            Assert.Equal(0.0, runtime.Manager.Device["PB__IDENT_NUMBER_SELECTOR"]);
            Assert.Equal(new[] { "READ_FEATURE", "WRITE_PNO_ID", "READ_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.Equal(new[] { PnoRestart }, progress);
            Assert.Equal(Reconnected, connects);
            Assert.True(((IAlwaysView)runtime.StartAlways).IsConnected);
            // After the reconnect the combo shows the value read back from the device, which is
            // the written selection.
            Assert.Equal("Profile specific", Combo(Get<DTGLblCmbUnit>("dtgLCUidentNo")).Text);
        }

        [Fact]
        public void PnoIdApplyCancelledWritesNothing()
        {
            Open("PNO_ID");
            DriveProgress(Page<PNO_ID>());
            Dlg.Answer = DialogResult.Cancel;
            Choose("dtgLCUidentNo", "Profile specific");
            Get<Button>("btnApply").PerformClick();

            Assert.Single(Dlg.Shown);
            Assert.Equal(1.0, runtime.Manager.Device["PB__IDENT_NUMBER_SELECTOR"]);
            Assert.Equal(new[] { "READ_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.Empty(progress);
            Assert.Empty(connects);
        }

        /// <summary>
        /// Apply while offline. connects is cleared after GoOffline so the offline notification is
        /// ignored. No dialog appears, and the selection reaches only the store (0.0) while the
        /// device keeps 1.0. The item handler then reports no pending change, so the edit counts as
        /// committed.
        /// </summary>
        [Fact]
        public void PnoIdApplyOfflineOnlyCommits()
        {
            Open("PNO_ID");
            Choose("dtgLCUidentNo", "Profile specific");
            runtime.GoOffline();
            connects.Clear();
            Get<Button>("btnApply").PerformClick();

            Assert.Empty(Dlg.Shown);
            Assert.Equal(0.0, runtime.Manager.GetValue("PB__IDENT_NUMBER_SELECTOR"));
            Assert.Equal(1.0, runtime.Manager.Device["PB__IDENT_NUMBER_SELECTOR"]);
            Assert.Equal(new[] { "READ_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.Equal(DataState.DATA_UNCHANGED, Get<DTGCtrlItemHandler>("dtgCtrlItemHandler1").ControlDataModifiedStatus());
        }

        /// <summary>
        /// Opened with selector 0 on the device; Reset to default writes 1.0, shown as
        /// "Manufacturer specific", with the same restart wait and reconnect as Apply.
        /// </summary>
        [Fact]
        public void PnoIdResetToDefaultPutsOneWritesItAndReconnects()
        {
            Open("PNO_ID", "PB__IDENT_NUMBER_SELECTOR=0");
            DriveProgress(Page<PNO_ID>());
            Dlg.Answer = DialogResult.OK;
            Get<Button>("btnResetToDefault").PerformClick();

            Assert.Equal(new[] { "Default ident number: The ident number selection will be reset to its default. Do you want to continue?" }, Dlg.Shown);
            Assert.Equal(1.0, runtime.Manager.Device["PB__IDENT_NUMBER_SELECTOR"]);
            Assert.Equal(new[] { "READ_FEATURE", "WRITE_PNO_ID", "READ_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.Equal(new[] { PnoRestart }, progress);
            Assert.Equal(Reconnected, connects);
            Assert.Equal("Manufacturer specific", Combo(Get<DTGLblCmbUnit>("dtgLCUidentNo")).Text);
        }

        /// <summary>
        /// Cancel leaves both the device and the store at the 0 the page opened with.
        /// </summary>
        [Fact]
        public void PnoIdResetToDefaultCancelledWritesNothing()
        {
            Open("PNO_ID", "PB__IDENT_NUMBER_SELECTOR=0");
            Dlg.Answer = DialogResult.Cancel;
            Get<Button>("btnResetToDefault").PerformClick();

            Assert.Single(Dlg.Shown);
            Assert.Equal(0.0, runtime.Manager.Device["PB__IDENT_NUMBER_SELECTOR"]);
            Assert.Equal(0.0, runtime.Manager.GetValue("PB__IDENT_NUMBER_SELECTOR"));
            Assert.Equal(new[] { "READ_FEATURE" }, runtime.Manager.SequenceLog);
        }

        /// <summary>
        /// Same write-protection setup as the DeviceReset case: the selector stays 1.0 on the
        /// device, and no wait or reconnect happens.
        /// </summary>
        [Fact]
        public void PnoIdOnAWriteProtectedDeviceShowsNoRestartWait()
        {
            Open("PNO_ID");
            DriveProgress(Page<PNO_ID>());
            runtime.Manager.Device["PB__WRITE_LOCKING"] = 0.0;
            Dlg.Answer = DialogResult.OK;
            Choose("dtgLCUidentNo", "Profile specific");
            Get<Button>("btnApply").PerformClick();

            Assert.Contains("Write protection: The device is write protected.", Dlg.Shown);
            Assert.Equal(1.0, runtime.Manager.Device["PB__IDENT_NUMBER_SELECTOR"]);
            Assert.Empty(progress);
            Assert.Empty(connects);
        }

        /// <summary>
        /// Both buttons follow one rule: enabled for ROLE_SERVICE and ROLE_ENGINEER while unlocked,
        /// disabled for maintain or when locked.
        /// </summary>
        [Theory]
        [InlineData(SV4USER.ROLE_SERVICE, false, true)]
        [InlineData(SV4USER.ROLE_ENGINEER, false, true)]
        [InlineData(SV4USER.maintain, false, false)]
        [InlineData(SV4USER.ROLE_ENGINEER, true, false)]
        public void PnoIdButtonsFollowLockAndUserLevel(SV4USER level, bool locked, bool enabled)
        {
            Open("PNO_ID", level, locked);
            Assert.Equal(enabled, Get<Button>("btnApply").Enabled);
            Assert.Equal(enabled, Get<Button>("btnResetToDefault").Enabled);
        }
    }
}
