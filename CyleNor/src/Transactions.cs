using System.Collections.Generic;
using CWBaseDefinitions;

namespace CyleNor
{
    /// <summary>Receives the responses of transactions and the end of a transaction block.</summary>
    public interface ITransactionCallback
    {
        void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE state);
        void OnTransactionResponse(BaseTransactionInfo TInfo);
    }

    /// <summary>A queue of transactions run as one block (upload, download).</summary>
    public class TransactionBlock
    {
        private TRANSACTION_TYPE m_Type;

        public TransactionBlock(TRANSACTION_TYPE type)
        {
            m_Type = type;
        }

        public TRANSACTION_TYPE Type
        {
            get { return m_Type; }
        }
    }

    /// <summary>One request to the device and, once it ran, its response.</summary>
    public class BaseTransactionInfo
    {
        private CWChannel m_Channel = null;
        private COMMUNICATION_ERROR m_CommError = COMMUNICATION_ERROR.NONE;
        private string m_InvokeID = "";

        public BaseTransactionInfo()
        {
        }

        /// <summary>The channel the transaction was sent on.</summary>
        public CWChannel Channel
        {
            get { return m_Channel; }
            set { m_Channel = value; }
        }

        public COMMUNICATION_ERROR CommError
        {
            get { return m_CommError; }
            set { m_CommError = value; }
        }

        public string InvokeID
        {
            get { return m_InvokeID; }
            set { m_InvokeID = value; }
        }
    }

    /// <summary>Context of a request made for the frame: its invoke id and communication reference.</summary>
    public class BaseContextInfo
    {
        private string m_InvokeId;
        private string m_CommunicationReference;

        public BaseContextInfo(string invokeId, string commRef)
        {
            m_InvokeId = invokeId;
            m_CommunicationReference = commRef;
        }
    }

    /// <summary>
    /// The frame's communication channel to the device. It carries one request in the frame's
    /// communication XML and returns the response XML; it may block and is called off the UI
    /// thread.
    /// </summary>
    public abstract class CWChannel
    {
        public abstract string TransactionRequest(string xmlRequest);
    }

    /// <summary>Converts transactions to the channel's communication XML and back.</summary>
    public abstract class XMLConverter
    {
        public abstract string ToXml(BaseTransactionInfo transaction);

        /// <summary>Fills the transaction's response from the response XML; false if it holds an error.</summary>
        public abstract bool FromXml(string xmlResponse, BaseTransactionInfo transaction);
    }

    /// <summary>Transactions the communication runs in order as one block.</summary>
    public class TransactionQueue
    {
        private Queue<BaseTransactionInfo> m_Queue = new Queue<BaseTransactionInfo>();

        public TransactionQueue()
        {
        }

        public void Enqueue(BaseTransactionInfo transaction)
        {
            m_Queue.Enqueue(transaction);
        }

        internal BaseTransactionInfo[] ToArray()
        {
            return m_Queue.ToArray();
        }
    }
}
