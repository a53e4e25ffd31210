/*
 * Drives the monitoring views against the simulated device by writing bytes into its indices and
 * pumping messages until the cyclic reads show up on the labels. One fact checks the Diagnosis
 * labels online and their reset to "-/-" after a disconnect. Another checks that the inverted
 * output mode flips detection, the business object's mark value and the trend entry exactly once.
 * The last records a trend, saves it, reopens it in a new view and checks that saving it again
 * gives the same lines.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>Cyclic monitoring in the Diagnosis view and the live trend with its file.</summary>
    public class MonitoringTests : ViewTestBase
    {
        [Fact]
        public void DiagnosisFollowsTheDeviceAndResetsOffline()
        {
            Control view = Open(130);
            // Bytes are placed in the device before the view's next poll, so the labels fill in
            // without any explicit read.
            m_Frame.Device[40] = new byte[] { 0x01 };
            m_Frame.Device[36] = new byte[] { 0x02 };
            m_Frame.Device[33] = new byte[] { 0x00, 0xD5, 0x12 };
            m_Frame.Device[115] = new byte[] { 0x03 };

            // Waits for the first polled label rather than pumping a fixed time, so a slow cycle
            // does not fail the test.
            FrameStandIn.FrameHost.Wait(delegate { return Find(view, "lblDeviceStatus").Text == "Out of specification"; });
            Assert.Equal("Out of specification", Find(view, "lblDeviceStatus").Text);
            // Gives the other labels, read in the same or later cycles, time to catch up.
            Pump(500);
            Assert.Equal("1 (on)", Find(view, "lblOutputValue").Text);
            Assert.Equal("0x01", Find(view, "lblOutputValueHex").Text);
            Assert.Equal("Mark", Find(view, "lblDetection").Text);
            Assert.Equal("Appears", Find(view, "lblLastEventMode").Text);
            Assert.Equal("Notification", Find(view, "lblLastEventCategory").Text);
            // The event code label shows the last two bytes of index 33 as one hex word.
            Assert.Equal("0xD512", Find(view, "lblLastEventCode").Text);
            Assert.Equal("Teach dynamic", Find(view, "lblSwitchSetting").Text);

            m_Frame.Execute("disconnect");
            // After the disconnect every monitored label falls back to the "-/-" placeholder.
            Pump(300);

            Assert.Equal("-/-", Find(view, "lblDeviceStatus").Text);
            Assert.Equal("-/-", Find(view, "lblOutputValue").Text);
        }

        [Fact]
        public void InvertedOutputModeInvertsDetectionMarkAndTrendOnce()
        {
            Control view = Open(130);
            // Index 112 is the one the Parameter page writes from its output polarity combo; 1
            // selects the inverted mode.
            m_Frame.Device[112] = new byte[] { 0x01 };
            m_Frame.Device[40] = new byte[] { 0x01 };
            Pump(1000);

            CyleNor.CWBaseBusinessObject bo = m_Frame.Dtm.BOModule;
            // The raw output still reads on, while detection, MarkDetectValue and the trend's OUT
            // value are inverted once, not twice.
            Assert.Equal("1 (on)", Find(view, "lblOutputValue").Text);
            Assert.Equal("No mark", Find(view, "lblDetection").Text);
            Assert.Equal(0, bo.GetObject(CWBaseDefinitions.DATASET.NORMAL, bo.GetIdByName(CWBaseDefinitions.DATASET.NORMAL, "MarkDetectValue")).Value);
            Assert.EndsWith("OUT=0", (string)bo.GetObject(CWBaseDefinitions.DATASET.NORMAL, bo.GetIdByName(CWBaseDefinitions.DATASET.NORMAL, "TrendData")).Value);
        }

        [Fact]
        public void TrendRecordsTheOutputAndLoadsItsFileIntoAFreshView()
        {
            // GetTempFileName creates an empty file and returns its path; appending the extension
            // gives a separate, unused path with the trend extension.
            string recorded = Path.GetTempFileName() + ".utrend";
            string reloaded = Path.GetTempFileName() + ".utrend";
            Control view = Open(125);
            ((CheckBox)Find(view, "chkTrendOUT")).Checked = true;
            // Four cycles alternate the output byte 0, 1, 0, 1 with 700 ms each, so the recording
            // contains both states.
            for (int i = 0; i < 4; i++)
            {
                m_Frame.Device[40] = new byte[] { (byte)(i % 2) };
                Pump(700);
            }
            // The dialog answer is queued before the click because the dialog blocks until
            // answered.
            AnswerFileDialog(recorded, "Save");
            ((Button)Find(view, "btSave")).PerformClick();
            // Closing and disconnecting before reopening makes the second view start with no trend
            // of its own.
            m_Frame.Execute("close");
            m_Frame.Execute("disconnect");

            view = Open(125);
            AnswerFileDialog(recorded, "Open");
            ((Button)Find(view, "btOpen")).PerformClick();
            AnswerFileDialog(reloaded, "Save");
            ((Button)Find(view, "btSave")).PerformClick();

            string[] lines = File.ReadAllLines(recorded);
            Assert.Contains(lines, delegate(string line) { return line.EndsWith(":OUT=1"); });
            Assert.Contains(lines, delegate(string line) { return line.EndsWith(":OUT=0"); });
            // Each line is a timestamp with milliseconds, a colon, then OUT=0 or OUT=1.
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d\.\d{3}:OUT=[01]$", lines[0]);
            // Identical lines prove that loading and saving again keeps every sample unchanged.
            Assert.Equal(lines, File.ReadAllLines(reloaded));
            Assert.DoesNotContain("exception", m_Output.ToString());
        }
    }
}
