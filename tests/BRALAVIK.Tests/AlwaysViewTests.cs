using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Xunit;

namespace BRALAVIK.Tests
{
    public class AlwaysViewTests
    {
        private readonly AppletItemManager store = new AppletItemManager();
        private readonly AlwaysView view = new AlwaysView();

        public AlwaysViewTests()
        {
            ((IView)view).SetAppletItemManagRef(store.RegisterView(view), store);
            store.DeliverFirstReads();
        }

        [Fact]
        public void ProfileRevisionIsWrittenAsHex()
        {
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

            store.Put("TB1__PRIMARY_VALUE_UNIT", 1002);

            Assert.Equal(-328.0, (double)store.GetValue("TB1__LOWER_SENSOR_LIMIT"), 6);
            Assert.Equal(212.0, (double)store.GetValue("TB1__UPPER_SENSOR_LIMIT"), 6);
            Assert.Equal(212.0, (double)store.GetValue("AI1__PV_SCALE_1"), 6);
            Assert.Equal(212.0, (double)store.GetValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE"), 6);
        }
    }
}
