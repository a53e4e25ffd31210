using System.Collections;
using System.Drawing;
using CWBaseDefinitions;

namespace CyleNor
{
    public delegate void DelegateStateChanged(FDT_STATE oldState, FDT_STATE newState);
    public delegate void DelegateLanguageChanged(int languageId);
    public delegate void DelegateActiveXChange(bool bOpened, int functionId, string instanceId, int nInstances);

    /// <summary>The frame's side of a DTM: what the DTM tells the frame.</summary>
    public interface IDtmEvents
    {
        void OnErrorMessage(string text);
        void OnInvokedFunctionFinished(string invokeId, bool result);
        void OnParameterChanged(string tag);
        void OnFunctionChanged();
        void OnStateChanged(FDT_STATE state);
        void OnUploadFinished(bool success);
        void OnDownloadFinished(bool success);
    }

    /// <summary>A component registered with a DTM; it learns its DTM when added and is released with it.</summary>
    public interface IComponent
    {
        void Initialize(CWBaseDTM dtm);
        void Release();
    }

    /// <summary>How the frame is to present the DTM.</summary>
    public class CWDtmConfiguration
    {
        public EXPORT ExportMode = EXPORT.NONE;
        public string ContainerProgId = "";
        public string ContainerGuid = "";
        public int ContainerWidth = 0;
        public int ContainerHeight = 0;
    }

    /// <summary>The DTM's components by name.</summary>
    public class CWDtmComponents
    {
        private CWBaseDTM m_Dtm;
        private Hashtable m_Components = new Hashtable();

        internal CWDtmComponents(CWBaseDTM dtm)
        {
            m_Dtm = dtm;
        }

        public void AddComponent(string key, IComponent c)
        {
            m_Components[key] = c;
            c.Initialize(m_Dtm);
        }

        public IComponent GetComponent(string key)
        {
            return (IComponent)m_Components[key];
        }

        internal void Release()
        {
            foreach (IComponent c in m_Components.Values)
            {
                c.Release();
            }
            m_Components.Clear();
        }
    }

    /// <summary>
    /// Delegates the DTM raises: the FDT state on every change, the frame's language on a
    /// switch. Plain fields, so their invocation lists can be combined from any class.
    /// </summary>
    public class CWDtmDelegates
    {
        public DelegateStateChanged DelegateStateChanged = null;
        public DelegateLanguageChanged DelegateLanguageChanged = null;
    }

    /// <summary>Events the DTM raises towards the frame.</summary>
    public class CWDtmEvents
    {
        internal IDtmEvents Frame = null;

        /// <summary>Shows the text to the user through the frame.</summary>
        public void OnErrorMessage(string text)
        {
            if (Frame != null)
            {
                Frame.OnErrorMessage(text);
            }
        }

        /// <summary>Ends an asynchronous function request of the frame.</summary>
        public void OnInvokedFunctionFinished(string invokeId, bool result)
        {
            if (Frame != null)
            {
                Frame.OnInvokedFunctionFinished(invokeId, result);
            }
        }
    }

    /// <summary>
    /// The DTM's function views (ActiveX controls): the container they are shown in and the
    /// delegates told when one opens or closes. Views are never locked here, so the look of a
    /// locked view is taken and not kept.
    /// </summary>
    public class CWDtmActiveX
    {
        private CWDtmConfiguration m_Configuration;
        private CWDtmComponents m_Components;
        private ArrayList m_Delegates = new ArrayList();
        private Hashtable m_OpenCount = new Hashtable();

        internal CWDtmActiveX(CWDtmConfiguration configuration, CWDtmComponents components)
        {
            m_Configuration = configuration;
            m_Components = components;
        }

        public void SetLockBGColor(byte r, byte g, byte b)
        {
        }

        public void SetLockBitmap(string path, bool b)
        {
        }

        public void AddDelegate(DelegateActiveXChange d)
        {
            m_Delegates.Add(d);
        }

        /// <summary>ProgId of the container the frame wraps each view in.</summary>
        public string ContainerProgId
        {
            get { return m_Configuration.ContainerProgId; }
        }

        public Size ContainerSize
        {
            get { return new Size(m_Configuration.ContainerWidth, m_Configuration.ContainerHeight); }
        }

        /// <summary>A component of the DTM for a view, such as the SDK manager.</summary>
        public IComponent GetComponent(string key)
        {
            return m_Components.GetComponent(key);
        }

        /// <summary>Called by the container when the view of that function opened.</summary>
        public void OnOpened(int functionId, string instanceId)
        {
            Notify(true, functionId, instanceId, 1);
        }

        /// <summary>Called by the container when the view of that function closed.</summary>
        public void OnClosed(int functionId, string instanceId)
        {
            Notify(false, functionId, instanceId, -1);
        }

        private void Notify(bool opened, int functionId, string instanceId, int step)
        {
            int n = (m_OpenCount[functionId] == null ? 0 : (int)m_OpenCount[functionId]) + step;
            m_OpenCount[functionId] = n;
            foreach (DelegateActiveXChange d in m_Delegates)
            {
                d(opened, functionId, instanceId, n);
            }
        }
    }

    /// <summary>The instance parameters known to the frame.</summary>
    public class CWDtmParameter
    {
        private string m_Tag = "";

        public string Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }
    }

    /// <summary>Settings of the device communication.</summary>
    public class CWCommConfiguration
    {
        /// <summary>Connect as soon as the frame sets the communication, without a separate connect step.</summary>
        public bool DirectConnect = false;
    }
}
