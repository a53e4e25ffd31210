/*
 * Tests the Service view's test functions: each combo choice or button click is pumped until the
 * simulated device and the business object show its effect. The constructor pumps before opening
 * the view, and Variable reads business-object values by name for the checks. Offline, the
 * controls refuse changes and the device keeps its bytes.
 */
using System.Windows.Forms;
using CWBaseDefinitions;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>The test functions of the Service view against the simulated device.</summary>
    public class ServiceTests : ViewTestBase
    {
        private readonly Control m_View;

        public ServiceTests()
        {
            Pump(300);
            m_View = Open(160);
        }

        /// <summary>
        /// Pumping after the selection lets the write reach the simulated device before the test
        /// reads it.
        /// </summary>
        private void Choose(string combo, int index)
        {
            ((ComboBox)Find(m_View, combo)).SelectedIndex = index;
            Pump(300);
        }

        /// <summary>
        /// Looks up the variable's id by name in the NORMAL dataset, then fetches the object
        /// itself.
        /// </summary>
        private CyleNor.CWGenericDataType Variable(string name)
        {
            CyleNor.CWBaseBusinessObject bo = m_Frame.Dtm.BOModule;
            return bo.GetObject(DATASET.NORMAL, bo.GetIdByName(DATASET.NORMAL, name));
        }

        [Fact]
        public void LocatorIndicationGoesToIndex127AndLightsTheLeds()
        {
            Choose("cmbLocatorIndication", 1);
            Assert.Equal(1, m_Frame.Device[127][0]);
            // Switching the locator on also sets the LED and connection variables to the values
            // asserted here.
            Assert.Equal(193, Variable("DeviceYellowLED").Value);
            Assert.Equal(194, Variable("DeviceConnected").Value);

            Choose("cmbLocatorIndication", 0);
            // Choosing item 0 clears both the device byte and the LED variable again.
            Assert.Equal(0, m_Frame.Device[127][0]);
            Assert.Equal(0, Variable("DeviceYellowLED").Value);
        }

        [Fact]
        public void SensorOperationGoesToIndex114AndLocksTheTeachControls()
        {
            Choose("cmbSensorOperation", 1);

            Assert.Equal(1, m_Frame.Device[114][0]);
            // Sensor operation also switches the teach side: its test mode variable goes to 5 and
            // the teach colour values become read-only.
            Assert.Equal((byte)5, Variable("TeachTestMode").Value);
            Assert.Equal(HANDLING.OBJECT_READONLY, Variable("TeachStatusMarkRed").Handling);
        }

        [Fact]
        public void ResetButtonsSendTheirSystemCommands()
        {
            ((Button)Find(m_View, "btApplicationReset")).PerformClick();
            Pump(300);
            // Each reset button writes its own command byte to index 2.
            Assert.Equal(0x81, m_Frame.Device[2][0]);

            ((Button)Find(m_View, "btFactorySetting")).PerformClick();
            Pump(300);
            Assert.Equal(0x82, m_Frame.Device[2][0]);
        }

        [Fact]
        public void OfflineTheTestFunctionsAreLocked()
        {
            m_Frame.Execute("disconnect");
            Pump(300);

            Choose("cmbSensorOperation", 1);

            Assert.False(Find(m_View, "btFactorySetting").Enabled);
            // The selection is set back to 0 and nothing is sent, so index 114 still holds 0.
            Assert.Equal(0, ((ComboBox)Find(m_View, "cmbSensorOperation")).SelectedIndex);
            Assert.Equal(0, m_Frame.Device[114][0]);
        }
    }
}
