/*
 * Hosts a service display as an ActiveX-style control for COM clients, built on
 * BaseContainerControl. It has the same layout and COM registration as the diagnosis control: a
 * header docked to the top, a DisplayService filling the rest, and a 4-pixel bottom panel. The
 * constructor also sets the base class's DefaultDisplay, and the Load handler makes the header and
 * the display visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace IXVIVEX
{
	/// <summary>
	/// Summary description for ServiceControl.
	/// </summary>
	[Guid("4CDC5F87-BA4C-4598-A2AB-6B8A3DF35782")]
	[ComVisible(true)]
	[ProgId("IxviVex.ServiceControl")]
	public class ServiceControl :CWGuiControls.GenericControl.BaseContainerControl
	{
		private DTMHeaderControl headerControl;
		private DisplayService ctrlService;
		private System.Windows.Forms.Panel panelBottom;
		#region COM Registration 
		/// <summary>
		/// Adds Control, MiscStatus, TypeLib and Version subkeys under the CLSID entry that COM
		/// registration has already created for this type.
		/// </summary>
		[ComRegisterFunction]
		private static void ComRegister(Type t)
		{
			string keyPath = @"CLSID\" + t.GUID.ToString("B");
			using (Microsoft.Win32.RegistryKey rk = 
					   Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(keyPath, true))
			{
				// Add the Programmable and Insettable value 
				// under the Control subkey
				rk.CreateSubKey("Control").Close();

				// Add the MiscStatus value under the CLSID subkey 
				using (Microsoft.Win32.RegistryKey key = rk.CreateSubKey("MiscStatus"))
					key.SetValue("", "131457");

				// Get the Typelib GUID and add it under
				// the TypeLib subkey 
				using (Microsoft.Win32.RegistryKey key = rk.CreateSubKey("TypeLib"))
				{
					System.Guid libid = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
					key.SetValue("", libid.ToString("B"));
				}

				// Add the version under the Version subkey 
				using (Microsoft.Win32.RegistryKey key = rk.CreateSubKey("Version"))
				{
					System.Version ver = t.Assembly.GetName().Version;
					string version = string.Format("{0}.{1}", ver.Major, ver.Minor);
					if (version == "0.0")
						version = "1.0";

					key.SetValue("", version);
				}
			}

		}
        
		/// <summary>
		/// Removes the CLSID key together with all the subkeys written at registration.
		/// </summary>
		[ComUnregisterFunction]
		private static void ComUnregister(Type t)
		{
			string keyPath = @"CLSID\" + t.GUID.ToString("B");
			Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(keyPath);
		}

		#endregion
		private System.ComponentModel.Container components = null;

		public ServiceControl():base(false)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Set after InitializeComponent so the child controls already exist. The value comes
			// from DTMBO.VAR.MenuService, which matches ctrlService's DisplayName.
			DefaultDisplay = DTMBO.VAR.MenuService.ToString();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerControl = new IXVIVEX.DTMHeaderControl();
			this.ctrlService = new IXVIVEX.DisplayService();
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
			// ctrlService
			// 
			this.ctrlService.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.ctrlService.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlService.DisplayName = "MenuService";
			this.ctrlService.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlService.Location = new System.Drawing.Point(0, 88);
			this.ctrlService.Name = "ctrlAbout";
			this.ctrlService.ShowBorder = true;
			this.ctrlService.ShowLogo = false;
			this.ctrlService.Size = new System.Drawing.Size(524, 308);
			this.ctrlService.TabIndex = 3;
			this.ctrlService.TabStop = false;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 392);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(524, 4);
			this.panelBottom.TabIndex = 4;
			// 
			// AboutControl
			// 
			this.Controls.Add(this.ctrlService);
			this.Controls.Add(this.headerControl);
			this.Controls.Add(this.panelBottom);
			this.Name = "AboutControl";
			this.Load += new System.EventHandler(this.Control_Load);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Runs on the control's Load event, wired in InitializeComponent.
		/// </summary>
		private void Control_Load(object sender, System.EventArgs e)
		{
			this.headerControl.Visible = true;
			this.ctrlService.Visible = true;
		}
	}
}
