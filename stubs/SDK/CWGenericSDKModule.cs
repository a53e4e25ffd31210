// Stand-in for the outside SDK-module framework (CWGenericSDKModule): the base of the SDK
// modules (views and the label module), its component manager and the observers that bind a
// control to a variable of the SDK manager or to the label module.
using System;
using System.Collections;
using System.Windows.Forms;
using SDKTYPELIBLib;

namespace CWGenericSDKModule
{
    public interface IXPObserverCallback
    {
        void OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
    }

    /// <summary>newValue is a string.</summary>
    public interface IXPLabelModuleObserverCallback
    {
        void OnUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
    }

    /// <summary>What a label-module observer asks the label module for.</summary>
    public enum enumLabelModuleObserverType
    {
        /// <summary>The label text.</summary>
        LABELMODULEOBSERVER_LABEL = 0,

        /// <summary>The text of the current enumeration value.</summary>
        LABELMODULEOBSERVER_CURRENTSELECTEDLABEL = 1,

        /// <summary>All enumeration items, "index=text|index=text".</summary>
        LABELMODULEOBSERVER_UPDATELABELS = 2,

        /// <summary>The valid enumeration items, same form.</summary>
        LABELMODULEOBSERVER_UPDATEVALIDLABELS = 3
    }

    /// <summary>An observer the component manager starts when it is added and stops when it is removed.</summary>
    public abstract class CWSDKComponent
    {
        internal abstract void Start(ISDKManager sdkManager, bool useLabelModule);

        internal abstract void Stop();
    }

    public interface IXPComponentManager
    {
        /// <summary>Adds and starts the observer; one already under that key is stopped and replaced.</summary>
        void AddComponent(string key, CWSDKComponent component);

        void RemoveComponent(string key);
    }

    internal class CWComponentManager : IXPComponentManager
    {
        private ISDKManager m_SDKManager;
        private bool m_UseLabelModule;
        private Hashtable m_Components = new Hashtable();

        internal CWComponentManager(ISDKManager sdkManager, bool useLabelModule)
        {
            m_SDKManager = sdkManager;
            m_UseLabelModule = useLabelModule;
        }

        public void AddComponent(string key, CWSDKComponent component)
        {
            RemoveComponent(key);
            m_Components[key] = component;
            component.Start(m_SDKManager, m_UseLabelModule);
        }

        public void RemoveComponent(string key)
        {
            CWSDKComponent old = (CWSDKComponent)m_Components[key];
            if (old != null)
            {
                m_Components.Remove(key);
                old.Stop();
            }
        }

        internal void Clear()
        {
            foreach (string key in new ArrayList(m_Components.Keys))
            {
                RemoveComponent(key);
            }
        }
    }

    /// <summary>
    /// Observes attributes of one variable through the SDK manager and passes each, at once and
    /// on every change, to the callback under the given id. Validity goes before the value.
    /// </summary>
    public class CWSingleObserver : CWSDKComponent, ISDKObserverCallback
    {
        private static readonly enumSDKStdAttributeObserver[] m_EnableOrder = {
            enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE,
            enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_UNIT,
            enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE };

        private enumSDKAccessType m_AccessType;
        private string m_VariableName;
        private IXPObserverCallback m_Callback;
        private int m_Id;
        private enumSDKStdAttributeObserver[] m_Attributes;
        private ISDKObserver[] m_Observers;
        private int[] m_Registrations;

        public CWSingleObserver(enumSDKAccessType accessType, string variableName, IXPObserverCallback callback, int id, params enumSDKStdAttributeObserver[] attributes)
        {
            m_AccessType = accessType;
            m_VariableName = variableName;
            m_Callback = callback;
            m_Id = id;
            m_Attributes = attributes;
        }

        internal override void Start(ISDKManager sdkManager, bool useLabelModule)
        {
            m_Observers = new ISDKObserver[m_Attributes.Length];
            m_Registrations = new int[m_Attributes.Length];
            ISDKDDObjectID id = sdkManager.GetObjectID(m_AccessType, m_VariableName);
            ISDKObjectObserver objectObserver = (id == null) ? null : sdkManager.GetObjectObserver(id);
            if (objectObserver == null)
            {
                return;
            }
            for (int i = 0; i < m_Attributes.Length; i++)
            {
                m_Observers[i] = objectObserver.GetStdAttributeObserver(m_Attributes[i]);
                if (m_Observers[i] != null)
                {
                    m_Registrations[i] = m_Observers[i].Attach(i, this);
                }
            }
            foreach (enumSDKStdAttributeObserver attribute in m_EnableOrder)
            {
                Enable(attribute);
            }
            foreach (enumSDKStdAttributeObserver attribute in m_Attributes)
            {
                if (Array.IndexOf(m_EnableOrder, attribute) < 0)
                {
                    Enable(attribute);
                }
            }
        }

        private void Enable(enumSDKStdAttributeObserver attribute)
        {
            for (int i = 0; i < m_Attributes.Length; i++)
            {
                if (m_Attributes[i] == attribute && m_Observers[i] != null)
                {
                    m_Observers[i].Enable(m_Registrations[i]);
                }
            }
        }

        internal override void Stop()
        {
            for (int i = 0; m_Observers != null && i < m_Observers.Length; i++)
            {
                if (m_Observers[i] != null)
                {
                    m_Observers[i].Disable(m_Registrations[i]);
                    m_Observers[i].Detach(m_Registrations[i]);
                }
            }
            m_Observers = null;
        }

        void ISDKObserverCallback.Update(int hObserver, object varNewValue)
        {
            m_Callback.OnUpdate(m_Id, m_Attributes[hObserver], varNewValue);
        }
    }

    /// <summary>
    /// Starts one label-module observation per type for a variable and passes what the label
    /// module pushes to the callback under the given id. The texts follow the current language.
    /// </summary>
    public class CWLabelModuleObserver : CWSDKComponent, ISDKLabelModuleCB
    {
        private enumSDKAccessType m_AccessType;
        private string m_Scope;
        private string m_VariableName;
        private IXPLabelModuleObserverCallback m_Callback;
        private int m_Id;
        private enumLabelModuleObserverType[] m_Types;
        private ISDKLabelModule2 m_LabelModule = null;
        private int m_ModuleHandle;
        private ArrayList m_Observations = new ArrayList();

        public CWLabelModuleObserver(enumSDKAccessType accessType, string scope, string variableName, IXPLabelModuleObserverCallback callback, int id, params enumLabelModuleObserverType[] types)
        {
            m_AccessType = accessType;
            m_Scope = scope;
            m_VariableName = variableName;
            m_Callback = callback;
            m_Id = id;
            m_Types = types;
        }

        internal override void Start(ISDKManager sdkManager, bool useLabelModule)
        {
            m_LabelModule = useLabelModule ? sdkManager.LabelModule : null;
            if (m_LabelModule == null)
            {
                return;
            }
            m_ModuleHandle = m_LabelModule.Attach(this, m_VariableName);
            for (int i = 0; i < m_Types.Length; i++)
            {
                int handle;
                int result;
                switch (m_Types[i])
                {
                    case enumLabelModuleObserverType.LABELMODULEOBSERVER_LABEL:
                        result = m_LabelModule.StartLabelObservation(m_ModuleHandle, m_AccessType, m_VariableName, "", m_Scope, i, out handle);
                        break;
                    case enumLabelModuleObserverType.LABELMODULEOBSERVER_CURRENTSELECTEDLABEL:
                        result = m_LabelModule.StartCurrentEnumItemObservation(m_ModuleHandle, m_AccessType, m_VariableName, "", m_Scope, false, i, out handle);
                        break;
                    case enumLabelModuleObserverType.LABELMODULEOBSERVER_UPDATELABELS:
                        result = m_LabelModule.StartEnumListObservation(m_ModuleHandle, m_AccessType, m_VariableName, "", m_Scope, i, out handle);
                        break;
                    default:
                        result = m_LabelModule.StartValidEnumListObservation(m_ModuleHandle, m_AccessType, m_VariableName, "", m_Scope, false, i, out handle);
                        break;
                }
                if (result == 0)
                {
                    m_Observations.Add(handle);
                }
            }
        }

        internal override void Stop()
        {
            if (m_LabelModule != null)
            {
                foreach (int handle in m_Observations)
                {
                    m_LabelModule.StopObservation(handle);
                }
                m_LabelModule.Detach(m_ModuleHandle);
                m_Observations.Clear();
                m_LabelModule = null;
            }
        }

        void ISDKLabelModuleCB.Update(int lHandle, object varValue)
        {
            if (varValue != null)
            {
                m_Callback.OnUpdate(m_Id, m_Types[lHandle], varValue);
            }
        }

        void ISDKLabelModuleCB.ReleaseLabelModule()
        {
            m_LabelModule = null;
        }
    }

    /// <summary>
    /// Drives a label control with the label text of a variable and a value control with its
    /// value; each flag pair says whether the control takes the text and whether it follows
    /// the variable's validity.
    /// </summary>
    public class CWControlObserver : CWSDKComponent, IXPObserverCallback
    {
        private Control m_LabelControl;
        private bool m_LabelText;
        private bool m_LabelValidity;
        private Control m_ValueControl;
        private bool m_ValueText;
        private bool m_ValueValidity;
        private CWSingleObserver m_Observer;

        public CWControlObserver(enumSDKAccessType accessType, string variableName, Control labelControl, bool labelText, bool labelValidity, Control valueControl, bool valueText, bool valueValidity)
        {
            m_LabelControl = labelControl;
            m_LabelText = labelText;
            m_LabelValidity = labelValidity;
            m_ValueControl = valueControl;
            m_ValueText = valueText;
            m_ValueValidity = valueValidity;
            m_Observer = new CWSingleObserver(accessType, variableName, this, 0, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE);
        }

        internal override void Start(ISDKManager sdkManager, bool useLabelModule)
        {
            m_Observer.Start(sdkManager, useLabelModule);
        }

        internal override void Stop()
        {
            m_Observer.Stop();
        }

        void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE:
                    Show(m_LabelControl, m_LabelValidity, (bool)newValue);
                    Show(m_ValueControl, m_ValueValidity, (bool)newValue);
                    break;
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_LABEL:
                    if (m_LabelControl != null && m_LabelText)
                    {
                        m_LabelControl.Text = newValue.ToString();
                    }
                    break;
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
                    if (m_ValueControl != null && m_ValueText)
                    {
                        m_ValueControl.Text = newValue.ToString();
                    }
                    break;
            }
        }

        private static void Show(Control control, bool followValidity, bool valid)
        {
            if (control != null && followValidity)
            {
                control.Visible = valid;
            }
        }
    }

    /// <summary>
    /// Base of an SDK module (a view or the label module). Its host hands it the SDK manager,
    /// its module id, init parameters and language; it raises OnInitialized once: for a module
    /// that is shown after its Load, for one that is not at once.
    /// </summary>
    public class CWBaseSDKControl : UserControl
    {
        private bool m_UseLabelModule;
        private ISDKManager m_SDKManager = null;
        private string m_ModuleID = "";
        private Hashtable m_InitParameters = new Hashtable();
        private string m_CurrentLanguageID = "en";
        private CWComponentManager m_ComponentManager = null;
        private bool m_Loaded = false;
        private bool m_WaitForLoad = false;

        public CWBaseSDKControl(bool bUseLabelModule)
        {
            m_UseLabelModule = bUseLabelModule;
        }

        /// <summary>
        /// Load is raised one message later: Mono gives child windows that were created before
        /// their parent (a page handle made in its constructor) their place in the shown module
        /// only while they are visible, and Load handlers may hide them. A shown module is
        /// initialised after every Load handler has run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            BeginInvoke(new MethodInvoker(delegate
            {
                base.OnLoad(e);
                m_Loaded = true;
                if (m_WaitForLoad)
                {
                    m_WaitForLoad = false;
                    OnInitialized();
                }
            }));
        }

        /// <summary>
        /// Called by the host. initParameters: "name=value" pairs separated by ';'. A shown
        /// module gets OnInitialized after its Load.
        /// </summary>
        public void AttachModule(ISDKManager sdkManager, string moduleId, string initParameters, string languageId, bool shown)
        {
            m_SDKManager = sdkManager;
            m_ModuleID = moduleId;
            m_CurrentLanguageID = languageId;
            foreach (string pair in (initParameters == null ? "" : initParameters).Split(';'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    m_InitParameters[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
                }
            }
            m_ComponentManager = new CWComponentManager(sdkManager, m_UseLabelModule);
            if (shown && !m_Loaded)
            {
                m_WaitForLoad = true;
            }
            else
            {
                OnInitialized();
            }
        }

        /// <summary>Called by the host when the frame's language changed.</summary>
        public void ChangeLanguage(string languageId)
        {
            m_CurrentLanguageID = languageId;
            OnLangIDChange(languageId);
        }

        /// <summary>Called by the host when the device connection of the DTM changed.</summary>
        public void ChangeConnectionState(enumSDKConnectionState state)
        {
            OnConnectionStateChange(state);
        }

        /// <summary>Called by the host when it destroys the module: its observers stop, it is released and disposed.</summary>
        public void ReleaseModule()
        {
            if (m_ComponentManager != null)
            {
                m_ComponentManager.Clear();
            }
            OnRelease();
            Dispose();
        }

        protected virtual void OnInitialized()
        {
        }

        protected virtual void OnLock()
        {
        }

        protected virtual void OnUnlock()
        {
        }

        protected virtual void OnRelease()
        {
        }

        protected virtual void OnLangIDChange(string strNewLangID)
        {
        }

        protected virtual void OnConnectionStateChange(enumSDKConnectionState state)
        {
        }

        public IXPComponentManager ComponentManager
        {
            get { return m_ComponentManager; }
        }

        public ISDKManager SDKManager
        {
            get { return m_SDKManager; }
        }

        public string ModuleID
        {
            get { return m_ModuleID; }
        }

        /// <summary>Language code of the label data ("en", "de").</summary>
        public string CurrentLanguageID
        {
            get { return m_CurrentLanguageID; }
        }

        /// <summary>The init parameter of that name, or null.</summary>
        public string GetInitParameter(string name)
        {
            return (string)m_InitParameters[name];
        }

        /// <summary>Writes a value through the SDK manager; true when accepted.</summary>
        public bool WriteValue(enumSDKAccessType accessType, string displayName, string variableName, object value)
        {
            return m_SDKManager != null && m_SDKManager.WriteValue(accessType, displayName, variableName, value);
        }
    }
}
