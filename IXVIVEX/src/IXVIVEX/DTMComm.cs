/*
 * Connects the DTM to an IO-Link device and builds the read and write transaction lists that the
 * base communication class executes. OnInitialized creates a connect validator and a diagnosis
 * helper, and GetValidationTransactions then hands out the validator's transactions. When the
 * validator reports success, IOLinkValidateFinished requests identification data, teach values and
 * a one-shot diagnosis, and the replies go to the business object. Upload and download queues are
 * built on demand from fixed index constants and from values in the business object's NORMAL
 * dataset. OnRelease disposes and nulls both helpers, after which validation returns false and
 * diagnosis reads are skipped.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
  
using CWBaseDefinitions;
using CyleNor;

using CWGuiControls;
using CWIoLinkCommunication;

using DTMCommon;

namespace IXVIVEX
{
    [ComVisible(false)]
	public class DTMComm : CWBaseDeviceComm
	{
        /// <summary>
        /// Null before OnInitialized and after OnRelease; GetValidationTransactions depends on it.
        /// </summary>
        private IOLinkConnectValidator m_ConnectValidator = null;
        private MeasuredValueDiagnosisHelper m_MeasuredValueDiagnosisHelper = null;
        
        public DTMComm(CWTracer tracer): base(false)
        {
            Configuration.DirectConnect = true;
        }

        /// <summary>
        /// Appends the communication error and its description when present. For example, text
        /// "Read failed" with error X and description "d" gives "Read failed\n\nError: X\n(d)". A
        /// null info sends the text unchanged.
        /// </summary>
        internal void ShowError(DTMTransactionInfo info, string text)
        {
            if (info != null)
            {
                if (info.CommError != CWBaseDefinitions.COMMUNICATION_ERROR.NONE)
                    text += "\n\n" + "Error: " + info.CommError.ToString();
                if (info.ErrorDescription != null && info.ErrorDescription != "")
                    text += "\n" + "(" + info.ErrorDescription + ")";
            }
            DTMModule.Events.OnErrorMessage(text);
        }
        internal void CommError(string errorstr)
        {   
            Tracer.TraceIn();
            // An empty string raises no error event.
            if (errorstr != "") DTMModule.Events.OnErrorMessage( errorstr);
            Tracer.TraceOut();
        }

        /// <summary>
        /// The returned list always holds the single entry PARNAME.TAG.
        /// </summary>
        internal ArrayList GetUploadCmds()
        {
            ArrayList datasetlist = new ArrayList();
            datasetlist.Add(PARNAME.TAG);
            return (datasetlist);
        }

        #region behavior on main events

        protected override void OnInitialized()
        {
            Tracer.TraceIn();
           
            base.OnInitialized();
            // The XML converter is keyed by the module's system tag.
            SetXMLConverter = new IOLinkXMLConverter(DTMModule.SystemTag);

            // The validator checks the device against the vendor and device ID constants.
            // ValidateFinished is wired straight away so that the first validation result reaches
            // IOLinkValidateFinished.
            m_ConnectValidator = new IOLinkConnectValidator(DTMModule, DTMConsts.CDEV_VENDORID1, DTMConsts.CDEV_VENDORID2, DTMConsts.CDEV_DEVICEID1, DTMConsts.CDEV_DEVICEID2, DTMConsts.CDEV_DEVICEID3, null, null);
            m_ConnectValidator.ValidateFinished += new DelegateIOLinkValidateFinished(IOLinkValidateFinished);
            // The cast requires DTMModule to be a ModDtmMain at runtime; otherwise it throws
            // InvalidCastException.
            m_MeasuredValueDiagnosisHelper = new MeasuredValueDiagnosisHelper((ModDtmMain)DTMModule);
            
            Tracer.TraceOut();

        }

        /// <summary>
        /// Acts only on success: it issues ten identification and teach-mark reads, then the
        /// threshold reads, then a diagnosis one-shot, each answered into the business object cast
        /// to DTMBO. On failure nothing is requested.
        /// </summary>
        void IOLinkValidateFinished(bool success)
        {
            if (success)
            {
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_STANDARD, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_VENDOR, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_PRODUCTNAME, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_PRODUCTID, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_PRODUCTTEXT, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_SERIALNUMBER, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_FIRMWAREVERSION, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_HARDWAREVERSION, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_TEACHVALUEMARK, 0), (DTMBO)BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_TEACHVALUEBACKGROUND, 0), (DTMBO)BOModule);
                ReadTeachValues();
                ReadDiagnosis();
            }
        }

		protected override void OnRelease()
		{
            Tracer.TraceIn();

            // Helpers are disposed and cleared before base.OnRelease; once cleared, ReadDiagnosis
            // does nothing and GetValidationTransactions returns false.
            if (m_ConnectValidator != null)
            {
                m_ConnectValidator.Dispose();
                m_ConnectValidator = null;
            }

            if (m_MeasuredValueDiagnosisHelper != null)
            {
                m_MeasuredValueDiagnosisHelper.Dispose();
                m_MeasuredValueDiagnosisHelper = null;
            }
            
            base.OnRelease();
			
            Tracer.TraceOut();
		}

		#endregion
	
		#region transactions
		
		/// <summary>
		/// Queues thirteen reads, each with 0 as the last argument. The first eight fetch
		/// identification data, followed by the application-specific name, both user tags, output
		/// mode and local operation. Unlike the reads issued after connecting, no teach values are
		/// included. The business object receives the replies as callback.
		/// </summary>
		protected override void GetUploadTransactions(ref TransactionQueue TUpload, ref ITransactionCallback TCallback) 
		{   
			string refer = CommunicationReference;

			TUpload = new TransactionQueue();

            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_STANDARD, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_VENDOR, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_PRODUCTNAME, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_PRODUCTID, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_PRODUCTTEXT, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_SERIALNUMBER, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_FIRMWAREVERSION, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_HARDWAREVERSION, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_APPLICATIONSPECIFICNAME, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_USERTAG1, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_USERTAG2, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_OUTPUTMODE, 0));
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_LOCALOPERATION, 0));
           
			TCallback = BOModule as ITransactionCallback;
		}

		/// <summary>
		/// Starts with a read of the standard index, then queues five writes from the NORMAL
		/// dataset. The tag goes as a string, user tag 1 as 4 bytes, user tag 2 as 2 bytes, and
		/// output mode and local operation as one byte each.
		/// </summary>
		protected override void GetDownloadTransactions(ref TransactionQueue TDownload, ref ITransactionCallback TCallback)
		{   
			string refer = CommunicationReference;
            Int64 val;
            int valInt;
            byte[] data = null;

			TDownload = new TransactionQueue();
			
            TDownload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(refer, DTMConsts.CINDEX_STANDARD, 0));

            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(refer, DTMConsts.CINDEX_APPLICATIONSPECIFICNAME, 0, BOModule.GetObject(DATASET.NORMAL, (int)DTMBO.VAR.Tag).String));

            data = new byte[4];
            // UserCode1 is held as a string. Convert.ToInt64 throws FormatException on non-numeric
            // text and OverflowException beyond the Int64 range, and the exception leaves this
            // method. The four bytes are filled high word first, with the high byte before the low
            // byte inside each word.
            val = Convert.ToInt64(BOModule.GetObject(DATASET.NORMAL, (int)DTMBO.VAR.UserCode1).String);
            valInt = Bit.HighWord(val);
            data[0] = Bit.HighByte(valInt);
            data[1] = Bit.LowByte(valInt);
            valInt = Bit.LowWord(val);
            data[2] = Bit.HighByte(valInt);
            data[3] = Bit.LowByte(valInt);
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(refer, DTMConsts.CINDEX_USERTAG1, 0, data));

            data = new byte[2];
            // Two bytes, HighByte then LowByte of the int value.
            valInt = BOModule.GetObject(DATASET.NORMAL, (int)DTMBO.VAR.UserCode2).Int;
            data[0] = Bit.HighByte(valInt);
            data[1] = Bit.LowByte(valInt);
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(refer, DTMConsts.CINDEX_USERTAG2, 0, data));
            
            data = new byte[1];
            // Any non-zero value is sent as 1, so 5 and -1 both become 1; zero stays 0.
            if (BOModule.GetObject(DATASET.NORMAL, (int)DTMBO.VAR.OutputPolarity).Int != 0)
                data[0] = 1;
            else
                data[0] = 0;
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(refer, DTMConsts.CINDEX_OUTPUTMODE, 0, data));

            data = new byte[1];
            if (BOModule.GetObject(DATASET.NORMAL, (int)DTMBO.VAR.LocalOperation).Int != 0)
                data[0] = 1;
            else
                data[0] = 0;
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(refer, DTMConsts.CINDEX_LOCALOPERATION, 0, data));

			TCallback = BOModule as ITransactionCallback;
		}

		/// <summary>
		/// Returns false and leaves both refs untouched when no validator exists; otherwise the
		/// validator supplies both the queue and the callback.
		/// </summary>
		protected override bool GetValidationTransactions(ref TransactionQueue TValidation,	ref ITransactionCallback TCallback)
		{
			bool Val = false;

            Tracer.TraceIn();

            if (m_ConnectValidator != null)
            {
                TValidation = m_ConnectValidator.GetValidationTransactions();
                TCallback = m_ConnectValidator;
                Val = true;
            }

            Tracer.TraceOut();

			return Val;
		}

        /// <summary>
        /// OneShot is skipped when the helper has not been created yet or has been released.
        /// </summary>
        internal void ReadDiagnosis()
        {
            if (m_MeasuredValueDiagnosisHelper != null)
                m_MeasuredValueDiagnosisHelper.OneShot();
        }

        /// <summary>
        /// Issues five independent reads, one after another, for threshold on/off, emitter colour,
        /// locator indication and operation control; the business object receives each reply.
        /// </summary>
        internal void ReadTeachValues()
        {
            TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_THRESHOLDON, 0), (DTMBO)BOModule);
            TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_THRESHOLDOFF, 0), (DTMBO)BOModule);
            TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_EMITTERCOLOR, 0), (DTMBO)BOModule);
            TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_LOCATORINDICATIONCONTROL, 0), (DTMBO)BOModule);
            TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, DTMConsts.CINDEX_OPERATIONCONTROL, 0), (DTMBO)BOModule);
        }
	    #endregion
	}
}
