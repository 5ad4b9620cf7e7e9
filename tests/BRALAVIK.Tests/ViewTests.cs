using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>Each view opened online as the frame opens it (Program.Openers), showing what its code made of the device's values.</summary>
    [Collection("Dlg")]
    public class ViewTests : IDisposable
    {
        private readonly Runtime runtime = new Runtime();
        private Form window;

        public void Dispose()
        {
            window?.Close();
            Dlg.Answer = null;
        }

        /// <summary>The device holds the given values from the start; the DTM goes online and the frame opens and shows the function's view.</summary>
        private void Open(string function, params string[] deviceValues)
        {
            runtime.SetDeviceValues(deviceValues);
            runtime.Start();
            runtime.GoOnline();
            window = Program.Openers[function](runtime);
            window.Show();
        }

        /// <summary>The text the named control of the open view shows: its own, or its inner combo's or text box's.</summary>
        private string Shown(string name)
        {
            Control control = window.Controls.Find(name, true).Single();
            Control inner = control.Controls.Cast<Control>().FirstOrDefault(c => c is ComboBox || c is TextBox);
            return (inner ?? control).Text;
        }

        private static string Number(double value)
        {
            return value.ToString("F2", CultureInfo.CurrentCulture);
        }

        [Fact]
        public void SimulationShowsTheDevicesPrimaryValue()
        {
            Open("Simulation", "AI1__OUT__value=42.5");
            Assert.Equal(Number(42.5), Shown("dtgAI1_value"));
        }

        [Fact]
        public void CalibrationShowsTheDevicesSensor1Value()
        {
            Open("Calibration", "TB1__SECONDARY_VALUE_1__Value=42.5");
            Assert.Equal(Number(42.5), Shown("dtgLTUSensor1Value"));
        }

        [Fact]
        public void TempTransducerShowsTheDevicesSensorConnection()
        {
            Open("TempTransducer", "TB1__SENSOR_CONNECTION=2");
            Assert.Equal("4-wire", Shown("dtgLCUconnection1"));
            Assert.Equal("Sensor 1", Shown("gbSensor1_Offline"));
        }

        [Fact]
        public void UserDefinedCurvesShowsTheDevicesFirstPointAndUnit()
        {
            Open("UserDefinedCurves", "TB1__FIXPOINT_1_X[0]=18.5", "TB1__FIXPOINT_IN_UNIT_1=1281");
            var grid = (DataGridView)window.Controls.Find("grdUserCurve1", true).Single();
            Assert.Equal(Number(18.5), grid[0, 0].Value);
            Assert.Equal("Input (Ohm)", grid.Columns[0].HeaderText);
        }

        [Fact]
        public void DiagnosisOverviewShowsTheDevicesFailureAndClosingResetsTheStatus()
        {
            Open("DiagnosisOverview", "HW_FAILURE=1");
            var tree = (TreeView)window.Controls.Find("tvwDiagnosisSettings", true).Single();
            Assert.Equal("Device : Failure", tree.Nodes[0].Text);
            Assert.Equal((double)DeviceDiagnosisStatus.DiagFailure, runtime.Manager.GetValue("&&private&&DiagnosisStatus"));

            window.Close();

            Assert.Equal((double)DeviceDiagnosisStatus.DiagUndifined, runtime.Manager.GetValue("&&private&&DiagnosisStatus"));
        }

        [Fact]
        public void DeviceResetShowsTheDevicesResetSelection()
        {
            Open("DeviceReset", "PB__FACTORY_RESET=2506");
            Assert.Equal("Warm start", Shown("dtgLblCmbUnit1"));
        }

        [Fact]
        public void PnoIdShowsTheDevicesIdentNumberSelector()
        {
            Open("PNO_ID", "PB__IDENT_NUMBER_SELECTOR=0");
            Assert.Equal("Profile specific", Shown("dtgLCUidentNo"));
        }
    }
}
