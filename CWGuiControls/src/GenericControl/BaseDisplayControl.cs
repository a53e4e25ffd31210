/*
 * Adds a settable display name, double-buffered user painting and three bulk operations. These
 * write, discard or read values on the direct child controls that implement IBaseVariable, and
 * never reach controls nested deeper.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using SDKTYPELIBLib;
using CWGenericSDKModule;

namespace CWGuiControls.GenericControl
{
	[ComVisible(false)]
	public class BaseDisplayControl : BaseControl
	{
		private System.ComponentModel.IContainer components = null;
		//display name
		private string m_DisplayName = "";
		public string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				m_DisplayName = value;
			}
		}
		
		//----------------------------------------------------------------------
		public BaseDisplayControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			//optimize display somewhat
			SetStyle(ControlStyles.ResizeRedraw,true);
			SetStyle(ControlStyles.UserPaint, true); 
			// With these styles all painting happens in WM_PAINT into an off-screen buffer, which
			// avoids flicker when ResizeRedraw repaints on every resize.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
		}
		
		//----------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region SDK Member Functions
		//----------------------------------------------------------------------
		public bool WriteValues()
		{
			// Every child is written even after a failure. The result is false if any WriteValue
			// returned false, and true when there are no such children. A BaseGroupBox child
			// always returns true.
			bool bRet = true;
			foreach (Control obj in Controls)
			{
				if (obj is IBaseVariable)
				{
					if (((IBaseVariable)obj).WriteValue() == false)
					{
						bRet = false;
					}
				}
			}
			return bRet;
		}
		
		//----------------------------------------------------------------------
		public bool DiscardUsavedChanges()
		{
			// All children are asked. The result is true if at least one reported discarded
			// changes.
			bool bRet = false;
			foreach (Control obj in Controls)
			{
				if (obj is IBaseVariable)
				{
					if (((IBaseVariable)obj).DiscardUnsavedChanges())
					{
						bRet = true;
					}
				}
			}
			return bRet;
		}
		
		//----------------------------------------------------------------------
		public bool GetCurrentValue(string variablename, ref object value)
		{
			// The first child with a matching VariableName whose GetValue succeeds supplies value,
			// and the search stops there. BaseGroupBox children never succeed, so they are
			// skipped.
			bool bRet = false;
			foreach (Control obj in Controls)
			{
				if (obj is IBaseVariable)
				{
					if (((IBaseVariable)obj).VariableName == variablename)
					{
						if (((IBaseVariable)obj).GetValue(ref value))
						{
							bRet = true;
							break;
						}
					}
				}
			}
			return bRet;
		}
		#endregion
		
		private void InitializeComponent()
		{
			this.Name = "BaseDisplayControl";
		}
	}
}
