/*
 * Hosts a diagnosis display as an ActiveX-style control for COM clients, built on
 * BaseContainerControl. InitializeComponent stacks three children: a header docked to the top, a
 * DisplayDiagnosis filling the middle, and a 4-pixel panel docked to the bottom. ComRegister and
 * ComUnregister run when the assembly is registered or unregistered for COM, adding or removing
 * the control's subkeys under its CLSID. The Load handler then makes the header and the display
 * visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using SDKTYPELIBLib;

namespace IXVIVEX
{
	/// <summary>
	/// Summary description for DiagnosisControl.
	/// </summary>
	[Guid("B7523A06-37EC-4DEB-94B2-7C2A6B47BD91")]
	[ComVisible(true)]
	[ProgId("IxviVex.DiagnosisControl")]
	public class DiagnosisControl :CWGuiControls.GenericControl.BaseContainerControl
	{
		private DTMHeaderControl headerControl;
		private DisplayDiagnosis ctrlDiagnosis;
		private System.Windows.Forms.Panel panelBottom;
		#region COM Registration 
		/// <summary>
		/// Runs after the standard CLSID entry for this type exists and adds the subkeys a COM
		/// container checks for a control.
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
		/// Deletes the whole CLSID tree, including every subkey ComRegister added.
		/// </summary>
		[ComUnregisterFunction]
		private static void ComUnregister(Type t)
		{
			string keyPath = @"CLSID\" + t.GUID.ToString("B");
			Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(keyPath);
		}

		#endregion

		/// <summary>
		/// Designer container; it stays null unless components are added to it, which is why
		/// Dispose checks it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DiagnosisControl():base(false)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			this.ctrlDiagnosis = new IXVIVEX.DisplayDiagnosis();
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
			// ctrlDiagnosis
			// 
			this.ctrlDiagnosis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.ctrlDiagnosis.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDiagnosis.DisplayName = "MenuDiagnosis";
			this.ctrlDiagnosis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDiagnosis.Location = new System.Drawing.Point(0, 88);
			this.ctrlDiagnosis.Name = "ctrlAbout";
			this.ctrlDiagnosis.ShowBorder = true;
			this.ctrlDiagnosis.ShowLogo = false;
			this.ctrlDiagnosis.Size = new System.Drawing.Size(524, 308);
			this.ctrlDiagnosis.TabIndex = 3;
			this.ctrlDiagnosis.TabStop = false;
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
			this.Controls.Add(this.ctrlDiagnosis);
			this.Controls.Add(this.headerControl);
			this.Controls.Add(this.panelBottom);
			this.Name = "AboutControl";
			this.Load += new System.EventHandler(this.Control_Load);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Wired to Load in InitializeComponent.
		/// </summary>
		private void Control_Load(object sender, System.EventArgs e)
		{
			this.headerControl.Visible = true;
			this.ctrlDiagnosis.Visible = true;
		}

	}
}
