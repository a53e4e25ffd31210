/*
 * Carries one request to the device and its response: the action, the parameter name, optional
 * request bytes, context and channel, plus fields filled in when the answer arrives. All four
 * constructors pass through InitializeVariables. As a result, every new transaction starts with
 * TransmissionFailed as its communication error until that value is set otherwise.
 */
namespace IXVIVEX
{
    using System;
    using System.Runtime.InteropServices;
    using CyleNor;
    using IXVIVEX;

    [ComVisibleAttribute(false)]
    public class DTMTransactionInfo : BaseTransactionInfo
    {
        
        #region private member

        const int CTIMEOUT_DEF = 200;
        const int CTIMEOUT_TAG = 400;
        const int CTIMEOUT_ACTION = 2000;

        
        /// <summary>
        /// contains the error description in case of response errors 
        /// </summary>
        string m_ErrorDescription;
        // variables containing the request information
        ACTION m_Action;
        /// <summary>
        /// Null unless the six-argument constructor is used.
        /// </summary>
        DTMContextInfo m_ContextInfo;
        PARNAME m_Parname;
        // variables containing the response information
        byte[] m_DataRequest = null;
        /// <summary>
        /// Null until a response is stored through DataResponse.
        /// </summary>
        byte[] m_DataResponse = null;
        // flag if transaction was a background action (i.e. polling)
        bool m_BackgroundAction = false;

        #endregion


        #region Life cycle

        /// <summary>
        /// Leaves context, channel and request data null, and marks the transaction as not a
        /// background action.
        /// </summary>
        public DTMTransactionInfo(ACTION action, string invokeid, PARNAME parname)
        {
            this.InitializeVariables(null, null, action, invokeid, parname, null, false);
        }

        /// <summary>
        /// The only constructor through which BackgroundAction can be true.
        /// </summary>
        public DTMTransactionInfo(ACTION action, string invokeid, PARNAME parname, bool backgroundaction)
        {
            this.InitializeVariables(null, null, action, invokeid, parname, null, backgroundaction);
        }

          public DTMTransactionInfo(ACTION action, string invokeid, PARNAME parname, byte[] datarequest)
        {
            this.InitializeVariables(null, null, action, invokeid, parname, datarequest, false);
        }

        /// <summary>
        /// The only constructor that sets the context info and channel; the request data may still
        /// be null.
        /// </summary>
        public DTMTransactionInfo(DTMContextInfo coninfo, CWChannel channel, ACTION action, string invokeid, PARNAME parname, byte[] datarequest)
        {
            this.InitializeVariables(coninfo, channel, action, invokeid, parname, datarequest, false);
        }

        /// <summary>
        /// Helper function assigning the transaction info values
        /// </summary>
        void InitializeVariables(DTMContextInfo coninfo, CWChannel channel, ACTION action, string invokeid, PARNAME parname, byte[] datarequest, bool backgroundaction)
        {
            this.Channel = channel;
            this.CommError = CWBaseDefinitions.COMMUNICATION_ERROR.TransmissionFailed;
            this.m_Parname = parname;
            this.m_DataRequest = datarequest;
            this.m_Action = action;
            this.InvokeID = invokeid;
            this.m_ContextInfo = coninfo;
            this.m_BackgroundAction = backgroundaction;
        }

        #endregion


        #region public members

        /// <summary>
        /// Null until something sets it after a response error.
        /// </summary>
        public string ErrorDescription
        {
            get { return this.m_ErrorDescription; }
            set { this.m_ErrorDescription = value; }
        }

        /// <summary>
        /// Unlike the other request values, the action can be changed after construction.
        /// </summary>
        public ACTION Action
        {
            get
            {
                return m_Action;
            }

            set
            {
                m_Action = value;
            }
        }

        /// <summary>
        /// Read-only: the request bytes are fixed when the transaction is constructed.
        /// </summary>
        public byte[] DataRequest
        {
            get { return m_DataRequest; }
        }

        public byte[] DataResponse
        {
            get { return m_DataResponse; }
            set { m_DataResponse = value; }
        }

        public PARNAME ParameterName
        {
            get { return this.m_Parname; }
        }

        public DTMContextInfo ConInfo
        {
            get { return this.m_ContextInfo; }
        }

        public bool BackgroundAction
        {
            get { return this.m_BackgroundAction; }
        }

        #endregion
    }
}
