using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>Each view opened online as the frame opens it (Program.Openers), showing what its code made of the device's values.</summary>
    [Collection("Dlg")]
    public class ViewTests : PageTests
    {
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
        public void TempTransducerShowsTheDevicesSensorConnection()
        {
            Open("TempTransducer", "TB1__SENSOR_CONNECTION=2");
            Assert.Equal("4-wire", Shown("dtgLCUconnection1"));
            Assert.Equal("Sensor 1", Shown("gbSensor1_Offline"));
        }
    }
}
