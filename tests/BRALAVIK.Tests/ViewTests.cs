using System;
using Jigfdt.Fdt100;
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

        /// <summary>A DTM that is not the runtime: an ActiveX view's Init fails (false) before the view has its items.</summary>
        private sealed class BareDtm : IDtm { }

        [Theory]
        [InlineData(typeof(Calibration))]
        [InlineData(typeof(Simulation))]
        public void InitOnADtmWithoutTheRuntimesCallbackFails(Type view)
        {
            Assert.False(((IDtmActiveXControl)Activator.CreateInstance(view)).Init("1", view.Name, new BareDtm()));
        }
    }
}
