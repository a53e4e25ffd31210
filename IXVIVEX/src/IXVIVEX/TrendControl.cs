using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using CWBaseDefinitions;
using CyleNor;
using CWGuiControls.GenericControl;
using DTMCommon;
using FSDatasetValidator;
using System.ComponentModel;

namespace IXVIVEX
{
	/// <summary>
	/// GUI-Control for the TREND
	/// </summary>
	[Guid(DTMConsts.CGUI_CLASSID_TREND), ProgId(DTMConsts.CGUI_PROGID_TREND), ComVisible(true)]
	public class TrendControl : BaseContainerControl
	{
		private DTMHeaderControl headerControl;
		private DisplayTrend ctrlTrend;
		private Panel panelBottom;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Register GUI as COM
		/// </summary>
		/// <param name="t">Type of control to register</param>
		[ComRegisterFunctionAttribute()]
		static void ComRegister(Type t)
		{
			// The "B" format wraps the GUID in braces, which is how class ids are written under
			// HKCR\CLSID.
			string strBaseKey = @"CLSID\" + t.GUID.ToString("B");
			// COM registration has already created this CLSID key before a ComRegisterFunction
			// runs, so it is opened for writing here rather than created.
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(strBaseKey, true);

			try
			{
				// The empty "Control" subkey marks the class as an ActiveX control, so containers
				// that list controls can offer it.
				rk.CreateSubKey("Control").Close();

				using(Microsoft.Win32.RegistryKey skmsc = rk.CreateSubKey("MiscStatus"))
				{
					// all bits need to be set according to
					// http://www.microsoft.com/technet/programs/prods/sitebldr/v7/tutorial/onthenet/onnet3.mspx

					skmsc.SetValue("", "131457");

				}

				// Points COM containers at the type library whose id is derived from the assembly
				// holding this control.
				using(Microsoft.Win32.RegistryKey sktpl = rk.CreateSubKey("TypeLib"))
				{
					Guid libid = System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(t.Assembly);
					sktpl.SetValue("", libid.ToString("B"));
				}

				using(Microsoft.Win32.RegistryKey skver = rk.CreateSubKey("Version"))
				{
					Version ver = t.Assembly.GetName().Version;
					string vers = string.Format("{0}.{1}", ver.Major, ver.Minor);
					if (vers == "0.0")
						vers = "1.0";
					
					skver.SetValue("", vers);
				}
			}
			finally
			{
				// Closing in finally releases the CLSID key even if one of the subkey writes
				// throws.
				rk.Close();
			}
		}


		/// <summary>
		/// Unregister GUI as COM
		/// </summary>
		/// <param name="t">Type of control to unregister</param>
		[ComUnregisterFunctionAttribute()]
		static void ComUnregister(Type t)
		{
			string strBaseKey = @"CLSID\" + t.GUID.ToString("B");

			// Removes the whole CLSID entry, including the Control, MiscStatus, TypeLib and
			// Version subkeys written at registration.
			Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(strBaseKey);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TrendControl() : base(false)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent so it replaces the designer's "MenuAbout" display
			// name with the trend menu name.
			this.ctrlTrend.DisplayName = DTMBO.VAR.MenuTrend.ToString();
			this.DefaultDisplay = DTMBO.VAR.MenuTrend.ToString();




		}

		/// <summary>
		/// The trend page follows the device connection.
		/// </summary>
		protected override void OnConnectionStateChange(SDKTYPELIBLib.enumSDKConnectionState newstate)
		{
			this.ctrlTrend.OnConnectionStateChange(newstate);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true to release managed resources, false if not</param>
		protected override void Dispose( bool disposing )
		{
			// Finalizer calls pass disposing = false, and then managed components must not be
			// touched.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// The base class is always disposed, whatever the disposing flag says.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.headerControl = new DTMHeaderControl();
            this.ctrlTrend = new DisplayTrend();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // headerControl
            // 
            this.headerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl.Location = new System.Drawing.Point(0, 0);
            this.headerControl.Name = "headerControl";
            this.headerControl.ShowBorder = false;
            this.headerControl.Size = new System.Drawing.Size(524, 88);
            this.headerControl.TabIndex = 0;
            this.headerControl.TabStop = false;
            // 
            // ctrlTrend
            // 
            this.ctrlTrend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.ctrlTrend.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ctrlTrend.DisplayName = "MenuAbout";
            this.ctrlTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTrend.Location = new System.Drawing.Point(0, 88);
            this.ctrlTrend.Name = "ctrlTrend";
            this.ctrlTrend.ShowBorder = true;
            this.ctrlTrend.ShowLogo = false;
            this.ctrlTrend.Size = new System.Drawing.Size(524, 308);
            this.ctrlTrend.TabIndex = 3;
            this.ctrlTrend.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 392);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(524, 4);
            this.panelBottom.TabIndex = 4;
            // 
            // TrendControl
            // 
            this.Controls.Add(this.ctrlTrend);
            this.Controls.Add(this.headerControl);
            this.Controls.Add(this.panelBottom);
            this.Name = "AboutControl";
            this.Load += new System.EventHandler(this.Control_Load);
            this.ResumeLayout(false);

		}
		#endregion
			
		/// <summary>
		/// Event-handler for the "Load"-Event of the control
		/// </summary>
		/// <param name="sender">The object sending the event</param>
		/// <param name="e">Event arguments of the send event</param>
		private void Control_Load(object sender, System.EventArgs e)
		{
			// Both panels are shown on Load, once the container has finished creating the control.
			this.headerControl.Visible = true;
			this.ctrlTrend.Visible = true;


		}



	}
}
