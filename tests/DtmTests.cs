/*
 * Drives the DTM end to end through a frame host connected to a simulated device, then checks what
 * ends up in its business object. xUnit builds a fresh instance for each test, so the constructor
 * starts a new frame with the expected device id and Dispose quits it. Tests that need another
 * device, or a reload, quit the current frame first and assign the new one to m_Frame, so Dispose
 * still quits the live frame. Reads go through DATASET.NORMAL by name and writes through
 * DATASET_RW as GUI values. Frame commands are text strings that must report success.
 */
using System;
using System.IO;
using System.Xml;
using CWBaseDefinitions;
using CyleNor;
using FrameStandIn;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>
    /// The DTM as the frame drives it: created by its ProgId, with a new instance of its device
    /// type, connected to the simulated device.
    /// </summary>
    public class DtmTests : IDisposable
    {
        /// <summary>
        /// Collects everything every frame of a test prints; tests search it for error messages and
        /// command results.
        /// </summary>
        private readonly StringWriter m_Output = new StringWriter();
        private FrameHost m_Frame;

        public DtmTests()
        {
            m_Frame = Start(SimulatedDevice.IXVIVEX_DEVICE_ID);
        }

        /// <summary>
        /// Creates a frame over a simulated device with the given id bytes and starts it, writing
        /// into the shared m_Output so messages from a replaced frame stay in the same log.
        /// </summary>
        private FrameHost Start(byte[] deviceId)
        {
            FrameHost frame = new FrameHost(new SimulatedDevice(deviceId), m_Output);
            frame.Start();
            return frame;
        }

        public void Dispose()
        {
            m_Frame.Quit();
        }

        /// <summary>
        /// Looks the variable up by name in the normal data set; the first test expects a menu name
        /// to give null here.
        /// </summary>
        private CWGenericDataType Variable(string name)
        {
            CWBaseBusinessObject bo = m_Frame.Dtm.BOModule;
            return bo.GetObject(DATASET.NORMAL, bo.GetIdByName(DATASET.NORMAL, name));
        }

        /// <summary>
        /// Writes as the GUI would, through the read-write data set; download and save then take
        /// the edited value.
        /// </summary>
        private void Write(string name, object value)
        {
            CWBaseBusinessObject bo = m_Frame.Dtm.BOModule;
            bo.WriteGUIValue(DATASET.DATASET_RW, bo.GetIdByName(DATASET.DATASET_RW, name), value);
        }

        /// <summary>
        /// Fails the test at once when the frame reports the command as failed, rather than letting
        /// a later assert report a confusing value.
        /// </summary>
        private void Run(string command)
        {
            Assert.True(m_Frame.Execute(command));
        }

        [Fact]
        public void NewInstanceHoldsTheObjectsWithTheirDefaults()
        {
            // A new instance already holds defaults before any connect: DeviceManufacturer shows
            // "-/-", the same value the failed-connect test expects, TeachValue0 starts invalid,
            // and a menu name yields no variable.
            Assert.Equal("DK12/IO Series", Variable("DeviceGroup").Value);
            Assert.Equal("IXVIVEX", Variable("Tag").Value);
            Assert.Equal("0", Variable("UserCode1").Value);
            Assert.Equal("-/-", Variable("DeviceManufacturer").Value);
            Assert.False(Variable("TeachValue0").Validity);
            Assert.Null(Variable("MenuSensorInfo"));
        }

        [Fact]
        public void FunctionListOffersTheViewsHelpAboutAndExport()
        {
            XmlDocument functions = new XmlDocument();
            // Each child of the function document carries an Id and a ProgId; the loop joins them
            // in document order, so the assertion also fixes the order of the entries.
            functions.LoadXml(m_Frame.Dtm.GetFunctions());

            string list = "";
            foreach (XmlElement f in functions.DocumentElement.ChildNodes)
            {
                list += f.GetAttribute("Id") + ":" + f.GetAttribute("ProgId") + " ";
            }

            // Help (190) and export (140) have an empty ProgId, unlike the four views and About
            // (110).
            Assert.Equal("105:IxviVex.ParameterControl 125:IxviVex.TrendControl 130:IxviVex.DiagnosisControl 160:IxviVex.ServiceControl 190: 110:IxviVex.AboutControl 140: ", list);
        }

        [Fact]
        public void ConnectReadsTheIdentificationIntoTheBusinessObject()
        {
            Run("connect");

            Assert.Equal(FDT_STATE.CONNECTED, m_Frame.State);
            // The identification arrives after connect returns, so the test waits until the
            // hardware version appears and then expects the other values to be read by that time.
            Assert.True(FrameHost.Wait(delegate { return (string)Variable("HardwareVersion").Value == "HW 1.0"; }));
            Assert.Equal("DORDEVEL+QUADALIO GmbH", Variable("DeviceManufacturer").Value);
            Assert.Equal("0000012345", Variable("DeviceSerial").Value);
            Assert.Equal("FW 1.2.0", Variable("FirmwareVersion").Value);
            Assert.Equal("0x0001", Variable("VendorIdHex").Value);
            Assert.Equal("1048832", Variable("DeviceId").Value);
            Assert.Equal("1.1", Variable("IOLinkProtocolVersion").Value);
            // Formats 3.5 with the current culture, so the expectation also matches where the
            // decimal separator is a comma.
            Assert.Equal((3.5f).ToString("0.0") + " ms", Variable("IOLinkMinCylceTime").Value);
            Assert.Equal("1 Bit", Variable("IOLinkDataInput").Value);
            Assert.Equal(2, Variable("IOLinkSIOSupport").Value);
        }

        [Fact]
        public void AnotherDeviceIdIsDisconnectedWithTheWrongByteNamed()
        {
            // Replaces the default frame with one whose third id byte is 7; the message names that
            // byte and its value, the DTM closes all communication, and the identification keeps
            // its "-/-" default.
            m_Frame.Quit();
            m_Frame = Start(new byte[] { 0x10, 0x01, 0x07 });

            Run("connect");

            Assert.Equal(FDT_STATE.ALL_COMM_CLOSED, m_Frame.State);
            Assert.Contains("error message: The connected device is not compatible with IXVIVEX: Device ID3(7) invalid", m_Output.ToString());
            Assert.Equal("-/-", Variable("DeviceManufacturer").Value);
        }

        [Fact]
        public void UploadBringsTheDevicesTagAndUserCodes()
        {
            // Seeds the device objects before connecting: 24 is the tag, 192 and 193 are the user
            // codes, and 112 is the output polarity.
            m_Frame.Device[24] = new byte[] { 0x53, 0x2D, 0x31, 0x00, 0x00 };
            m_Frame.Device[192] = new byte[] { 0x80, 0x00, 0x00, 0x05 };
            m_Frame.Device[193] = new byte[] { 0x30, 0x39 };
            m_Frame.Device[112] = new byte[] { 0x01 };
            Run("connect");

            Run("upload");

            Assert.Equal("S-1", Variable("Tag").Value);
            // Object 192's four bytes are read big-endian as a signed 32-bit number: 0x80000005 is
            // -2147483648 + 5 = -2147483643, kept as text, while object 193's bytes 0x3039 give
            // the integer 12345.
            Assert.Equal("-2147483643", Variable("UserCode1").Value);
            Assert.Equal(12345, Variable("UserCode2").Value);
            Assert.Equal((byte)1, Variable("OutputPolarity").Value);
            // The upload also updates the tag in the DTM's parameter set, not only the variable.
            Assert.Equal("S-1", m_Frame.Dtm.Parameter.Tag);
        }

        [Fact]
        public void DownloadWritesTheParametersInTheDevicesLayout()
        {
            Run("connect");
            Write("Tag", "Line 2");
            Write("UserCode1", "305419896");
            Write("UserCode2", "258");
            // The polarity and local operation values are written as long, the tag and user codes
            // as strings.
            Write("OutputPolarity", (long)1);
            Write("LocalOperation", (long)0);

            Run("download");

            // The tag goes out as its ASCII bytes, six with no padding; 305419896 is 0x12345678
            // and 258 is 0x0102, both written big-endian. After the download, UserCode2 is back to
            // value-available.
            Assert.Equal("4C696E652032", Hex(m_Frame.Device[24]));
            Assert.Equal("12345678", Hex(m_Frame.Device[192]));
            Assert.Equal("0102", Hex(m_Frame.Device[193]));
            Assert.Equal("01", Hex(m_Frame.Device[112]));
            Assert.Equal("00", Hex(m_Frame.Device[113]));
            Assert.Equal(OBJECT_STATUS.STATUS_VALUE_AVAILABLE, Variable("UserCode2").Status);
        }

        [Fact]
        public void TeachColoursAndEventBitsAreConverted()
        {
            // Object 106 carries three teach colour bytes, of which the green mark is expected to
            // be the middle one, 0x20, with the variable writable; object 33 supplies the last
            // event whose code reads 0xD512.
            m_Frame.Device[106] = new byte[] { 0x10, 0x20, 0x30 };
            m_Frame.Device[33] = new byte[] { 0x00, 0xD5, 0x12 };
            Run("connect");

            // The event variables fill after connect, so the test waits for the code before
            // checking the other fields.
            Assert.True(FrameHost.Wait(delegate { return (string)Variable("LastEventCode").Value == "0xD512"; }));
            Assert.Equal(6, Variable("LastEventInstance").Value);
            Assert.Equal(4, Variable("LastEventMode").Value);
            Assert.Equal(2, Variable("LastEventCategory").Value);
            Assert.Equal((byte)0x20, Variable("TeachStatusMarkGreen").Value);
            Assert.Equal(HANDLING.OBJECT_READWRITE, Variable("TeachStatusMarkGreen").Handling);
        }

        [Fact]
        public void SavedValuesComeBackInANewInstance()
        {
            // Saves edits to a temporary file, then loads that file into a new frame; both the
            // text user code and the byte trend flag must come back.
            string file = Path.GetTempFileName();
            Write("UserCode1", "77");
            Write("TrendOUT", (byte)1);
            Run("save " + file);
            m_Frame.Quit();
            m_Frame = Start(SimulatedDevice.IXVIVEX_DEVICE_ID);

            Run("load " + file);

            Assert.Equal("77", Variable("UserCode1").Value);
            Assert.Equal((byte)1, Variable("TrendOUT").Value);
            Assert.Equal(1, Variable("DataSource").Value);
        }

        [Fact]
        public void SetParametersWithATagSetsObject24()
        {
            // The parameter document names the tag; the tag lands in object 24, marks the variable
            // modified and updates the parameter set's Tag.
            Run("setparameters " + FrameFunctionTests.TagDocument("Conveyor-7"));

            Assert.Equal("Conveyor-7", m_Frame.Dtm.BOModule.GetObject(DATASET.NORMAL, 24).Value);
            Assert.Equal(OBJECT_STATUS.MODIFIED, Variable("Tag").Status);
            Assert.Equal("Conveyor-7", m_Frame.Dtm.Parameter.Tag);
        }

        /// <summary>
        /// Turns bytes into hex without separators, e.g. {0x01, 0x02} gives "0102".
        /// </summary>
        private static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }
    }
}
