/*
 * Calls the dataset callbacks of the IDTMStartAlwaysCallback returned by runtime.StartAlways. The
 * runtime is started and taken online in the constructor, and xUnit builds a new instance for each
 * test, so each test gets its own Runtime and simulated device. Tests change device or store
 * values through runtime.Manager and check that comparison, status and verification results
 * follow.
 */
using System.Collections.Generic;
using System.Linq;
using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>The frame's dataset callbacks on AlwaysView, online on the simulated device.</summary>
    public class CallbackTests
    {
        private readonly Runtime runtime = new Runtime();
        private IDTMStartAlwaysCallback Dtm { get { return runtime.StartAlways; } }

        public CallbackTests()
        {
            runtime.Start();
            runtime.GoOnline();
        }

        [Fact]
        public void DiagnosisDatasetIsCompatibleUntilTheDeviceChanges()
        {
            DatasetItem[] dataset = null;
            // The fetched diagnosis dataset holds the device's TAG, TT-101.
            Assert.True(Dtm.FetchDatasetforDiagnosisComparison(ref dataset));
            Assert.Contains(dataset, d => d.Parameter == "TAG" && d.Value == "TT-101");

            // flag starts Incompatible, so a Compatible result proves the call wrote it.
            var flag = DatasetComparisonStatusFlag.DatasetStatus_Incompatible;
            StatusInformation[] info = null;
            Assert.True(Dtm.CompareOnlineDiagnosisDataset(ref flag, ref info));
            Assert.Equal(DatasetComparisonStatusFlag.DatasetStatus_Compatible, flag);

            // Changing one device value makes the next comparison Incompatible. Exactly one named
            // status entry then describes that item as a values mismatch; unnamed entries may also
            // be present.
            runtime.Manager.Device["TB1__BIAS_1"] = 1.5;
            Assert.True(Dtm.CompareOnlineDiagnosisDataset(ref flag, ref info));
            Assert.Equal(DatasetComparisonStatusFlag.DatasetStatus_Incompatible, flag);
            StatusInformation entry = Assert.Single(info, i => i.name != null);
            Assert.Equal("TB1__BIAS_1", entry.name);
            Assert.StartsWith("values mismatch", entry.description);
        }

        [Fact]
        public void DeviceStatusReportsTheDiagnosisBitsByTheirText()
        {
            // status starts CRITICAL, so OK proves the call wrote it.
            var status = DeviceStatusFlag.CRITICAL;
            StatusInformation[] info = null;
            Assert.True(Dtm.GetOnlineDeviceStatus(ref status, ref info));
            Assert.Equal(DeviceStatusFlag.OK, status);

            // The first diagnosis byte set to 1 gives CRITICAL, reported by its text, Electronics
            // hardware failure.
            runtime.Manager.Device["PB__DIAGNOSIS"] = new[] { 1, 0, 0, 0 };
            Assert.True(Dtm.GetOnlineDeviceStatus(ref status, ref info));
            Assert.Equal(DeviceStatusFlag.CRITICAL, status);
            Assert.Equal("Electronics hardware failure", Assert.Single(info, i => i.name != null).name);

            // An extension alarm in the upper two of its six bytes.
            runtime.Manager.Device["PB__DIAGNOSIS"] = new[] { 0, 0, 0, 0 };
            runtime.Manager.Device["PB__DIAGNOSIS_EXTENSION"] = new[] { 0, 0, 0, 0, 0, 1 };
            // The 1 in byte index 5 matches bit 40 (5 × 8). The bit is reported by the text added
            // here to the DiagnosisExtension enumeration.
            runtime.Manager.Enumerations["DiagnosisExtension"].Add(new KeyValuePair<int, string>(40, "Extension bit 40"));
            Assert.True(Dtm.GetOnlineDeviceStatus(ref status, ref info));
            Assert.Equal(DeviceStatusFlag.CRITICAL, status);
            Assert.Equal("Extension bit 40", Assert.Single(info, i => i.name != null).name);
        }

        [Fact]
        public void VerifyDatasetFailsOnAValueOutOfItsRange()
        {
            Assert.True(Dtm.VerifyDataset());
            // 20000 lies outside TB1__BIAS_1's range, so verification fails.
            runtime.Manager.Put("TB1__BIAS_1", 20000.0);
            Assert.False(Dtm.VerifyDataset());
        }

        [Fact]
        public void SingleDataAccessDatasetHoldsEveryEntryAndVerifies()
        {
            DatasetItem[] dataset = null;
            Assert.True(Dtm.FetchDatasetforSingleDataAccess(ref dataset, SingleDataAccessType.Read_Dataset));
            // Runtime.Entries gives the flat list of entries. The count of 161 and the first and
            // last names pin the item order, so adding or reordering items changes these asserts.
            DatasetItem[] entries = Runtime.Entries(dataset);
            Assert.Equal(161, entries.Length);
            Assert.Equal("AI1__PV_SCALE_0", entries[0].Parameter);
            Assert.Equal("PB__ID_PROFILE_SELECT", entries.Last().Parameter);

            StatusInformation[] info = null;
            // Writing back the fetched entries unchanged yields no named status entry.
            Assert.True(Dtm.VerifyDatasetandUpdateforSingleDataAccess(ref entries, ref info, SingleDataAccessType.WriteViewData));
            Assert.DoesNotContain(info, i => i.name != null);
        }
    }
}
