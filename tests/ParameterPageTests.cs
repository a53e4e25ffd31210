/*
 * Checks the Identification and Configuration pages of the Parameter view, opened once per test in
 * the constructor. Typed values are committed with Enter, shown in blue while they wait to be
 * written, and reach the device's indices only when the frame runs a download. Uploads copy device
 * bytes back into the boxes, and the range file clamps a user code and reports it through the
 * output log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>
    /// Identification and Configuration pages of the Parameter view: edits written through the
    /// views' writer, checked against the range file, downloaded and uploaded.
    /// </summary>
    public class ParameterPageTests : ViewTestBase
    {
        private readonly Control m_View;

        public ParameterPageTests()
        {
            m_View = Open(105);
        }

        /// <summary>
        /// Enter commits the edit; setting Text alone only fills the box, which the digits-only
        /// test relies on.
        /// </summary>
        private void Type(string box, string text)
        {
            Control control = Find(m_View, box);
            control.Text = text;
            Press(control, Keys.Enter);
        }

        /// <summary>
        /// Turns bytes into upper-case hex with no separators, e.g. { 0x12, 0x34 } gives "1234".
        /// </summary>
        private static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        [Fact]
        public void EditsAreToBeWrittenUntilTheDownloadPutsThemInTheDevice()
        {
            Type("txtTag", "Line-5");
            Type("txtUserCode1", "123456");
            Type("txtUserCode2", "4660");
            ((ComboBox)Find(m_View, "cmbOutputPolarity")).SelectedIndex = 1;
            ((ComboBox)Find(m_View, "cmbLocalOperation")).SelectedIndex = 1;
            // Blue marks a value edited but not yet downloaded.
            Assert.Equal(Color.Blue, Find(m_View, "txtUserCode2").ForeColor);
            Assert.Contains("parameter changed: tag Line-5", m_Output.ToString());

            m_Frame.Execute("download");
            Pump(300);

            Assert.Equal(Hex(System.Text.Encoding.ASCII.GetBytes("Line-5")), Hex(m_Frame.Device[24]));
            // 123456 goes to the device as four big-endian bytes: 0x0001E240.
            Assert.Equal("0001E240", Hex(m_Frame.Device[192]));
            // 4660 is 0x1234, stored as two bytes.
            Assert.Equal("1234", Hex(m_Frame.Device[193]));
            Assert.Equal("01", Hex(m_Frame.Device[112]));
            Assert.Equal("01", Hex(m_Frame.Device[113]));
            // After the download the edit is no longer pending, so the blue colour goes away.
            Assert.NotEqual(Color.Blue, Find(m_View, "txtUserCode2").ForeColor);
        }

        [Fact]
        public void UploadShowsTheDevicesValuesOnThePages()
        {
            m_Frame.Device[24] = System.Text.Encoding.ASCII.GetBytes("Press 3");
            // Bytes 00 00 30 39 are 12345 read big-endian.
            m_Frame.Device[192] = new byte[] { 0x00, 0x00, 0x30, 0x39 };
            // 1 at index 113 is the same value the edit test writes from the second local
            // operation item, shown here as "Locked".
            m_Frame.Device[113] = new byte[] { 0x01 };

            m_Frame.Execute("upload");
            Pump(300);

            Assert.Equal("Press 3", Find(m_View, "txtTag").Text);
            Assert.Equal("12345", Find(m_View, "txtUserCode1").Text);
            Assert.Equal("Locked", Find(m_View, "cmbLocalOperation").Text);
        }

        [Fact]
        public void UserCodeOutsideTheRangeIsCorrectedAndReported()
        {
            Type("txtUserCode2", "70000");

            // 70000 is above the range file's maximum, so the box is set to 65535 and the message
            // names the typed value.
            Assert.Equal("65535", Find(m_View, "txtUserCode2").Text);
            Assert.Contains("error message: Value 70000 for User code 2 is out of range", m_Output.ToString());
        }

        [Fact]
        public void DigitsOnlyBoxRefusesALetter()
        {
            Find(m_View, "txtUserCode1").Text = "12a";

            // The letter is dropped as soon as Text is set; no Enter is needed.
            Assert.Equal("12", Find(m_View, "txtUserCode1").Text);
        }

        [Fact]
        public void OfflineTheStoredParametersStayEditableAndDeviceFieldsAreReset()
        {
            Pump(300);
            m_Frame.Execute("disconnect");
            Pump(300);

            // Stored parameters remain editable offline, while values read from the device are
            // replaced with "-/-".
            Assert.False(((TextBox)Find(m_View, "txtTag")).ReadOnly);
            Assert.Equal("-/-", Find(m_View, "txtVendor").Text);
        }
    }
}
