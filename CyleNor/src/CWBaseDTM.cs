/*
 * Base DTM that links a device communication object and a business object and answers the frame's
 * calls, mostly by passing them to virtual hooks that a derived DTM overrides. The constructor
 * builds the tracer, resource reader, components and ActiveX helper. InitializeComponents must
 * succeed before Environment, InitNew, LoadFromXml or the communication calls, because these use
 * m_BOModule and m_CommModule without a null check. m_State is changed only by ChangeState and
 * decides whether Upload and Download run. SaveToXml and LoadFromXml form a round trip: values are
 * saved as invariant-culture text with their type name, then converted back and passed to
 * Handle_LoadPersistentData.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using CWBaseDefinitions;

namespace CyleNor
{
    /// <summary>
    /// Base of a DTM. It links the DTM with its communication and business object and runs the
    /// life cycle the frame drives: environment, new instance or load, configuration,
    /// communication and connection, upload and download, information, parameters, functions,
    /// documentation, language and release. Every FDT state change is raised through
    /// Delegates.DelegateStateChanged.
    /// </summary>
    public class CWBaseDTM
    {
        /// <summary>Function id of the export function offered when Configuration.ExportMode is FILE.</summary>
        public const int EXPORT_FUNCTION_ID = 140;

        private CWTracer m_Tracer;
        private string m_DtmDataPath;
        private PacResource m_Resource;
        private CWDtmConfiguration m_Configuration = new CWDtmConfiguration();
        private CWDtmComponents m_Components;
        private CWDtmDelegates m_Delegates = new CWDtmDelegates();
        private CWDtmEvents m_Events = new CWDtmEvents();
        private CWDtmActiveX m_ActiveX;
        private CWDtmParameter m_Parameter = new CWDtmParameter();

        private CWBaseDeviceComm m_CommModule = null;
        private CWBaseBusinessObject m_BOModule = null;
        private string m_DtmDeviceName = "";
        private string m_SystemTag = "";
        private int m_LanguageId = 1033;
        /// <summary>
        /// Starts UNDEFINED and is changed only by ChangeState; Upload and Download refuse to run
        /// unless it is CONNECTED.
        /// </summary>
        private FDT_STATE m_State = FDT_STATE.UNDEFINED;

        /// <summary>The data folder is "Data" beside the DTM's assembly.</summary>
        public CWBaseDTM()
        {
            m_Tracer = new CWTracer(GetType().Name);
            // GetType() is the derived DTM, so the folder sits beside the derived DTM's assembly,
            // not this base assembly. CodeBase is a file URI, and LocalPath turns it into a
            // file-system path; for example, an assembly at C:\Dtm\My.dll gives C:\Dtm\Data.
            m_DtmDataPath = Path.Combine(Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath), "Data");
            // The resource file is expected inside that data folder.
            m_Resource = new PacResource(Path.Combine(m_DtmDataPath, "PacResource.xml"));
            m_Components = new CWDtmComponents(this);
            m_ActiveX = new CWDtmActiveX(m_Configuration, m_Components);
        }

        #region members for the DTM

        public CWTracer Tracer
        {
            get { return m_Tracer; }
        }

        protected CWDtmConfiguration Configuration
        {
            get { return m_Configuration; }
        }

        public string DtmDataPath
        {
            get { return m_DtmDataPath; }
        }

        protected CWDtmComponents Components
        {
            get { return m_Components; }
        }

        public CWDtmDelegates Delegates
        {
            get { return m_Delegates; }
        }

        public CWDtmEvents Events
        {
            get { return m_Events; }
        }

        public PacResource Resource
        {
            get { return m_Resource; }
        }

        public CWDtmActiveX ActiveX
        {
            get { return m_ActiveX; }
        }

        public CWBaseBusinessObject BOModule
        {
            get { return m_BOModule; }
        }

        public CWBaseDeviceComm CommModule
        {
            get { return m_CommModule; }
        }

        public string DtmDeviceName
        {
            get { return m_DtmDeviceName; }
        }

        protected DTMACCESS DTMAccessType
        {
            get { return DTMACCESS.READWRITE; }
        }

        /// <summary>LCID of the frame's language.</summary>
        protected int LanguageId
        {
            get { return m_LanguageId; }
        }

        public string SystemTag
        {
            get { return m_SystemTag; }
        }

        public CWDtmParameter Parameter
        {
            get { return m_Parameter; }
        }

        /// <summary>Links the DTM, its communication and its business object.</summary>
        protected bool InitializeComponents(CWBaseDeviceComm comm, CWCustomBusinessObject bo)
        {
            // If either argument is null, neither field is set, so any earlier links stay as they
            // were.
            if (comm == null || bo == null)
            {
                return false;
            }
            m_CommModule = comm;
            m_BOModule = bo;
            // Each side is linked to the DTM and to the other side, so the communication and the
            // business object can reach each other without going through the DTM.
            comm.Link(m_Tracer, this, bo);
            bo.Link(m_Tracer, this, comm);
            return true;
        }

        /// <summary>Tells the frame that the instance parameters (the tag) changed.</summary>
        public void OnParameterChanged(bool changed)
        {
            // Nothing is sent before Environment has set the frame's event sink, or when the
            // caller reports no change.
            if (changed && m_Events.Frame != null)
            {
                m_Events.Frame.OnParameterChanged(m_Parameter.Tag);
            }
        }

        /// <summary>Tells the frame to read the function list again.</summary>
        protected void RecalculateFunctions(bool changed)
        {
            if (changed && m_Events.Frame != null)
            {
                m_Events.Frame.OnFunctionChanged();
            }
        }

        /// <summary>Documentation of every variable of the data set, by id.</summary>
        protected string CreateDocumentation(string deviceName, string templateName, DATASET ds)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Documentation");
            root.SetAttribute("Device", deviceName);
            root.SetAttribute("Template", templateName);
            doc.AppendChild(root);
            ArrayList ids = new ArrayList();
            // Objects enumerates the business object's store in hashtable order. The names are
            // mapped back to ids so the ids can be sorted.
            foreach (CWGenericDataType obj in m_BOModule.Objects)
            {
                ids.Add(m_BOModule.GetIdByName(ds, obj.Name));
            }
            // Sorting gives ascending id order in the output; for example, ids 7, 2, 5 are written
            // as 2, 5, 7.
            ids.Sort();
            foreach (int id in ids)
            {
                CWGenericDataType obj = m_BOModule.GetObject(ds, id);
                XmlElement e = doc.CreateElement("Variable");
                e.SetAttribute("Id", id.ToString());
                e.SetAttribute("Name", obj.Name);
                // For a null value, String gives "", so the attribute is then empty.
                e.SetAttribute("Value", obj.String);
                e.SetAttribute("Unit", obj.Unit);
                root.AppendChild(e);
            }
            return doc.OuterXml;
        }

        protected virtual bool CalculateParameters(ref ParameterInfo info)
        {
            return false;
        }

        protected virtual void OnConfigured()
        {
        }

        protected virtual bool CalculateFunctions(ref FunctionInfo info)
        {
            return false;
        }

        /// <summary>Writes the loaded values (variable name to value) into the business object.</summary>
        protected virtual void Handle_LoadPersistentData(Hashtable xmlres)
        {
            foreach (DictionaryEntry entry in xmlres)
            {
                // An unknown name gives id -1, and the Hashtable returns null for a missing key,
                // so that entry is skipped. Setting Value, unlike InitValue, also runs the change
                // callback given to AddObject.
                CWGenericDataType obj = m_BOModule.GetObject(DATASET.NORMAL, m_BOModule.GetIdByName(DATASET.NORMAL, (string)entry.Key));
                if (obj != null)
                {
                    obj.Value = entry.Value;
                }
            }
        }

        protected virtual bool CheckLicense(string DtmDeviceName)
        {
            return false;
        }

        protected virtual void UncheckLicense()
        {
        }

        /// <summary>Releases the communication, the business object and the components.</summary>
        protected virtual bool ReleaseComponents()
        {
            // Either module can be null when InitializeComponents never succeeded. The components
            // are released in every case.
            if (m_CommModule != null)
            {
                m_CommModule.Release();
            }
            if (m_BOModule != null)
            {
                m_BOModule.Release();
            }
            m_Components.Release();
            return true;
        }

        protected virtual bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall)
        {
            return false;
        }

        protected virtual void HandleIDtmInformation_GetInformation(ref InformationInfo info)
        {
        }

        protected virtual bool HandleIDtmDocumentation_GetDocumentation(string xmlFunctionCall, int functionId, ref string xmlDocumentation)
        {
            return false;
        }

        /// <summary>The DTM handles what it knows of the document; nothing else is kept here.</summary>
        protected virtual bool HandleIDtmParameter_SetParameters(string parameterPath, string fdtXmlDocument)
        {
            return true;
        }

        #endregion

        #region frame interface

        /// <summary>The frame hands over its system tag and its event sink; the DTM is INITIALIZED.</summary>
        public bool Environment(string systemTag, IDtmEvents frame)
        {
            // The frame's sink must be stored before ChangeState, so that the INITIALIZED change
            // reaches the frame.
            m_SystemTag = systemTag;
            m_Events.Frame = frame;
            // The business object's OnInitialized hook runs before the communication is
            // initialized and before the state changes.
            m_BOModule.Initialize();
            m_CommModule.Initialize();
            ChangeState(FDT_STATE.INITIALIZED);
            return true;
        }

        /// <summary>New instance of the device type: licence check, then the data set.</summary>
        public bool InitNew(string deviceType)
        {
            // The name is stored before the licence check, so a refused licence still leaves
            // DtmDeviceName set.
            m_DtmDeviceName = deviceType;
            if (!CheckLicense(deviceType))
            {
                return false;
            }
            // Clears the stores, so any previously loaded values are dropped.
            m_BOModule.InitializeDataSet(deviceType);
            return true;
        }

        /// <summary>The frame finished configuring the instance.</summary>
        public void Config()
        {
            OnConfigured();
        }

        /// <summary>The PERSISTENT_ALL variables with their types.</summary>
        public string SaveToXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DtmData");
            root.SetAttribute("DeviceType", m_DtmDeviceName);
            doc.AppendChild(root);
            foreach (CWGenericDataType obj in m_BOModule.Objects)
            {
                // Variables with a null value are left out, because their type could not be
                // recorded.
                if (obj.Persistent == PERSISTENT.PERSISTENT_ALL && obj.Value != null)
                {
                    XmlElement e = doc.CreateElement("Variable");
                    e.SetAttribute("Name", obj.Name);
                    // The full type name lets LoadFromXml convert the text back to the same type.
                    e.SetAttribute("Type", obj.Value.GetType().FullName);
                    // Invariant culture keeps the text independent of locale; for example, a float
                    // 1.5 is always written as "1.5", which the invariant parse in LoadFromXml
                    // reads back.
                    e.InnerText = Convert.ToString(obj.Value, CultureInfo.InvariantCulture);
                    root.AppendChild(e);
                }
            }
            return doc.OuterXml;
        }

        /// <summary>Creates the instance of the saved device type and loads the saved values.</summary>
        public bool LoadFromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // InitNew runs the licence check and clears the data set first. On a refused licence,
            // nothing is loaded.
            if (!InitNew(doc.DocumentElement.GetAttribute("DeviceType")))
            {
                return false;
            }
            Hashtable values = new Hashtable();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Variable"))
            {
                // For example, Type "System.Int32" with text "42" gives a boxed int 42. If a name
                // appears twice, the later value replaces the earlier one.
                values[e.GetAttribute("Name")] = Convert.ChangeType(e.InnerText, Type.GetType(e.GetAttribute("Type")), CultureInfo.InvariantCulture);
            }
            Handle_LoadPersistentData(values);
            return true;
        }

        /// <summary>Sets the frame's channel to the device; with DirectConnect the DTM connects at once.</summary>
        public void SetCommunication(CWChannel channel, string communicationReference)
        {
            m_CommModule.SetChannel(channel, communicationReference);
        }

        public void Disconnect()
        {
            m_CommModule.DisconnectRequest();
        }

        /// <summary>Reads the device's parameters; false while not connected.</summary>
        public bool Upload()
        {
            // The state is set only through ChangeState, so this check relies on the communication
            // side reporting CONNECTED.
            if (m_State != FDT_STATE.CONNECTED)
            {
                return false;
            }
            m_CommModule.Upload();
            return true;
        }

        /// <summary>Writes the parameters to the device; false while not connected.</summary>
        public bool Download()
        {
            if (m_State != FDT_STATE.CONNECTED)
            {
                return false;
            }
            m_CommModule.Download();
            return true;
        }

        public string GetInformation()
        {
            InformationInfo info = new InformationInfo();
            HandleIDtmInformation_GetInformation(ref info);
            return info.ToXml();
        }

        /// <summary>The instance parameter header, or null.</summary>
        public string GetParameters()
        {
            ParameterInfo info = new ParameterInfo();
            return CalculateParameters(ref info) ? info.ToXml() : null;
        }

        /// <summary>The function list, with the export function when ExportMode offers it.</summary>
        public string GetFunctions()
        {
            FunctionInfo info = new FunctionInfo();
            // The list is built from info whatever CalculateFunctions returns.
            CalculateFunctions(ref info);
            if (m_Configuration.ExportMode == EXPORT.FILE)
            {
                string text = m_Resource.GetResourceLabel("MenuExport");
                // An empty resource label falls back to "Export...". EXPORT_FUNCTION_ID is the id
                // the frame then passes to InvokeFunctionRequest for this entry.
                info.AddUserFunction(text == "" ? "Export..." : text, "", "", EXPORT_FUNCTION_ID, LEVEL.CUSTOM, FEATURE.NONE, "");
            }
            return info.ToXml();
        }

        public bool InvokeFunctionRequest(string invokeId, int functionId, string functionCall)
        {
            return HandleIDtm_InvokeFunctionRequest(invokeId, functionId, functionCall);
        }

        /// <summary>The documentation of that function, or null.</summary>
        public string GetDocumentation(int functionId)
        {
            string doc = null;
            // Builds a minimal call for the hook; for example, functionId 3 gives <FunctionCall
            // FunctionId="3"/>.
            string call = "<FunctionCall FunctionId=\"" + functionId.ToString() + "\"/>";
            // doc is returned only when the hook reports success, even if the hook has set it.
            return HandleIDtmDocumentation_GetDocumentation(call, functionId, ref doc) ? doc : null;
        }

        public bool SetParameters(string parameterPath, string fdtXmlDocument)
        {
            return HandleIDtmParameter_SetParameters(parameterPath, fdtXmlDocument);
        }

        /// <summary>Switches the texts to the frame's language (LCID).</summary>
        public void SetLanguage(int languageId)
        {
            m_LanguageId = languageId;
            // The resource language is switched before the delegate runs, so handlers that read
            // labels already get the new language.
            m_Resource.LanguageId = languageId;
            if (m_Delegates.DelegateLanguageChanged != null)
            {
                m_Delegates.DelegateLanguageChanged(languageId);
            }
        }

        public bool ReleaseDtm()
        {
            // The licence is given back before the modules and components are released.
            UncheckLicense();
            return ReleaseComponents();
        }

        #endregion

        internal void ChangeState(FDT_STATE newState)
        {
            // The old state is kept for the delegate. m_State is updated first, so code called
            // from the notifications already sees the new state.
            FDT_STATE oldState = m_State;
            m_State = newState;
            if (m_Delegates.DelegateStateChanged != null)
            {
                // The internal delegate is told before the frame is.
                m_Delegates.DelegateStateChanged(oldState, newState);
            }
            if (m_Events.Frame != null)
            {
                m_Events.Frame.OnStateChanged(newState);
            }
        }

        /// <summary>
        /// Reports the end of an upload when upload is true and of a download otherwise; nothing is
        /// sent while no frame sink is set.
        /// </summary>
        internal void OnBlockFinished(bool upload, bool success)
        {
            if (m_Events.Frame != null)
            {
                if (upload)
                {
                    m_Events.Frame.OnUploadFinished(success);
                }
                else
                {
                    m_Events.Frame.OnDownloadFinished(success);
                }
            }
        }
    }

    /// <summary>Base of a device DTM.</summary>
    public class CWDeviceDTM : CWBaseDTM
    {
    }
}
