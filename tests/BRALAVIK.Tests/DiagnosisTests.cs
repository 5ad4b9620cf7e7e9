/*
 * Tests the diagnosis tree in its overview, simulation and two output-mask modes. Each mode is
 * opened by function name through Open with optional item settings. Helpers find the RadTreeView
 * by name, walk its nodes to find one by text, read store values from runtime.Manager and reach
 * private DiagnosisTree members by reflection. Ticks are set through RadTreeNode.Checked. Commits,
 * discards and data state go through IRegUnregister.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Telerik.WinControls.UI;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>The diagnosis tree in its four modes, opened online through the page host as the frame opens it.</summary>
    [Collection("Dlg")]
    public class DiagnosisTests : PageTests
    {
        /// <summary>
        /// Opens the function and returns its DiagnosisTree page, for tests that need the tree
        /// object itself.
        /// </summary>
        private DiagnosisTree OpenTree(string function, params string[] deviceValues)
        {
            Open(function, deviceValues);
            return Page<DiagnosisTree>();
        }

        private RadTreeNode Root
        {
            // With true, Controls.Find searches all descendants. Single throws unless exactly one
            // tvwDiagnosisSettings exists, and the root is its first node.
            get { return ((RadTreeView)window.Controls.Find("tvwDiagnosisSettings", true).Single()).Nodes[0]; }
        }

        private RadTreeNode Node(string text)
        {
            // Single throws if no node or more than one has the text, so each text used must be
            // unique below the root. The root itself is never matched.
            return All(Root).Single(n => n.Text == text);
        }

        private static IEnumerable<RadTreeNode> All(RadTreeNode node)
        {
            // A pre-order walk, recursive, that leaves the root out. For areas A and B with a
            // message M under A, it yields A, M, B.
            return node.Nodes.SelectMany(n => new[] { n }.Concat(All(n)));
        }

        private object Stored(string name)
        {
            // Reads from the manager's store, unlike runtime.Manager.Device, which holds the
            // simulated device's values.
            return runtime.Manager.GetValue(name);
        }

        private static object Call(DiagnosisTree tree, string method, params object[] args)
        {
            // Finds a non-public instance method by name. An overloaded name makes GetMethod throw
            // AmbiguousMatchException, and a missing one yields null and a NullReferenceException.
            return typeof(DiagnosisTree).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, args);
        }

        /// <summary>Runs the window's messages until the condition holds or the time is up; the time it took.</summary>
        private static TimeSpan Until(Func<bool> condition, TimeSpan limit)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < limit)
            {
                // Runs queued window messages on the test thread while it waits, and the sleep
                // keeps the loop from spinning. The elapsed time is returned even when the limit
                // passed, so callers check the condition again.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return watch.Elapsed;
        }

        [Fact]
        public void OverviewShowsTheDeviceOkWithTheSixAreasAndNoMessage()
        {
            Open("DiagnosisOverview");
            Assert.Equal("Device : OK", Root.Text);
            // With nothing active, the root reads OK with six areas, and every message node under
            // them is hidden.
            Assert.Equal(new[] { "Electronics", "Sensor/Actuator", "Installation/Startup", "Process", "Operating conditions", "Others" },
                Root.Nodes.Select(n => n.Text));
            Assert.Equal((int)ImageListIconIndex.Ok, Root.ImageIndex);
            Assert.True(Root.Nodes.SelectMany(a => a.Nodes).All(m => !m.Visible));
        }

        [Fact]
        public void OverviewShowsAnActiveMessageWithCauseAndActionAndWritesTheStatus()
        {
            // HW_FAILURE=1 makes Electronics failure visible with its cause and action as
            // children. It turns its area and the root to Fail and writes DiagFailure to the
            // status item, while inactive messages stay hidden.
            Open("DiagnosisOverview", "HW_FAILURE=1");
            RadTreeNode message = Node("Electronics failure");
            Assert.True(message.Visible);
            Assert.Equal(new[] { "Possible cause: The device electronics detected an internal hardware fault.", "Suggested action: Replace the electronics module." },
                message.Nodes.Select(n => n.Text));
            Assert.Equal((int)ImageListIconIndex.Fail, message.ImageIndex);
            Assert.Equal((int)ImageListIconIndex.Fail, Node("Electronics").ImageIndex);
            Assert.Equal((int)ImageListIconIndex.Fail, Root.ImageIndex);
            Assert.Equal("Device : Failure", Root.Text);
            Assert.Equal((double)DeviceDiagnosisStatus.DiagFailure, Stored("&&private&&DiagnosisStatus"));
            Assert.False(Node("Device not calibrated").Visible);
        }

        [Theory]
        [InlineData("Device : Maintenance required", DeviceDiagnosisStatus.DiagMaintReqd, "SENSOR1_LINE_RES_HIGH=1")]
        [InlineData("Device : Failure", DeviceDiagnosisStatus.DiagFailure, "SENSOR1_LINE_RES_HIGH=1", "HW_FAILURE=1")]
        [InlineData("Device : Failure", DeviceDiagnosisStatus.DiagFailure, "DEV_NOT_CALIB=1", "HW_FAILURE=1")]
        public void FailureRollsUpOverMaintenanceOverOk(string rootText, DeviceDiagnosisStatus status, params string[] deviceValues)
        {
            // Failure outranks maintenance. With only the line-resistance message the root reads
            // Maintenance required, and with HW_FAILURE added it reads Failure. Each area's icon
            // reflects only the messages under it.
            Open("DiagnosisOverview", deviceValues);
            Assert.Equal(rootText, Root.Text);
            Assert.Equal((double)status, Stored("&&private&&DiagnosisStatus"));
            Assert.Equal(deviceValues.Contains("HW_FAILURE=1") ? (int)ImageListIconIndex.Fail : (int)ImageListIconIndex.Ok, Node("Electronics").ImageIndex);
            Assert.Equal(deviceValues.Contains("SENSOR1_LINE_RES_HIGH=1") ? (int)ImageListIconIndex.Maintenance : (int)ImageListIconIndex.Ok, Node("Sensor/Actuator").ImageIndex);
        }

        [Fact]
        public void OverviewShowsAValueChangedOnTheDeviceWithinOnePeriodAndRaisesTheRecordingEvent()
        {
            DiagnosisTree tree = OpenTree("DiagnosisOverview");
            var recorded = new List<CustomDiagnosisInfo>();
            EventHandler<CustomDiagnosisInfo> record = (s, e) => recorded.Add(e);
            // The recording event is non-public, so its add accessor is fetched with
            // GetAddMethod(true) and invoked with the handler.
            typeof(DiagnosisTree).GetEvent("UpdateDiagRecordingEventHandler", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetAddMethod(true).Invoke(tree, new object[] { record });

            // The value changes on the device, not in the store, so only the view's own reading
            // can bring it in.
            runtime.Manager.Device["HW_FAILURE"] = 1.0;

            // Waits up to 15 s, but the change must arrive within 10.5 s. The assert's message is
            // the time taken.
            TimeSpan took = Until(() => Root.Text == "Device : Failure", TimeSpan.FromSeconds(15));
            Assert.Equal("Device : Failure", Root.Text);
            Assert.True(took < TimeSpan.FromSeconds(10.5), took.ToString());
            Assert.True(Node("Electronics failure").Visible);
            Assert.Equal((double)DeviceDiagnosisStatus.DiagFailure, Stored("&&private&&DiagnosisStatus"));
            // Exactly one recording event is raised, for the activated message, with value 1.
            Assert.Equal("Electronics failure", recorded.Single().Node.Text);
            Assert.Equal(1, recorded.Single().Value);
        }

        [Fact]
        public void SimulationShowsTheDeviceUnderTestWithTheDevicesEnablesTickedAndCauseAndAction()
        {
            // In simulation the ticks come from the device's PB__DIAG_SIMUL__ items, every message
            // checked here is visible and the root reads Under test. The data starts up to date
            // even though Sensor/Actuator shows maintenance.
            DiagnosisTree tree = OpenTree("DiagnosisSimulation", "PB__DIAG_SIMUL__HW_FAILURE=true", "SENSOR1_LINE_RES_HIGH=1");
            Assert.Equal("Device : Under test", Root.Text);
            Assert.Equal("Diagnosis monitoring", window.Controls.Find("gbxDiagTree", true).Single().Text);
            Assert.True(Node("Electronics failure").Checked);
            Assert.False(Node("Device not calibrated").Checked);
            Assert.True(Node("Device not calibrated").Visible);
            Assert.Equal(2, Node("Sensor 1 line resistance too high").Nodes.Count);
            Assert.Equal((int)ImageListIconIndex.Maintenance, Node("Sensor/Actuator").ImageIndex);
            Assert.Equal(DataState.DataUpToDate, ((IRegUnregister)tree).ControlDataChanged());
        }

        [Theory]
        [InlineData("DiagnosisSimulation", "PB__DIAG_SIMUL__", (int)ImageListIconIndex.Ok)]
        [InlineData("DiagnosisOutput1", "TB3__MASK1__", (int)ImageListIconIndex.NotModified)]
        public void CommitWritesEachEnableItemFromTheTicks(string function, string prefix, int savedIcon)
        {
            DiagnosisTree tree = OpenTree(function, prefix + "HW_FAILURE=true");
            Node("Device not calibrated").Checked = true;
            Node("Electronics failure").Checked = false;
            // A changed tick marks its node and the data Modified, while the store keeps its old
            // value until the commit.
            Assert.Equal((int)ImageListIconIndex.Modified, Node("Device not calibrated").ImageIndex);
            Assert.Equal(DataState.DataModified, ((IRegUnregister)tree).ControlDataChanged());
            Assert.Equal(false, Stored(prefix + "DEV_NOT_CALIB"));

            // The commit writes the enable items from the ticks, including SENSOR1_WIRE_BREAK,
            // which was never touched, as false. Afterwards the changed node shows Ok in
            // simulation and NotModified for the output mask.
            Assert.True(((IRegUnregister)tree).CommitParameterChange());

            Assert.Equal(true, Stored(prefix + "DEV_NOT_CALIB"));
            Assert.Equal(false, Stored(prefix + "HW_FAILURE"));
            Assert.Equal(false, Stored(prefix + "SENSOR1_WIRE_BREAK"));
            Assert.Equal(savedIcon, Node("Device not calibrated").ImageIndex);
        }

        [Theory]
        [InlineData("DiagnosisSimulation", "PB__DIAG_SIMUL__")]
        [InlineData("DiagnosisOutput1", "TB3__MASK1__")]
        public void DiscardPutsTheSavedStateBack(string function, string prefix)
        {
            DiagnosisTree tree = OpenTree(function, prefix + "HW_FAILURE=true");
            Node("Device not calibrated").Checked = true;
            ((IRegUnregister)tree).CommitParameterChange();
            Node("Device not calibrated").Checked = false;
            Node("Electronics failure").Checked = false;
            runtime.Manager.Put(prefix + "HW_FAILURE", false);

            // After the commit set DEV_NOT_CALIB true, the discard undoes the later unticks and
            // the direct store change. It brings back the committed DEV_NOT_CALIB and HW_FAILURE
            // as set at open.
            Assert.True(((IRegUnregister)tree).DiscardParameterChange());

            Assert.Equal(true, Stored(prefix + "DEV_NOT_CALIB"));
            Assert.Equal(true, Stored(prefix + "HW_FAILURE"));
            Assert.Equal(false, Stored(prefix + "SENSOR1_WIRE_BREAK"));
        }

        [Fact]
        public void SimulationReadsTheDeviceOnOpenAndApplyWritesTheTicks()
        {
            Open("DiagnosisSimulation");
            Node("Electronics failure").Checked = true;

            PressBar("Apply");

            // Opening reads READ_FEATURE then READ_DIAG_SIMLN. Apply adds WRITE_DIAG_SIMLN, the
            // tick reaches the device and the node returns to Ok.
            Assert.Equal(new[] { "READ_FEATURE", "READ_DIAG_SIMLN", "WRITE_DIAG_SIMLN" }, runtime.Manager.SequenceLog);
            Assert.Equal(true, runtime.Manager.Device["PB__DIAG_SIMUL__HW_FAILURE"]);
            Assert.Equal((int)ImageListIconIndex.Ok, Node("Electronics failure").ImageIndex);
        }

        [Fact]
        public void OutputMaskCancelPutsBackTheTicksAndItemsAndCloses()
        {
            Open("DiagnosisOutput1", "TB3__MASK1__HW_FAILURE=true");
            RadTreeNode failure = Node("Electronics failure");
            RadTreeNode notCalibrated = Node("Device not calibrated");
            failure.Checked = false;
            notCalibrated.Checked = true;

            PressBar("Cancel");

            // Cancel reverts both ticks and both store items. It runs no sequence beyond the
            // opening READ_FEATURE and disposes the window.
            Assert.True(failure.Checked);
            Assert.False(notCalibrated.Checked);
            Assert.Equal(true, Stored("TB3__MASK1__HW_FAILURE"));
            Assert.Equal(false, Stored("TB3__MASK1__DEV_NOT_CALIB"));
            Assert.Equal(new[] { "READ_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.True(window.IsDisposed);
        }

        [Theory]
        [InlineData("DiagnosisOutput1", "TB3__MASK1__", "Diagnosis mask output 1")]
        [InlineData("DiagnosisOutput2", "TB3__MASK2__", "Diagnosis mask output 2")]
        public void OutputMaskShowsItsTitleFourAreasAndTheDevicesMaskTicks(string function, string prefix, string title)
        {
            DiagnosisTree tree = OpenTree(function, prefix + "SENSOR1_WIRE_BREAK=true", "HW_FAILURE=1");
            // Output masks show their own title and four areas, take ticks from their mask items
            // and give messages no cause or action children. An active HW_FAILURE on the device
            // does not tick Electronics failure.
            Assert.Equal(title, window.Controls.Find("gbxDiagTree", true).Single().Text);
            Assert.Equal(new[] { "Electronics", "Sensor/Actuator", "Installation/Startup", "Operating conditions" }, Root.Nodes.Select(n => n.Text));
            Assert.True(Node("Sensor 1 wire break").Checked);
            Assert.False(Node("Electronics failure").Checked);
            Assert.Empty(Node("Electronics failure").Nodes);
            Assert.True(All(Root).All(n => n.ImageIndex == (int)ImageListIconIndex.NotModified));
            Assert.Equal(DataState.DataUpToDate, ((IRegUnregister)tree).ControlDataChanged());
        }

        [Fact]
        public void CheckStateCallsTickByNameAndCountAsEditsUntilTheDataSetStatusIsReset()
        {
            DiagnosisTree tree = OpenTree("DiagnosisOutput1");
            // SetCheckState and SetUnCheckState tick by node text and count as edits.
            // SetDataSetStatus returns the data state to up to date.
            Call(tree, "SetCheckState", "Device not calibrated");
            Assert.True(tree.GetCheckState("Device not calibrated"));
            Assert.Equal(DataState.DataModified, ((IRegUnregister)tree).ControlDataChanged());

            Call(tree, "SetUnCheckState", "Device not calibrated");
            Assert.False(tree.GetCheckState("Device not calibrated"));

            Call(tree, "SetDataSetStatus");
            Assert.Equal(DataState.DataUpToDate, ((IRegUnregister)tree).ControlDataChanged());
        }

        [Fact]
        public void ClosingResetsTheStatusClearsTheTreeAndReleasesTheItems()
        {
            DiagnosisTree tree = OpenTree("DiagnosisOverview", "HW_FAILURE=1");
            RadTreeView view = (RadTreeView)window.Controls.Find("tvwDiagnosisSettings", true).Single();

            window.Close();

            // Close resets the status item to DiagUndifined and empties the tree.
            Assert.Equal((double)DeviceDiagnosisStatus.DiagUndifined, Stored("&&private&&DiagnosisStatus"));
            Assert.Equal(0, view.Nodes.Count);
            runtime.Manager.Device["HW_FAILURE"] = 0.0;
            // After Close a cyclic read no longer carries the device's 0 into the store, which
            // keeps 1.
            runtime.Manager.ReadCyclic();
            Assert.Equal(1.0, Stored("HW_FAILURE"));
        }
    }
}
