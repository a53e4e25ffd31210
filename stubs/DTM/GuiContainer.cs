// Stand-in for the outside GUI container the DTM names in its configuration
// (CWGUICONTAINER.PFIOLINKGUIContainer): it wraps one function view for the frame. It starts the
// view as a module of the DTM's SDK manager, shows it, and tells the DTM when it opens and closes.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CWGenericSDKModule;
using CyleNor;
using XPComponent.CustomSDK1Manager;

namespace CWGUICONTAINER
{
    [ProgId("CWGUICONTAINER.PFIOLINKGUIContainer"), Guid("F5234A82-8B6C-4BBD-AEB2-F27A82BFBFDC")]
    public class PFIOLINKGUIContainer : UserControl
    {
        private XPCustomManager m_SDKManager = null;
        private CWBaseSDKControl m_View = null;
        private CWBaseDTM m_Dtm = null;
        private int m_FunctionId;

        /// <summary>Raised when the view was destroyed, by the container or by the view itself.</summary>
        public event EventHandler ViewClosed;

        public PFIOLINKGUIContainer()
        {
            Size = new System.Drawing.Size(604, 524);
        }

        /// <summary>
        /// Starts the view with that ProgId for the function; it is initialised once the
        /// container is shown.
        /// </summary>
        public void Open(CWBaseDTM dtm, int functionId, string progId)
        {
            m_Dtm = dtm;
            m_FunctionId = functionId;
            Size = dtm.ActiveX.ContainerSize;
            m_SDKManager = (XPCustomManager)dtm.ActiveX.GetComponent("SDKManager");
            m_View = (CWBaseSDKControl)m_SDKManager.StartModule(progId, progId, "", XPCustomManager.MODULE_SHOWN);
            m_View.Dock = DockStyle.Fill;
            m_View.Disposed += OnViewDisposed;
            Controls.Add(m_View);
            dtm.ActiveX.OnOpened(functionId, m_View.ModuleID);
        }

        /// <summary>Destroys the view through the SDK manager.</summary>
        public void CloseView()
        {
            if (m_View != null)
            {
                m_SDKManager.DestroyModule(m_View.ModuleID);
            }
        }

        private void OnViewDisposed(object sender, EventArgs e)
        {
            string moduleId = m_View.ModuleID;
            m_View = null;
            m_Dtm.ActiveX.OnClosed(m_FunctionId, moduleId);
            if (ViewClosed != null)
            {
                ViewClosed(this, EventArgs.Empty);
            }
        }
    }
}
