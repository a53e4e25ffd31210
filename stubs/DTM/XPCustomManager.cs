// Stand-in for the outside SDK manager component (XPComponent.CustomSDK1Manager): it serves the
// variables of the DTM's business object by name to the SDK modules (the function views and the
// label module), routes their writes to the business object, and starts and destroys modules.
using System;
using System.Collections;
using System.Globalization;
using CWBaseDefinitions;
using CWGenericSDKModule;
using CyleNor;
using SDKTYPELIBLib;

namespace XPComponent.CustomSDK1Manager
{
    public interface ICompModuleProvider
    {
        /// <summary>Creates and starts the module with that ProgId; returns it.</summary>
        object StartModule(string moduleName, string progId, string initParam, int flags);
    }

    /// <summary>
    /// The DTM's SDK manager and module provider. A variable is observed by its business-object
    /// name: value, read-only state (handling), validity, write status, unit, and its label from
    /// the label module. A name without a business object is still known: it is valid, has its
    /// label, and a write to it is accepted and dropped.
    /// </summary>
    public class XPCustomManager : IComponent, ICompModuleProvider, ISDKManager, ISDKDDInformation, ISDKDDProcessing
    {
        /// <summary>StartModule flag: the module is shown by a host and initialised after its Load.</summary>
        public const int MODULE_SHOWN = 1;

        private CWBaseDTM m_Dtm = null;
        private Hashtable m_Modules = new Hashtable();
        private ISDKLabelModule2 m_LabelModule = null;
        private string m_LanguageCode = "en";

        public XPCustomManager()
        {
        }

        #region IComponent

        void IComponent.Initialize(CWBaseDTM dtm)
        {
            m_Dtm = dtm;
            dtm.Delegates.DelegateLanguageChanged += new DelegateLanguageChanged(OnLanguageChanged);
            dtm.Delegates.DelegateStateChanged += new DelegateStateChanged(OnStateChanged);
        }

        void IComponent.Release()
        {
            foreach (string id in new ArrayList(m_Modules.Keys))
            {
                DestroyModule(id);
            }
        }

        #endregion

        public object StartModule(string moduleName, string progId, string initParam, int flags)
        {
            CWBaseSDKControl module = (CWBaseSDKControl)ProgIdActivator.CreateInstance(progId);
            string id = moduleName;
            for (int i = 2; m_Modules.Contains(id); i++)
            {
                id = moduleName + i.ToString();
            }
            m_Modules[id] = module;
            if (m_LabelModule == null && module is ISDKLabelModule2)
            {
                m_LabelModule = (ISDKLabelModule2)module;
            }
            module.AttachModule(this, id, initParam, m_LanguageCode, (flags & MODULE_SHOWN) != 0);
            return module;
        }

        private void OnLanguageChanged(int languageId)
        {
            m_LanguageCode = new CultureInfo(languageId).TwoLetterISOLanguageName;
            foreach (CWBaseSDKControl module in new ArrayList(m_Modules.Values))
            {
                module.ChangeLanguage(m_LanguageCode);
            }
        }

        /// <summary>The modules learn when the device is connected and when it is no longer.</summary>
        private void OnStateChanged(FDT_STATE oldState, FDT_STATE newState)
        {
            if (newState == FDT_STATE.CONNECTED || newState == FDT_STATE.DISCONNECTED)
            {
                foreach (CWBaseSDKControl module in new ArrayList(m_Modules.Values))
                {
                    module.ChangeConnectionState(newState == FDT_STATE.CONNECTED ? enumSDKConnectionState.eSDKConnectionState_Connected : enumSDKConnectionState.eSDKConnectionState_Disconnected);
                }
            }
        }

        #region ISDKManager

        public ISDKDDObjectID GetObjectID(enumSDKAccessType accessType, string name)
        {
            if (name == null || name == "")
            {
                return null;
            }
            CWBaseBusinessObject bo = m_Dtm.BOModule;
            return new VariableObject(this, name, bo.GetObject(DATASET.DATASET_RW, bo.GetIdByName(DATASET.DATASET_RW, name)));
        }

        public ISDKObjectObserver GetObjectObserver(ISDKDDObjectID id)
        {
            return (VariableObject)id;
        }

        public void DestroyModule(string moduleId)
        {
            CWBaseSDKControl module = (CWBaseSDKControl)m_Modules[moduleId];
            if (module != null)
            {
                m_Modules.Remove(moduleId);
                if (module == m_LabelModule)
                {
                    m_LabelModule = null;
                }
                module.ReleaseModule();
            }
        }

        public ISDKDDProcessing DDProcessing
        {
            get { return this; }
        }

        public ISDKDDInformation DDInformation
        {
            get { return this; }
        }

        public bool WriteValue(enumSDKAccessType accessType, string displayName, string variableName, object value)
        {
            CWBaseBusinessObject bo = m_Dtm.BOModule;
            int id = bo.GetIdByName(DATASET.DATASET_RW, variableName);
            return id <= 0 || bo.WriteGUIValue(DATASET.DATASET_RW, id, value);
        }

        public ISDKLabelModule2 LabelModule
        {
            get { return m_LabelModule; }
        }

        #endregion

        /// <summary>The DTM's data folder.</summary>
        public string DataPath
        {
            get { return m_Dtm.DtmDataPath; }
        }

        /// <summary>The methods of this DTM are its command variables: running one writes 1 to it.</summary>
        public void ExecuteMenuObject(ISDKDDObjectID menu, ISDKDDObjectID element, object arg, ISDKAsyncStatus status)
        {
            bool ok = WriteValue(enumSDKAccessType.SDKACCESSTYPE_APPL, "", ((VariableObject)element).Name, 1);
            status.Result = ok;
            status.Status = ok ? enumSDKAsyncStatus.SDKASYNCSTATUS_FINISHED : enumSDKAsyncStatus.SDKASYNCSTATUS_FAILED;
        }

        /// <summary>A variable known to the manager and the observers of its attributes.</summary>
        private class VariableObject : ISDKDDObjectID, ISDKObjectObserver
        {
            private XPCustomManager m_Manager;
            private CWGenericDataType m_Object;

            public readonly string Name;

            public VariableObject(XPCustomManager manager, string name, CWGenericDataType obj)
            {
                m_Manager = manager;
                Name = name;
                m_Object = obj;
            }

            public ISDKObserver GetStdAttributeObserver(enumSDKStdAttributeObserver e)
            {
                CWGenericDataType o = m_Object;
                switch (e)
                {
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL:
                        return m_Manager.m_LabelModule == null ? null : new LabelObserver(m_Manager.m_LabelModule, Name);
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:
                        return new AttributeObserver(o, delegate { return o == null || o.Validity; });
                }
                if (o == null)
                {
                    return null;
                }
                switch (e)
                {
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
                        return new AttributeObserver(o, delegate { return o.Value; });
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE:
                        return new AttributeObserver(o, delegate { return o.Handling == HANDLING.OBJECT_READONLY ? 1 : 0; });
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN:
                        return new AttributeObserver(o, delegate
                        {
                            return o.Status == OBJECT_STATUS.STATUS_VALUE_AVAILABLE ? enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_AVAILABLE : enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_TOBEWRITTEN;
                        });
                    case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_UNIT:
                        return new AttributeObserver(o, delegate { return o.Unit; });
                }
                return null;
            }
        }

        /// <summary>Reports one attribute of a business-object variable when enabled and whenever it changes.</summary>
        private class AttributeObserver : ISDKObserver
        {
            private class Registration
            {
                public int Cookie;
                public ISDKObserverCallback Callback;
                public bool Enabled;
                public object Last;
            }

            private CWGenericDataType m_Object;
            private Func<object> m_Read;
            private ArrayList m_Registrations = new ArrayList();

            public AttributeObserver(CWGenericDataType obj, Func<object> read)
            {
                m_Object = obj;
                m_Read = read;
            }

            public int Attach(int hObserver, ISDKObserverCallback pCallback)
            {
                Registration r = new Registration();
                r.Cookie = hObserver;
                r.Callback = pCallback;
                m_Registrations.Add(r);
                return m_Registrations.Count - 1;
            }

            public void Enable(int hRegistration)
            {
                Registration r = (Registration)m_Registrations[hRegistration];
                if (r != null && !r.Enabled)
                {
                    r.Enabled = true;
                    r.Last = m_Read();
                    if (m_Object != null)
                    {
                        m_Object.AttributeChanged += OnChanged;
                    }
                    Send(r);
                }
            }

            public void Disable(int hRegistration)
            {
                Registration r = (Registration)m_Registrations[hRegistration];
                if (r != null && r.Enabled)
                {
                    r.Enabled = false;
                    if (m_Object != null)
                    {
                        m_Object.AttributeChanged -= OnChanged;
                    }
                }
            }

            public void Detach(int hRegistration)
            {
                Disable(hRegistration);
                m_Registrations[hRegistration] = null;
            }

            private void OnChanged(object sender, EventArgs e)
            {
                object now = m_Read();
                foreach (Registration r in m_Registrations.ToArray())
                {
                    if (r != null && r.Enabled && !object.Equals(now, r.Last))
                    {
                        r.Last = now;
                        Send(r);
                    }
                }
            }

            /// <summary>
            /// A module that fails on an update does not stop the variable's other observers
            /// nor the write that changed it: the failure is only traced, as a failed callback
            /// of a COM client would be.
            /// </summary>
            private static void Send(Registration r)
            {
                try
                {
                    r.Callback.Update(r.Cookie, r.Last);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("SDK observer update failed: " + ex.Message);
                }
            }
        }

        /// <summary>Reports the label of a variable from the label module, in the current language.</summary>
        private class LabelObserver : ISDKObserver, ISDKLabelModuleCB
        {
            private ISDKLabelModule2 m_Labels;
            private string m_Name;
            private int m_Module;
            private ArrayList m_Registrations = new ArrayList();
            private Hashtable m_Observations = new Hashtable();

            public LabelObserver(ISDKLabelModule2 labels, string name)
            {
                m_Labels = labels;
                m_Name = name;
                m_Module = labels.Attach(this, name);
            }

            public int Attach(int hObserver, ISDKObserverCallback pCallback)
            {
                m_Registrations.Add(new object[] { hObserver, pCallback });
                return m_Registrations.Count - 1;
            }

            public void Enable(int hRegistration)
            {
                int observation;
                if (m_Labels != null && m_Labels.StartLabelObservation(m_Module, enumSDKAccessType.SDKACCESSTYPE_APPL, m_Name, "", "GLOBAL", hRegistration, out observation) == 0)
                {
                    m_Observations[hRegistration] = observation;
                }
            }

            public void Disable(int hRegistration)
            {
                if (m_Labels != null && m_Observations.Contains(hRegistration))
                {
                    m_Labels.StopObservation((int)m_Observations[hRegistration]);
                    m_Observations.Remove(hRegistration);
                }
            }

            public void Detach(int hRegistration)
            {
                Disable(hRegistration);
                if (m_Labels != null && m_Observations.Count == 0)
                {
                    m_Labels.Detach(m_Module);
                }
            }

            void ISDKLabelModuleCB.Update(int lHandle, object varValue)
            {
                object[] r = (object[])m_Registrations[lHandle];
                if (varValue != null)
                {
                    ((ISDKObserverCallback)r[1]).Update((int)r[0], varValue);
                }
            }

            void ISDKLabelModuleCB.ReleaseLabelModule()
            {
                m_Labels = null;
            }
        }
    }
}
