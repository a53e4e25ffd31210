/*
 * Fills an ellipse or rectangle with a colour taken directly from an SDK variable's integer value,
 * and adds an optional centred caption and a black outline. InitializeControl registers one
 * observer for the value and state attributes. OnUpdate stores the new value or validity in
 * m_Value and m_Valid and invalidates the control. OnPaint reads those fields to draw, using the
 * value as a packed ARGB integer, so its top byte sets the alpha of the fill.
 */
#undef DEBUG
namespace IXVIVEX
{
	using System.Drawing;
	using System.Resources;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using CWGuiControls;
	using CWGenericSDKModule;
	using SDKTYPELIBLib;

	/// <summary>
	/// Summary description for CtrlColor.
	/// </summary>
	[ComVisible(false)]

	public class CtrlColor :  System.Windows.Forms.UserControl, IBaseVariableManager,IXPObserverCallback, IBaseVariable
	{
	  private System.ComponentModel.Container components = null;
    private IXPComponentManager m_ComponentManager = null;
    private IBaseDisplayManager m_DisplayManager = null;
    private IBaseVariableWriter m_VariableWriter = null;
    private string  m_SDKVariable = "";

    /// <summary>
    /// Packed ARGB colour given to Color.FromArgb in OnPaint. For example, 0xFF00FF00 as a signed
    /// int fills opaque green, while 0x0000FF00 has alpha 0 and leaves the fill invisible.
    /// </summary>
    private int m_Value = 0; 
    private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESSTYPE_READ;
    private string m_Scope = "GLOBAL";
    private int m_SDKVariableId = 0;
    private string m_Caption = "";
    private bool m_ShowCaption = true;
    private bool m_Valid = true;
    /// <summary>
    /// Selects both the fill primitive and the outline primitive in OnPaint.
    /// </summary>
    private ColorShape m_Shape = ColorShape.Ellipse;
    private bool m_UseValidity = true;

    [ComVisible(false)]
    public enum ColorShape: int
    {
      Ellipse = 0,
      Rectangle = 1,
    }

		public CtrlColor()
		{
			InitializeComponent();
      // The whole control must repaint on resize, because the shape and the caption font size both
      // scale with the control's size.
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.UserPaint, true);
      // With AllPaintingInWmPaint the background erase is skipped. That is why OnPaint clears with
      // BackColor itself.
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.DoubleBuffer, true);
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlLED));
			this.SuspendLayout();
			// 
			// CtrlColor
			// 
			this.Name = "CtrlColor";
			this.Size = new System.Drawing.Size(44, 32);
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

    void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
    {
      // Only the first call stores the managers. The observer is created only when VariableName is
      // not empty; otherwise m_Value stays 0 and the fill is fully transparent.
      if (m_ComponentManager == null)
      {
        m_ComponentManager = componentmanager;
        m_DisplayManager   = displaymanager;
        m_VariableWriter   = variablewriter;
        if (m_SDKVariable != "")
        {
          m_SDKVariableId  = CWGuiControls.GenericControl.SDKComponentObserverDesc.GetNextId();
          componentmanager.AddComponent(m_SDKVariableId.ToString(),
                 new CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId,
                                      enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE,
                                      enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE));
        }
      }
    }

    /// <summary>
    /// (int)newValue is an unboxing cast, so values must arrive as boxed ints. A state update
    /// always invalidates, even when the validity has not changed.
    /// </summary>
    void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      bool change = false;

      switch (enObserver)
      {
        case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE: 
          // An equal value skips the repaint.
          if (m_Value != (int)newValue)
          {
            m_Value = (int)newValue;
            change = true;
          }
          break;
        case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE: 
          m_Valid  = (bool)newValue;
          change = true;
          break;
      }
      if (change)
      { 
         this.Invalidate();
		  }
    }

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

    /// IBaseVariable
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
        return m_SDKVariable;
      }
      set
      {
        m_SDKVariable = value;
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

    public string Caption
    {
      get
      {
        return m_Caption;
      }
      set
      {
        m_Caption = value;
      }
    }

    public bool ShowCaption
    {
      get
      {
        return m_ShowCaption;
      }
      set
      {
        m_ShowCaption = value;
      }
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

    public ColorShape Shape
    {
      get
      {
        return m_Shape;
      }
      set
      {
        m_Shape = value;
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    { 
      int width;
      int height;
      int textx, texty;

      Graphics graphic = e.Graphics;

      height = this.Height;
      width  = this.Width;
      // The text is anchored at the centre, two pixels below the vertical midpoint. With the
      // centre alignments set below, a 44x32 control centres the caption on (22, 18).
      textx = width / 2;
      texty = (height /2) + 2;

      // The control clears itself because AllPaintingInWmPaint skips the background erase.
      graphic.Clear(this.BackColor);
      Pen ColorPen  = new Pen(Color.Black, 1);

      Font ColorFont = null;
      Brush brush = new SolidBrush(Color.FromArgb(m_Value)); 
      Brush textbrush = new SolidBrush(Color.Black);
      StringFormat format = new StringFormat();
     
      // The font size is half the width in points, so a 44-pixel-wide control uses 22 points. A
      // width below 2 gives size 0, which the Font constructor rejects.
      ColorFont  = new Font("ARIAL",width/2);
      format.Alignment    = StringAlignment.Center;
      format.LineAlignment = StringAlignment.Center;

      // While invalid the fill is left out, so only the outline and caption remain on the cleared
      // background. With UseValidity off the fill is always drawn.
      if (m_Valid || !m_UseValidity)
      {
        if (m_Shape == ColorShape.Ellipse)
        {
          graphic.FillEllipse(brush, 0, 0, width - 1, height - 1);
        }
        else
        {
          graphic.FillRectangle(brush,0, 0, width - 1, height - 1);
        }
      }

      // The caption is drawn after the fill and before the outline, so it sits on top of the
      // colour.
      if (m_ShowCaption)
      {
        graphic.DrawString(m_Caption,ColorFont, textbrush, textx, texty, format);
      }

      // The outline is drawn whether or not the state is valid.
      if (m_Shape == ColorShape.Ellipse)
      {
        graphic.DrawEllipse(ColorPen, 0, 0, width - 1, height - 1);
      }
      else
      {
        graphic.DrawRectangle(ColorPen,0, 0, width - 1, height - 1);
      }
			

      ColorPen.Dispose();
      ColorFont.Dispose();
      textbrush.Dispose();
      brush.Dispose();
      format.Dispose();
        
      graphic = null;
      base.OnPaint(e);
    }
	}
}
