/*
 * Tests the DTM's AlwaysView by putting items into the frame's item store, as the frame or a view
 * would, and checking the values and events the view produces in response. xUnit creates a new
 * instance of the class for each test, so each test gets a fresh Runtime that has loaded
 * Device.txt and started AlwaysView. Tests that run sequences call GoOnline first, and the
 * runtime's store simulates the transmitter's records and its write errors. Dialog answers and the
 * shown-dialog list are static, which is why tests run one at a time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

// The views and the stand-ins share static state (message box answers, the views' shared helper), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRALAVIK.Tests
{
    /// <summary>AlwaysView's reactions to items put as the frame or a view puts them, through the frame's runtime.</summary>
    [Collection("Dlg")]
    public class AlwaysViewTests
    {
        /// <summary>
        /// Without a path, the runtime loads Device.txt from the application's base directory, and
        /// any parsing error there fails every test.
        /// </summary>
        private readonly Runtime runtime = new Runtime();
        private readonly AppletItemManager store;
        /// <summary>
        /// Reads StartAlways on each use, so it is null once the frame's ReleaseStartAlwaysViewRef
        /// has been called.
        /// </summary>
        private IAlwaysView Always { get { return (IAlwaysView)runtime.StartAlways; } }

        public AlwaysViewTests()
        {
            // Start must come before any put: it creates AlwaysView, initializes it with this
            // runtime and registers it with the store, so the view sees the puts that follow.
            runtime.Start();
            store = runtime.Manager;
        }

        [Fact]
        public void ProfileRevisionIsWrittenAsHex()
        {
            // The revision's hex digits become the text: 0x302 is decimal 770, yet the text reads
            // "3.02".
            store.Put("PB__BLOCK_OBJECT__Profile_Revision", 0x302);
            Assert.Equal("3.02", store.GetValue("PB__BLOCK_OBJECT__Profile_Revision_Hex"));
        }

        [Fact]
        public void PrimaryUnitChangeConvertsSensorOneValues()
        {
            store.Put("TB1__SENSOR_MEAS_TYPE", 0);
            store.Put("TB1__PRIMARY_VALUE_UNIT", 1001);
            store.Put("TB1__LOWER_SENSOR_LIMIT", -200.0);
            store.Put("TB1__UPPER_SENSOR_LIMIT", 100.0);
            store.Put("AI1__PV_SCALE_1", 100.0);
            store.Put("TB1__BIAS_1", 0.25);

            // Changing the unit converts the values already stored: -200 becomes -200 × 1.8 + 32 =
            // -328, and 100 becomes 212.
            store.Put("TB1__PRIMARY_VALUE_UNIT", 1002);

            Assert.Equal(-328.0, (double)store.GetValue("TB1__LOWER_SENSOR_LIMIT"), 6);
            Assert.Equal(212.0, (double)store.GetValue("TB1__UPPER_SENSOR_LIMIT"), 6);
            Assert.Equal(212.0, (double)store.GetValue("AI1__PV_SCALE_1"), 6);
            // 0.25 × 1.8 = 0.45, with no +32 added.
            Assert.Equal(0.45, (double)store.GetValue("TB1__BIAS_1"), 6); // an offset: scaled only
            // The external reference junction's maximum follows the converted upper limit.
            Assert.Equal(212.0, (double)store.GetValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE"), 6);
        }

        /// <summary>
        /// Covers all twelve ordered pairs of the four unit codes; for example, 300 from 1000 to
        /// 1001 gives 300 − 273.15 = 26.85, checked to two decimals.
        /// </summary>
        [Theory]
        [InlineData(1000, 300.0, 1001, 26.85)]
        [InlineData(1000, 300.0, 1002, 80.33)]
        [InlineData(1000, 300.0, 1003, 540.0)]
        [InlineData(1001, 100.0, 1000, 373.15)]
        [InlineData(1001, 100.0, 1002, 212.0)]
        [InlineData(1001, 100.0, 1003, 671.67)]
        [InlineData(1002, 212.0, 1000, 373.15)]
        [InlineData(1002, 212.0, 1001, 100.0)]
        [InlineData(1002, 212.0, 1003, 671.67)]
        [InlineData(1003, 540.0, 1000, 300.0)]
        [InlineData(1003, 540.0, 1001, 26.85)]
        [InlineData(1003, 540.0, 1002, 80.33)]
        public void EachTemperatureUnitPairConverts(int from, double value, int to, double expected)
        {
            // The unit is set first so the value is stored in it; the second unit put then
            // converts that value.
            store.Put("TB1__PRIMARY_VALUE_UNIT", from);
            store.Put("TB1__UPPER_SENSOR_LIMIT", value);
            store.Put("TB1__PRIMARY_VALUE_UNIT", to);
            Assert.Equal(expected, (double)store.GetValue("TB1__UPPER_SENSOR_LIMIT"), 2);
        }

        [Theory]
        [InlineData(100, 101, new[] { 255, 255, 255, 255, 255, 255 }, "Print.xml")]
        [InlineData(246, 100, new[] { 255, 255, 0, 0, 0, 0 }, "Print.xml")]
        [InlineData(100, 251, new[] { 255, 0, 0, 0, 0, 0 }, "Print_S2Off.xml")]
        public void SensorCategoriesDecideTheDeviceVariables(int sensor1, int sensor2, int[] variables, string printFile)
        {
            // Sensor two is set before sensor one, the order each sensor test here uses, so the
            // assertions see the state after the sensor-one put.
            store.Put("TB1__LIN_TYPE2", sensor2);
            store.Put("TB1__LIN_TYPE", sensor1);
            // Six entries, one for each device variable: 255 keeps a variable and 0 drops it.
            Assert.Equal(variables, store.GetValue("&&ObjectLimit&&TB1__SENSOR_MEAS_TYPE"));
            // Only the end of the print file path is checked; the value ends with a space and then
            // the file name.
            Assert.EndsWith(" " + printFile, (string)store.GetValue("&&private&&PRINT_FILE"));
        }

        [Fact]
        public void FreeStyleCurveTakesTheCategoryOfItsOutputUnit()
        {
            // The output unit is put before free-style type 240, and with that unit all six
            // variables stay.
            store.Put("TB1__FIXPOINT_OUT_UNIT_1", 1001);
            store.Put("TB1__LIN_TYPE2", 100);
            store.Put("TB1__LIN_TYPE", 240);
            Assert.Equal(new[] { 255, 255, 255, 255, 255, 255 }, store.GetValue("&&ObjectLimit&&TB1__SENSOR_MEAS_TYPE"));
        }

        [Fact]
        public void TagAndDescriptorAreCopiedToTheFrameItems()
        {
            store.Put("TAG", "tank 4 inlet");
            store.Put("PB__DESCRIPTOR", "return line");
            // The frame items receive upper-case copies of the texts.
            Assert.Equal("TANK 4 INLET", store.GetValue("&&private_PM&&TagName"));
            Assert.Equal("RETURN LINE", store.GetValue("&&private_PM&&Descriptor"));
        }

        [Fact]
        public void WriteLockingOtherThan999ProtectsTheDevice()
        {
            // 0 protects the device; of the values tested, only 0x999 leaves it writable.
            store.Put("PB__WRITE_LOCKING", 0);
            Assert.True(Always.IsWriteProtcted);
            store.Put("PB__WRITE_LOCKING", 0x999);
            Assert.False(Always.IsWriteProtcted);
        }

        [Fact]
        public void FdtLockRaisesLockStatusAndUserLevelIsKept()
        {
            var raised = new List<CustomEventArgs>();
            ((AlwaysView)Always).FDTLockStatus += (s, e) => raised.Add(e);
            store.Put("&&private_Fdt&&Locked", true);
            store.Put("&&private&&UserLevel", (double)SV4USER.OPERATOR);
            // Two puts raise a single lock event; changing the user level does not raise another.
            Assert.Single(raised);
            Assert.True(Always.GetFDTLockStatus);
            Assert.Equal(SV4USER.OPERATOR, Always.UserLevel);
        }

        [Fact]
        public void LanguageChangeReachesTheViewsWithTheNewCode()
        {
            var codes = new List<int>();
            Always.OnCultureChanged += (s, e) => codes.Add(e.CountryCode());
            // The new code reaches OnCultureChanged once.
            store.Put("&&private&&CountryCode", 1031);
            Assert.Equal(new[] { 1031 }, codes);
            Assert.Equal(1031, Always.GetCountryCode);
        }

        [Fact]
        public void PaOptionsAndVersionAreAnswered()
        {
            // The DTM version must be in the general section before the put with flag 0x08,
            // because the view answers Version from it.
            store.GeneralSection["DTMVersion"] = "1.2.3";
            store.Put("&&private&&PAModulesAreMutuallyExclusive", false);
            store.Put("Version", "?", 0x08);
            // The view replaces the false just put with true.
            Assert.Equal(true, store.GetValue("&&private&&PAModulesAreMutuallyExclusive"));
            Assert.Equal("1.2.3", store.GetValue("Version"));
        }

        [Theory]
        [InlineData("DOWNLOAD")]
        [InlineData("READ_DIAG_SIMLN")]
        [InlineData("WRITE_PNO_ID")]
        public void SequenceEndRaisesTheViewsEvent(string sequence)
        {
            var raised = new List<string>();
            Always.OnDoReload += (s, e) => raised.Add("DOWNLOAD");
            Always.OnDiagSimulate += (s, e) => raised.Add("READ_DIAG_SIMLN");
            Always.OnProfileRead += (s, e) => raised.Add("WRITE_PNO_ID");
            runtime.GoOnline();
            // Going online can itself raise view events, so the list is cleared before the
            // sequence under test runs.
            raised.Clear();
            Assert.Equal(GeneralCodes.DTM_OK, Always.StartSequence(sequence, false));
            Assert.Equal(new[] { sequence }, raised);
        }

        [Fact]
        public void ReleaseUnregistersAlwaysView()
        {
            // After the release request, the view no longer copies TAG into the frame item.
            store.Put("&&private&&PreparetoRelease", true);
            store.Put("TAG", "after release");
            Assert.NotEqual("AFTER RELEASE", store.GetValue("&&private_PM&&TagName"));
        }

        [Theory]
        [InlineData("Slot8_Index72_Read_Write", 187, "Trim value")]
        [InlineData("Slot8_Index73_Read_Write", 177, "Write error")]
        public void WriteFailureCodesAreAnswered(string record, int code, string caption)
        {
            runtime.GoOnline();
            // The answer is preset so the dialog returns at once instead of waiting for input.
            Dlg.Answer = DialogResult.OK;
            Dlg.Shown.Clear();
            // Makes the store fail this record's write with the given code, and the view is
            // expected to show a dialog whose caption matches that code.
            runtime.Manager.RecordErrors[record] = code;
            store.Put("TB1__BIAS_1", 1.0);

            Always.StartSequence("DOWNLOAD", false);

            Assert.StartsWith(caption + ": ", Assert.Single(Dlg.Shown));
            Assert.False(Always.IsWriteProtcted);
            // The device's value must still equal what was put, and the failure must not leave the
            // view write-protected.
            Assert.Equal(1.0, store.Device["TB1__BIAS_1"]);
        }

        [Fact]
        public void FourWireSensorOneSwitchesSensorTwoOff()
        {
            store.Put("TB1__LIN_TYPE", 102);
            store.Put("TB1__LIN_TYPE2", 100);
            store.Put("TB1__SENSOR_CONNECTION", 1);
            // Moving from connection 1 to 2 turns sensor two off: it becomes 251, the code the
            // print test pairs with Print_S2Off.xml.
            store.Put("TB1__SENSOR_CONNECTION", 2);
            Assert.Equal(251.0, store.GetValue("TB1__LIN_TYPE2"));
        }

        [Fact]
        public void CurveEndPointsSetTheLimitsOfAFreeStyleSensor()
        {
            store.Put("TB1__LIN_TYPE", 240);
            store.Put("PRIMARY_SENSOR_UNITS", 1001);
            // A free-style sensor takes its limits from the first and last fixpoints, indexes 0
            // and 31.
            store.Put("TB1__FIXPOINT_1_Y[0]", -20.0);
            store.Put("TB1__FIXPOINT_1_Y[31]", 80.0);
            Assert.Equal(-20.0, store.GetValue("TB1__LOWER_SENSOR_LIMIT"));
            Assert.Equal(80.0, store.GetValue("TB1__UPPER_SENSOR_LIMIT"));
        }

        [Fact]
        public void SensorUnitAndOutputUnitChangesFollowThrough()
        {
            store.Put("TB1__SENSOR_MEAS_TYPE", 0);
            store.Put("PRIMARY_SENSOR_UNITS", 1003);
            // The view replaces the sensor unit 1003 with 1001 in both items, but accepts 1281.
            Assert.Equal(1001.0, store.GetValue("TB1__PRIMARY_VALUE_UNIT"));
            Assert.Equal(1001.0, store.GetValue("PRIMARY_SENSOR_UNITS"));
            store.Put("PRIMARY_SENSOR_UNITS", 1281);
            Assert.Equal(1281.0, store.GetValue("TB1__PRIMARY_VALUE_UNIT"));

            store.Put("AI1__OUT_SCALE__Units_Index", 1001);
            store.Put("AI1__OUT_SCALE__EU_at_100", 100.0);
            store.Put("AI1__OUT_SCALE__Units_Index", 1000);
            // A change of output unit converts the scale too: 100 at 1001 becomes 373.15 at 1000.
            Assert.Equal(373.15, (double)store.GetValue("AI1__OUT_SCALE__EU_at_100"), 2);
        }

        [Fact]
        public void FeatureBitsOfTheDeviceSetTheStatusKind()
        {
            // The same array goes into the simulated transmitter and into the store; with 2 as its
            // first element, the view reports expanded status and not condensed status.
            store.Device["PB__FEATURE__Enabled"] = new[] { 2, 0, 0, 0 };
            store.Put("PB__FEATURE__Enabled", new[] { 2, 0, 0, 0 });
            Assert.Equal(false, store.GetValue("&&private&&PROFIBUSCondensedStatus"));
            Assert.Equal(true, store.GetValue("&&private&&PROFIBUSExpandedStatus"));
        }
    }
}
