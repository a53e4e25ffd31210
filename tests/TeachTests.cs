/*
 * Tests the teach-in controls on the Parameter view's MenuParameter display against the simulated
 * device. Buttons send teach commands to index 104, Read and Write move colour values between the
 * text boxes and indices 106 and 107, and the business object records the mode and the colours.
 * Every click is followed by a pump so the device exchange finishes before the assertions.
 */
using System;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGuiControls.GenericControl;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>The teach-in of the Parameter page against the simulated device.</summary>
    public class TeachTests : ViewTestBase
    {
        private readonly Control m_View;

        public TeachTests()
        {
            m_View = Open(105);
            ((BaseContainerControl)m_View).ShowDisplay("MenuParameter");
            Pump(300);
        }

        private void Click(string button)
        {
            ((Button)Find(m_View, button)).PerformClick();
            Pump(300);
        }

        private void Type(string box, string text)
        {
            Find(m_View, box).Text = text;
            Press(Find(m_View, box), Keys.Enter);
        }

        private object Value(string name)
        {
            CyleNor.CWBaseBusinessObject bo = m_Frame.Dtm.BOModule;
            return bo.GetObject(DATASET.NORMAL, bo.GetIdByName(DATASET.NORMAL, name)).Value;
        }

        [Fact]
        public void TeachButtonsSendTheirCommandToIndex104AsOneGroup()
        {
            string[] buttons = { "btTeachInMark", "btTeachInBackground", "btTeachInDynamic", "btTeachInEvaluate", "btTeachInLocal", "btOperate" };
            // Commands pair with buttons by position: Mark 1, Background 2, Dynamic 3, Evaluate
            // 0x0F, Local 0x1F, Operate 0.
            byte[] commands = { 1, 2, 3, 0x0F, 0x1F, 0 };
            for (int i = 0; i < buttons.Length; i++)
            {
                Click(buttons[i]);
                Assert.Equal(commands[i], m_Frame.Device[104][0]);
            }

            // Clicking Mark again after Operate checks that only the active teach button is
            // marked, with a white background.
            Click("btTeachInMark");
            Assert.Equal(1, Value("TeachInMark"));
            Assert.Equal(0, Value("TeachInOperate"));
            Assert.Equal(System.Drawing.Color.White, Find(m_View, "btTeachInMark").BackColor);
            Assert.NotEqual(System.Drawing.Color.White, Find(m_View, "btOperate").BackColor);
        }

        [Fact]
        public void ReadShowsTheDevicesTeachColours()
        {
            // Three colour bytes for the mark (60, 50, 21); the boxes show the first as red and
            // the last as blue.
            m_Frame.Device[106] = new byte[] { 60, 50, 21 };
            m_Frame.Device[105] = new byte[] { 0x01, 0x40 };

            Click("btTeachRead");

            Assert.Equal("60", Find(m_View, "txtTeachStatusMarkRed").Text);
            Assert.Equal("21", Find(m_View, "txtTeachStatusMarkBlue").Text);
            // The mark colour is stored as one ARGB integer built from the read bytes.
            Assert.Equal(System.Drawing.Color.FromArgb(165, 133, 84).ToArgb(), Value("TeachStatusMarkColor"));
            Assert.Equal((byte)0, Value("TeachStatusBackground"));
        }

        [Fact]
        public void WriteSendsTheColourBoxesAndTheBarFollows()
        {
            Type("txtTeachStatusMarkRed", "250");
            Type("txtTeachStatusBackgroundRed", "10");

            Click("btTeachWrite");

            // Red 250 becomes 0xFA while the two other mark channels keep 0x20; the background
            // bytes become 0A 20 C8.
            Assert.Equal("FA2020", BitConverter.ToString(m_Frame.Device[106]).Replace("-", ""));
            Assert.Equal("0A20C8", BitConverter.ToString(m_Frame.Device[107]).Replace("-", ""));
            // The bar's first label shows the background red (10) and its fourth the mark red
            // (250).
            Assert.Equal("10", Find(m_View, "lblTeachValue0").Text);
            Assert.Equal("250", Find(m_View, "lblTeachValue3").Text);
        }

        [Fact]
        public void SensorOperationLocksTheTeachControls()
        {
            // The device reports sensor operation, so pressing Operate is expected to lock the
            // teach boxes and the Write button.
            m_Frame.Device[114] = new byte[] { 1 };

            Click("btOperate");

            Assert.Equal((byte)5, Value("TeachTestMode"));
            Assert.True(((TextBox)Find(m_View, "txtTeachStatusMarkRed")).ReadOnly);
            Assert.False(Find(m_View, "btTeachWrite").Enabled);
        }
    }
}
