/*
 * Shows one of three stored images for a data-source state read from a single SDK variable.
 * InitializeControl registers one observer for the value attribute only. OnUpdate moves updates to
 * the UI thread, where DoOnUpdate reduces the value to "0", "1" or "2". It then swaps the image of
 * the visible picture box for the resource with that suffix. The hidden picture boxes
 * picDataSource0 to picDataSource2 are created in InitializeComponent, and their image resources
 * have the same names that DoOnUpdate looks up.
 */
#undef DEBUG
namespace IXVIVEX
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using CWGuiControls;
	using CWGenericSDKModule;
	using SDKTYPELIBLib;

	/// <summary>
	/// Summary description for CtrlDataSourceState.
	/// </summary>
	[ComVisible(false)]
	public class CtrlDataSourceState : System.Windows.Forms.UserControl, IBaseVariableManager,IXPObserverCallback, IBaseVariable
	{
		private System.Windows.Forms.PictureBox picDataSource1;
		private System.Windows.Forms.PictureBox picDataSource2;
    private System.Windows.Forms.PictureBox picDataSource0;
	  /// <summary>
	  /// The only visible picture box, placed at the origin; DoOnUpdate replaces its image on each
	  /// value update.
	  /// </summary>
	  private System.Windows.Forms.PictureBox picDataSource;
    /// <summary>
    /// Used for the name lookups in DoOnUpdate. It is kept for the control's lifetime, because
    /// InitializeComponent's manager is local to that method.
    /// </summary>
    private ResourceManager m_Resources = null;
	  private System.ComponentModel.Container components = null;
		private string m_SDKVariable0 = "";

    /// <summary>
    /// Starts empty, and is "0", "1" or "2" after the first update for the observed id. An empty
    /// value would look up picDataSource.Image, the image shown at start.
    /// </summary>
    private string m_Value0 = ""; 
    private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_READ;
    private string m_Scope = "GLOBAL";
    private IXPComponentManager m_ComponentManager = null;
    private IBaseDisplayManager m_DisplayManager = null;
    private IBaseVariableWriter m_VariableWriter = null;
    private int m_SDKVariableId0 = 0;
		private bool m_UseValidity = true;

		public CtrlDataSourceState()
		{
			InitializeComponent();
      m_Resources = new ResourceManager(typeof(CtrlDataSourceState));
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
      // These references are cleared whether or not disposing is true.
      m_VariableWriter   = null;
      m_ComponentManager = null;
      m_DisplayManager   = null;
      m_Resources        = null;
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlDataSourceState));
			this.picDataSource = new System.Windows.Forms.PictureBox();
			this.picDataSource1 = new System.Windows.Forms.PictureBox();
			this.picDataSource2 = new System.Windows.Forms.PictureBox();
			this.picDataSource0 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picDataSource
			// 
			this.picDataSource.Image = ((System.Drawing.Image)(resources.GetObject("picDataSource.Image")));
			this.picDataSource.Location = new System.Drawing.Point(0, 0);
			this.picDataSource.Name = "picDataSource";
			this.picDataSource.Size = new System.Drawing.Size(32, 32);
			this.picDataSource.TabIndex = 0;
			this.picDataSource.TabStop = false;
			// 
			// picDataSource1
			// 
			this.picDataSource1.Image = ((System.Drawing.Image)(resources.GetObject("picDataSource1.Image")));
			this.picDataSource1.Location = new System.Drawing.Point(4, 204);
			this.picDataSource1.Name = "picDataSource1";
			this.picDataSource1.Size = new System.Drawing.Size(32, 32);
			this.picDataSource1.TabIndex = 2;
			this.picDataSource1.TabStop = false;
			this.picDataSource1.Visible = false;
			// 
			// picDataSource2
			// 
			this.picDataSource2.Image = ((System.Drawing.Image)(resources.GetObject("picDataSource2.Image")));
			this.picDataSource2.Location = new System.Drawing.Point(4, 256);
			this.picDataSource2.Name = "picDataSource2";
			this.picDataSource2.Size = new System.Drawing.Size(32, 32);
			this.picDataSource2.TabIndex = 3;
			this.picDataSource2.TabStop = false;
			this.picDataSource2.Visible = false;
			// 
			// picDataSource0
			// 
			this.picDataSource0.Image = ((System.Drawing.Image)(resources.GetObject("picDataSource0.Image")));
			this.picDataSource0.Location = new System.Drawing.Point(4, 152);
			this.picDataSource0.Name = "picDataSource0";
			this.picDataSource0.Size = new System.Drawing.Size(32, 32);
			this.picDataSource0.TabIndex = 4;
			this.picDataSource0.TabStop = false;
			this.picDataSource0.Visible = false;
			// 
			// CtrlDataSourceState
			// 
			this.Controls.Add(this.picDataSource0);
			this.Controls.Add(this.picDataSource2);
			this.Controls.Add(this.picDataSource1);
			this.Controls.Add(this.picDataSource);
			this.Name = "CtrlDataSourceState";
			this.Size = new System.Drawing.Size(56, 44);
			this.ResumeLayout(false);

		}
		#endregion

    /// ***************************** IBaseVariableManager  *****************************

    /// <summary>
    /// Locks the database handling, no write updates. Called from IBaseDisplayManager
    /// </summary>
    void IBaseVariableManager.Lock()
    {
    }

    /// <summary>
    /// Unlocks the database handling, write updates. Called from IBaseDisplayManager
    /// </summary>
    void IBaseVariableManager.Unlock()
    {
    }

    /// <summary>
    /// Only the first call stores the managers. Only the value attribute is observed, so state
    /// updates never reach this control.
    /// </summary>
    void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
    {
      if (m_ComponentManager == null)
      {
        m_ComponentManager = componentmanager;
        m_DisplayManager   = displaymanager;
        m_VariableWriter   = variablewriter;
        if (m_SDKVariable0 != "")
        {
          m_SDKVariableId0  = CWGuiControls.GenericControl.SDKComponentObserverDesc.GetNextId();
          componentmanager.AddComponent(m_SDKVariableId0.ToString(),
                 new CWSingleObserver(m_SDKAccessType, m_SDKVariable0, this, m_SDKVariableId0,
                                      enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE));
        }
      }
    }

    private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);


    private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
    {
      switch (enObserver)
      {
        case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
          if (iVariable == m_SDKVariableId0) {
            // Convert property of direct control to view
            switch (newValue.ToString()) {
              case "0":
              case "1":
              case "2":
                m_Value0 = newValue.ToString();
                break;
              default:
                m_Value0 = "0"; // Invalid input, should just never happen
                break;
            }
          }
          // An update for another variable id reuses the last stored state; the value "2" loads
          // picDataSource2.Image.
          // Each lookup loads a new image, so the one it replaces is disposed.
          Image oldImage = picDataSource.Image;
        picDataSource.Image = (Image)m_Resources.GetObject("picDataSource" + m_Value0 + ".Image");
          if (oldImage != null) oldImage.Dispose();
          break;
      }
    }

    void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      // Updates that arrive after disposal are dropped. Calls from another thread are queued with
      // BeginInvoke, which returns without waiting; calls on the UI thread run DoOnUpdate
      // directly.
      if (!IsDisposed)
      {
        if (InvokeRequired)
        {
          object[] @params = new object[3];
          @params[0] = iVariable;
          @params[1] = enObserver;
          @params[2] = newValue;
          BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), @params);
        }
        else
        {
          DoOnUpdate(iVariable, enObserver, newValue);
        }
      }
    }

    /// IBaseVariable

    public bool ValidateVariable()
    {
      return false;
    }

    public bool UseValidity
    {
      get
      {
        return m_UseValidity;
      }
      set
      {
        m_UseValidity = value;
      }
    }

    public bool GetValue(ref object value)
    {
      return false;
    }

    public bool SetValue(object value)
    {
     return false;
    }

    public bool DiscardUnsavedChanges()
    {
      return false;
    }

    public string VariableName
    {
      get
      {
        return m_SDKVariable0;
      }
      set
      {
        m_SDKVariable0 = value;
      }
    }

    public enumSDKAccessType AccessType
    {
      get
      {
        return m_SDKAccessType;
      }
      set
      {
        m_SDKAccessType = value;
      }
    }

    /// <summary>
    /// ShowStatus, LabelUsage and AutoWrite ignore assignments and always return the same values.
    /// </summary>
    public bool ShowStatus
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    public enumSDKLabelUsage LabelUsage
    {
      get
      {
        return enumSDKLabelUsage.None;
      }
      set
      {
      }
    }

    public bool AutoWrite
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    public bool WriteValue()
    {
      return true;
    }

    public string Scope
    {
      get
      {
        return m_Scope;
      }
      set
      {
        m_Scope = value;
      }
    }
	}
}
