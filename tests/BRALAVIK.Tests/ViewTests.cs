using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>Each view opened online as the frame opens it (Program.Openers), showing what its code made of the device's values.</summary>
    [Collection("Dlg")]
    public class ViewTests : PageTests
    {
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
