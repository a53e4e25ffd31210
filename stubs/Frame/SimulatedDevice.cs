// Stand-in for the IO-Link device: an IXVIVEX sensor simulated as a plain table of ISDU index to
// bytes, seeded as a compatible device answers. Reads return what is stored, writes store. It is
// the frame's communication channel: it answers the communication XML of one transaction.
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using CWIoLinkCommunication;
using CyleNor;

namespace FrameStandIn
{
    public class SimulatedDevice : CWChannel
    {
        private Dictionary<int, byte[]> m_Table = new Dictionary<int, byte[]>();

        /// <param name="deviceId">the three device-id bytes of the direct parameter page (index 0, bytes 9..11)</param>
        public SimulatedDevice(byte[] deviceId)
        {
            m_Table[0] = new byte[] { 0x00, 0x00, 0x23, 0x00, 0x11, 0x41, 0x00, 0x00, 0x01, deviceId[0], deviceId[1], deviceId[2], 0x00, 0x00, 0x00, 0x00 };
            Text(16, "DORDEVEL+QUADALIO GmbH");
            Text(18, "IXVIVEX");
            Text(19, "IXVIVEX-1000");
            Text(20, "Colour mark sensor");
            Text(21, "0000012345");
            Text(22, "HW 1.0");
            Text(23, "FW 1.2.0");
            Text(24, "");
            m_Table[32] = new byte[] { 0x00, 0x00 };
            m_Table[33] = new byte[] { 0x00, 0x00, 0x00 };
            m_Table[36] = new byte[] { 0x00 };
            m_Table[40] = new byte[] { 0x00 };
            m_Table[80] = new byte[] { 0x80 };
            m_Table[81] = new byte[] { 0x60 };
            m_Table[85] = new byte[] { 0x01 };
            m_Table[104] = new byte[] { 0x00 };
            m_Table[105] = new byte[] { 0x03, 0x50 };
            m_Table[106] = new byte[] { 0xC8, 0x20, 0x20 };
            m_Table[107] = new byte[] { 0x20, 0x20, 0xC8 };
            m_Table[112] = new byte[] { 0x00 };
            m_Table[113] = new byte[] { 0x00 };
            m_Table[114] = new byte[] { 0x00 };
            m_Table[115] = new byte[] { 0x01 };
            m_Table[127] = new byte[] { 0x00 };
            m_Table[192] = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            m_Table[193] = new byte[] { 0x00, 0x00 };
        }

        /// <summary>The device id of a compatible IXVIVEX.</summary>
        public static readonly byte[] IXVIVEX_DEVICE_ID = { 0x10, 0x01, 0x00 };

        /// <summary>The bytes stored under an index, or null.</summary>
        public byte[] this[int index]
        {
            get
            {
                lock (m_Table)
                {
                    byte[] data;
                    return m_Table.TryGetValue(index, out data) ? data : null;
                }
            }
            set
            {
                lock (m_Table)
                {
                    m_Table[index] = value;
                }
            }
        }

        public override string TransactionRequest(string xmlRequest)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlRequest);
            XmlElement request = doc.DocumentElement;
            int index = Convert.ToInt32(request.GetAttribute("Index"));
            string address = " Index=\"" + index + "\" SubIndex=\"" + request.GetAttribute("SubIndex") + "\"";
            if (request.Name == "WriteRequest")
            {
                this[index] = IOLinkXMLConverter.FromHex(request.GetAttribute("Data"));
                return "<WriteResponse" + address + "/>";
            }
            byte[] data = this[index];
            if (data == null)
            {
                return "<ErrorResponse" + address + " Error=\"index not available\"/>";
            }
            return "<ReadResponse" + address + " Data=\"" + IOLinkXMLConverter.ToHex(data) + "\"/>";
        }

        private void Text(int index, string text)
        {
            m_Table[index] = Encoding.UTF8.GetBytes(text);
        }
    }
}
