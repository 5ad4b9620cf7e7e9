/*
 * Tests that each build a runtime, start it, and either move it online or offline or open it
 * through Program.Start with arguments, and then check the connection flag, the registered items,
 * the sequence log, the menu bits, the dialogs shown and the record and device values. The runtime
 * and the items reader are made anew for each test, since xUnit creates a fresh class instance per
 * test. Tests that use Dlg reset its answer and clear its shown list before acting.
 */
using System.Linq;
using System.Windows.Forms;
using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>The start as the frame stand-in does it: AlwaysView joined to the runtime over the simulated device, then online.</summary>
    [Collection("Dlg")]
    public class StartTests
    {
        private readonly Runtime runtime = new Runtime();
        /// <summary>
        /// Reads items through the runtime's manager; it is built only after Start, in the
        /// constructor.
        /// </summary>
        private readonly DTGSVItems items;

        public StartTests()
        {
            runtime.Start();
            items = new DTGSVItems(runtime.Manager, 0);
        }

        /// <summary>
        /// Casts StartAlways on each read, so a start object that is not an IAlwaysView throws
        /// InvalidCastException.
        /// </summary>
        private IAlwaysView Always { get { return (IAlwaysView)runtime.StartAlways; } }

        [Fact]
        public void GoingOnlineRegistersSequencesAndRecordsAndRunsReadFeature()
        {
            runtime.GoOnline();

            Assert.True(Always.IsConnected);
            Assert.Equal(DTGSVItemType.Sequence, items.GetItemByName("WRITE_SIMULATE_COND_STATUS").ItemType);
            Assert.Equal(DTGSVItemType.Record, items.GetItemByName("Slot8_Index72_Read_Write").ItemType);
            // Only the read feature sequence runs on going online.
            Assert.Equal(new[] { "READ_FEATURE" }, runtime.Manager.SequenceLog);
            // AlwaysView answers the Idle after the read with the adjust step, which ends in Idle again.
            Assert.Equal((double)Sequence.Idle, items.GetItemCurrentValue("READ_FEATURE"));
            // The old value holds the step just before the final Idle.
            Assert.Equal((double)Sequence.AdjustActive, items.GetItemOldValue("READ_FEATURE"));
        }

        [Fact]
        public void GoingOfflineClearsIsConnected()
        {
            runtime.GoOnline();
            runtime.GoOffline();
            Assert.False(Always.IsConnected);
        }

        [Fact]
        public void FrameStartTakesAFirstArgumentWithAValueAsADeviceValue()
        {
            // The argument with a value goes into the device values before the calibration window
            // opens, which enables the second sensor group.
            MainWindow main = Program.Start(new Runtime(), new[] { "TB1__LIN_TYPE2=102" });
            main.Show();
            main.Open("Calibration");
            // Single also checks that opening made exactly one owned form.
            Form calibration = main.OwnedForms.Single();
            Assert.True(calibration.Controls.Find("grpbxSensor2", true).Single().Enabled);
            calibration.Close();
            main.Close();
        }

        [Fact]
        public void SaveToDeviceRunsDownloadAndTheOpenViewsReload()
        {
            var frame = new Runtime();
            MainWindow main = Program.Start(frame, new string[0]);
            int reloads = 0;
            ((IAlwaysView)frame.StartAlways).OnDoReload += (s, e) => reloads++;
            main.Open("SaveToDevice");
            Assert.Equal("DOWNLOAD", frame.Manager.SequenceLog.Last());
            Assert.Equal(1, reloads);
            main.Close();
        }

        [Fact]
        public void FirmwareUpdateIsHiddenForAnOperator()
        {
            runtime.GoOnline(SV4USER.OPERATOR);
            // The mask is zero only when the Visible bit is cleared.
            Assert.Equal(0, runtime.MenuBits("FirmwareUpdate") & (int)MenuStates.Visible);
            // Equal here needs Reset to carry exactly these two flags and no others.
            Assert.Equal(MenuStates.Visible | MenuStates.Enabled, (MenuStates)runtime.MenuBits("Reset"));
        }

        [Fact]
        public void ListedReadFailureShowsReadErrorAndIdlesTheRecord()
        {
            runtime.GoOnline();
            // Code 176 is handled as a listed failure: a read error dialog shows and the record
            // goes idle, while the upload still returns OK.
            runtime.Manager.RecordErrors["Slot8_Index72_Read_Write"] = 176;
            runtime.Manager.Device["PB__WRITE_LOCKING"] = 0.0;
            Dlg.Answer = DialogResult.OK;
            Dlg.Shown.Clear();

            Assert.Equal(GeneralCodes.OK, Always.StartSequence("UPLOAD", false));

            Assert.Equal(new[] { "Read error: Slot8_Index72_Read_Write\nThe read operation failed." }, Dlg.Shown);
            Assert.Equal((double)RecordState.RECORD_IDLE, items.GetItemCurrentValue("Slot8_Index72_Read_Write"));
            Assert.True(Always.IsWriteProtcted); // the read went on and brought the device's lock code
        }

        [Fact]
        public void UnlistedReadFailureAbortsTheSequence()
        {
            runtime.GoOnline();
            // Code 200 aborts the upload: no dialog shows, and the locking item stays at 2457.0
            // instead of the device's 0.
            runtime.Manager.RecordErrors["Slot8_Index72_Read_Write"] = 200;
            runtime.Manager.Device["PB__WRITE_LOCKING"] = 0.0;
            Dlg.Answer = DialogResult.OK;
            Dlg.Shown.Clear();

            Always.StartSequence("UPLOAD", false);

            Assert.Empty(Dlg.Shown);
            Assert.Equal(2457.0, items.GetItemCurrentValue("PB__WRITE_LOCKING"));
            Assert.False(Always.IsWriteProtcted);
        }
    }
}
