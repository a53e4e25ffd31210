// Stand-in for the outside IO-Link communication library (CWIoLinkCommunication): ISDU read and
// write transactions, their conversion to and from the frame's communication XML, and the
// connect validator that checks the device's identity.
//
// Communication XML (one request, one response):
//   <ReadRequest SystemTag=".." CommunicationReference=".." Index="16" SubIndex="0"/>
//   <WriteRequest SystemTag=".." CommunicationReference=".." Index="24" SubIndex="0" Data="4142"/>
//   <ReadResponse Index="16" SubIndex="0" Data="4142"/>, <WriteResponse Index="24" SubIndex="0"/>,
//   <ErrorResponse Index=".." SubIndex=".." Error=".."/>
// Data is hex, two digits a byte.
using System;
using System.Text;
using System.Xml;
using CWBaseDefinitions;
using CyleNor;

namespace CWIoLinkCommunication
{
    public delegate void DelegateIOLinkValidateFinished(bool success);

    /// <summary>One ISDU read.</summary>
    public class IOLinkReadTransactionInfo : BaseTransactionInfo
    {
        private string m_CommunicationReference;
        private ushort m_Index;
        private byte m_SubIndex;
        private byte[] m_DataResponse = null;

        public static IOLinkReadTransactionInfo MakeReadTransaction(string commRef, ushort index, byte subIndex)
        {
            IOLinkReadTransactionInfo t = new IOLinkReadTransactionInfo();
            t.m_CommunicationReference = commRef;
            t.m_Index = index;
            t.m_SubIndex = subIndex;
            return t;
        }

        public ushort ReadIndex
        {
            get { return m_Index; }
        }

        internal byte SubIndex
        {
            get { return m_SubIndex; }
        }

        internal string CommunicationReference
        {
            get { return m_CommunicationReference; }
        }

        /// <summary>The reply, or null when there was none.</summary>
        public byte[] DataResponse
        {
            get { return m_DataResponse; }
            internal set { m_DataResponse = value; }
        }

        /// <summary>The reply as text, up to the first NUL byte.</summary>
        public string DataResponseString
        {
            get
            {
                if (m_DataResponse == null)
                {
                    return "";
                }
                int end = Array.IndexOf(m_DataResponse, (byte)0);
                return Encoding.UTF8.GetString(m_DataResponse, 0, end < 0 ? m_DataResponse.Length : end);
            }
        }

        /// <summary>The first byte of the reply, or 0.</summary>
        public byte DataResponseByte
        {
            get { return (m_DataResponse != null && m_DataResponse.Length > 0) ? m_DataResponse[0] : (byte)0; }
        }
    }

    /// <summary>One ISDU write.</summary>
    public class IOLinkWriteTransactionInfo : BaseTransactionInfo
    {
        private string m_CommunicationReference;
        private ushort m_Index;
        private byte m_SubIndex;
        private byte[] m_Data;

        public static IOLinkWriteTransactionInfo MakeWriteTransaction(string commRef, ushort index, byte subIndex, byte[] data)
        {
            IOLinkWriteTransactionInfo t = new IOLinkWriteTransactionInfo();
            t.m_CommunicationReference = commRef;
            t.m_Index = index;
            t.m_SubIndex = subIndex;
            t.m_Data = data;
            return t;
        }

        /// <summary>Writes the text as UTF-8 bytes.</summary>
        public static IOLinkWriteTransactionInfo MakeWriteTransaction(string commRef, ushort index, byte subIndex, string data)
        {
            return MakeWriteTransaction(commRef, index, subIndex, Encoding.UTF8.GetBytes(data));
        }

        public ushort WriteIndex
        {
            get { return m_Index; }
        }

        internal byte SubIndex
        {
            get { return m_SubIndex; }
        }

        internal string CommunicationReference
        {
            get { return m_CommunicationReference; }
        }

        internal byte[] Data
        {
            get { return m_Data; }
        }
    }

    /// <summary>Converts the IO-Link transactions to the communication XML and back.</summary>
    public class IOLinkXMLConverter : XMLConverter
    {
        private string m_SystemTag;

        public IOLinkXMLConverter(string systemTag)
        {
            m_SystemTag = systemTag;
        }

        public override string ToXml(BaseTransactionInfo transaction)
        {
            XmlDocument doc = new XmlDocument();
            IOLinkReadTransactionInfo read = transaction as IOLinkReadTransactionInfo;
            IOLinkWriteTransactionInfo write = transaction as IOLinkWriteTransactionInfo;
            XmlElement e = doc.CreateElement(read != null ? "ReadRequest" : "WriteRequest");
            e.SetAttribute("SystemTag", m_SystemTag);
            e.SetAttribute("CommunicationReference", read != null ? read.CommunicationReference : write.CommunicationReference);
            e.SetAttribute("Index", (read != null ? read.ReadIndex : write.WriteIndex).ToString());
            e.SetAttribute("SubIndex", (read != null ? read.SubIndex : write.SubIndex).ToString());
            if (write != null)
            {
                e.SetAttribute("Data", ToHex(write.Data));
            }
            doc.AppendChild(e);
            return doc.OuterXml;
        }

        public override bool FromXml(string xmlResponse, BaseTransactionInfo transaction)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlResponse);
            XmlElement e = doc.DocumentElement;
            IOLinkReadTransactionInfo read = transaction as IOLinkReadTransactionInfo;
            if (read != null && e.Name == "ReadResponse")
            {
                read.DataResponse = FromHex(e.GetAttribute("Data"));
                return true;
            }
            return read == null && e.Name == "WriteResponse";
        }

        public static string ToHex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        public static byte[] FromHex(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return data;
        }
    }

    /// <summary>
    /// Checks on connect that the device is the one the DTM is made for: reads the direct
    /// parameter page (index 0) and compares its bytes 7..11 (vendor id, device id) with the ids
    /// it is given. The page read is also handed to the DTM's business object, which takes the
    /// identification from it. A device that does not match is disconnected.
    /// </summary>
    public class IOLinkConnectValidator : ITransactionCallback, IDisposable
    {
        private CWBaseDTM m_Dtm;
        private byte[] m_Identity;

        public event DelegateIOLinkValidateFinished ValidateFinished;

        /// <param name="reserved1">not used by this stand-in</param>
        /// <param name="reserved2">not used by this stand-in</param>
        public IOLinkConnectValidator(CWBaseDTM dtm, byte vendorId1, byte vendorId2, byte deviceId1, byte deviceId2, byte deviceId3, object reserved1, object reserved2)
        {
            m_Dtm = dtm;
            m_Identity = new byte[] { vendorId1, vendorId2, deviceId1, deviceId2, deviceId3 };
        }

        public TransactionQueue GetValidationTransactions()
        {
            TransactionQueue queue = new TransactionQueue();
            queue.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(m_Dtm.CommModule.CommunicationReference, 0, 0));
            return queue;
        }

        public void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE state)
        {
        }

        public void OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            if (m_Dtm == null)
            {
                return;
            }
            byte[] page = ((IOLinkReadTransactionInfo)TInfo).DataResponse;
            bool valid = page != null && page.Length >= 12;
            for (int i = 0; valid && i < m_Identity.Length; i++)
            {
                valid = page[7 + i] == m_Identity[i];
            }
            ITransactionCallback bo = m_Dtm.BOModule as ITransactionCallback;
            if (bo != null)
            {
                bo.OnTransactionResponse(TInfo);
            }
            if (ValidateFinished != null)
            {
                ValidateFinished(valid);
            }
            if (!valid)
            {
                m_Dtm.CommModule.DisconnectRequest();
            }
        }

        public void Dispose()
        {
            m_Dtm = null;
            ValidateFinished = null;
        }
    }
}
