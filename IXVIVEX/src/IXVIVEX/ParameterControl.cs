/*
 * Builds a COM-visible Windows Forms panel that an ActiveX host embeds: a header, a navigation
 * tree, a splitter, seven display pages that all fill the same area, and a bottom strip with a
 * logo and a close button. Registration functions write the registry entries a COM host reads, and
 * remove them on unregistration. The constructor runs the designer setup first, then swaps in the
 * logo and renames the identification page. Connection-state changes go to the trend page, and the
 * close button calls CloseUI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CWGuiControls.GenericControl;
using System.Reflection;

namespace IXVIVEX
{
	/// <summary>
	/// Description of ParameterControl. - ActiveX control hosted by IODeviceClient
	/// </summary>
	[Guid ("305AECCE-E3B5-44DF-A69F-0CE7A7086028")]
	[ComVisible (true)]
	[ProgId("IxviVex.ParameterControl")]
	public class ParameterControl : CWGuiControls.GenericControl.BaseContainerControl
	{
		/// <summary>
		/// The full panel, with a navigation tree on the left, a page area, and a button strip at
		/// the bottom holding the logo and the close button.
		/// </summary>
		private DTMHeaderControl headerControl;
		private DTMTreeControl treeControl;
    private Splitter splitVertical;
		private Panel panelBottom;
		/// <summary>
		/// Every display page docks Fill at the same location, so the order in which
		/// InitializeComponent adds them to Controls decides which page is on top.
		/// </summary>
		private DisplayIdentification dispIdentification;
		private DisplayParameter dispParameter;
		private DisplayConfiguration dispConfiguration;
		private DisplayDiagnosis dispDiagnosis;
    private DisplayService dispService;
		private DisplayAbout dispAbout;
    private DisplayTrend dispTrend;
		private Panel panelButtons;
		private PictureBox picIoLink;
		private CWGuiControls.GenericControl.BaseButton btClose;
		private System.ComponentModel.Container components;

		#region COM Registration 
		[ComRegisterFunction]
		private static void ComRegister(Type t)
		{
			// The "B" format gives the GUID in braces, so the key looks like
			// "CLSID\{305AECCE-...}".
			string keyPath = @"CLSID\" + t.GUID.ToString("B");
			// The CLSID key is opened for writing, not created, so it is expected to exist
			// already.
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
					// The type library GUID is derived from the containing assembly, so it matches
					// the library registered for that assembly.
					System.Guid libid = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
					key.SetValue("", libid.ToString("B"));
				}

				// Add the version under the Version subkey 
				using (Microsoft.Win32.RegistryKey key = rk.CreateSubKey("Version"))
				{
					System.Version ver = t.Assembly.GetName().Version;
					string version = string.Format("{0}.{1}", ver.Major, ver.Minor);
					// An assembly with no version set yields "0.0", which is written as "1.0"
					// instead.
					if (version == "0.0")
						version = "1.0";

					key.SetValue("", version);
				}
			}

		}
        
		[ComUnregisterFunction]
		private static void ComUnregister(Type t)
		{
			string keyPath = @"CLSID\" + t.GUID.ToString("B");
			// This removes the whole CLSID key, together with the Control, MiscStatus, TypeLib and
			// Version subkeys written during registration.
			Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(keyPath);
		}

		#endregion

		#region Constructor
		/// <summary>
		/// Calls the parameterless base constructor, unlike the single-page panels, which pass
		/// false.
		/// </summary>
		public ParameterControl()
		{
			this.components = null;
      Bitmap bmp = null;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Loads the embedded "iolink.gif" resource next to this type's namespace and makes its
			// white background transparent. This replaces the image the designer set from the
			// resource file.
			bmp = new Bitmap(GetType(), "iolink.gif");
			// This must run after InitializeComponent, because picIoLink is only created there.
			bmp.MakeTransparent(Color.White);
			picIoLink.Image = bmp;
			// Overrides the designer value "MenuParameter" with the identification menu name, so
			// this page gets its own name.
			dispIdentification.DisplayName = DTMBO.VAR.MenuIdentification.ToString();
		}
		#endregion

		/// <summary>
		/// The trend page follows the device connection.
		/// </summary>
		protected override void OnConnectionStateChange(SDKTYPELIBLib.enumSDKConnectionState newstate)
		{
			// Only the trend page is passed the new state; no other page or base handler is called
			// here.
			this.dispTrend.OnConnectionStateChange(newstate);
		}

		#region Clean up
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
			// The base call runs whether or not disposing is true.
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IXVIVEX.ParameterControl));
			this.headerControl = new IXVIVEX.DTMHeaderControl();
			this.treeControl = new IXVIVEX.DTMTreeControl();
			this.dispIdentification = new IXVIVEX.DisplayIdentification();
			this.dispParameter = new IXVIVEX.DisplayParameter();
      this.dispConfiguration = new IXVIVEX.DisplayConfiguration();
      this.dispDiagnosis = new IXVIVEX.DisplayDiagnosis();
      this.dispService = new IXVIVEX.DisplayService();
      this.dispTrend = new IXVIVEX.DisplayTrend();
			this.dispAbout = new IXVIVEX.DisplayAbout();
			this.splitVertical = new System.Windows.Forms.Splitter();
			this.panelBottom = new System.Windows.Forms.Panel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.picIoLink = new System.Windows.Forms.PictureBox();
      this.btClose = new CWGuiControls.GenericControl.BaseButton();
      this.panelButtons.SuspendLayout();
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
      // treeControl
      // 
      this.treeControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.treeControl.Dock = System.Windows.Forms.DockStyle.Left;
      this.treeControl.Location = new System.Drawing.Point(0, 88);
      this.treeControl.Name = "treeControl";
      this.treeControl.ShowBorder = false;
      this.treeControl.Size = new System.Drawing.Size(164, 324);
      this.treeControl.TabIndex = 0;
      // 
      // dispIdentification
      // 
      this.dispIdentification.AutoScroll = true;
      this.dispIdentification.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.dispIdentification.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.dispIdentification.DisplayName = "MenuParameter";
      this.dispIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dispIdentification.Location = new System.Drawing.Point(168, 88);
      this.dispIdentification.Name = "dispIdentification";
      this.dispIdentification.ShowBorder = true;
      this.dispIdentification.ShowLogo = false;
      this.dispIdentification.Size = new System.Drawing.Size(356, 308);
      this.dispIdentification.TabIndex = 1;
      this.dispIdentification.TabStop = false;
      // 
      // dispParameter
      // 
      this.dispParameter.AutoScroll = true;
      this.dispParameter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.dispParameter.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.dispParameter.DisplayName = "MenuParameter";
      this.dispParameter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dispParameter.Location = new System.Drawing.Point(168, 88);
      this.dispParameter.Name = "dispParameter";
      this.dispParameter.ShowBorder = true;
      this.dispParameter.ShowLogo = false;
      this.dispParameter.Size = new System.Drawing.Size(356, 328);
      this.dispParameter.TabIndex = 2;
      this.dispParameter.TabStop = false;
      // 
      // dispConfiguration
      // 
      this.dispConfiguration.AutoScroll = true;
      this.dispConfiguration.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.dispConfiguration.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.dispConfiguration.DisplayName = "MenuConfiguration";
      this.dispConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dispConfiguration.Location = new System.Drawing.Point(168, 88);
      this.dispConfiguration.Name = "dispConfiguration";
      this.dispConfiguration.ShowBorder = true;
      this.dispConfiguration.ShowLogo = false;
      this.dispConfiguration.Size = new System.Drawing.Size(356, 328);
      this.dispConfiguration.TabIndex = 3;
      this.dispConfiguration.TabStop = false;
      // 
      // dispDiagnosis
      // 
      this.dispDiagnosis.AutoScroll = true;
      this.dispDiagnosis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.dispDiagnosis.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.dispDiagnosis.DisplayName = "MenuDiagnosis";
      this.dispDiagnosis.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dispDiagnosis.Location = new System.Drawing.Point(168, 88);
      this.dispDiagnosis.Name = "dispDiagnosis";
      this.dispDiagnosis.ShowBorder = true;
      this.dispDiagnosis.ShowLogo = false;
      this.dispDiagnosis.Size = new System.Drawing.Size(356, 328);
      this.dispDiagnosis.TabIndex = 4;
      this.dispDiagnosis.TabStop = false;
      // 
      // dispService
      // 
      this.dispService.AutoScroll = true;
      this.dispService.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.dispService.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.dispService.DisplayName = "MenuService";
      this.dispService.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dispService.Location = new System.Drawing.Point(168, 88);
      this.dispService.Name = "dispService";
      this.dispService.ShowBorder = true;
      this.dispService.ShowLogo = false;
      this.dispService.Size = new System.Drawing.Size(356, 328);
      this.dispService.TabIndex = 5;
      this.dispService.TabStop = false;
      // 
      // dispTrend
      // 
      this.dispTrend.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.dispTrend.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.dispTrend.DisplayName = "MenuTrend";
      this.dispTrend.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dispTrend.Location = new System.Drawing.Point(168, 88);
      this.dispTrend.Name = "dispTrend";
      this.dispTrend.ShowBorder = true;
      this.dispTrend.ShowLogo = false;
      this.dispTrend.Size = new System.Drawing.Size(356, 328);
      this.dispTrend.TabIndex = 6;
      this.dispTrend.TabStop = false;
      // 
      // dispAbout
      // 
      this.dispAbout.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.dispAbout.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.dispAbout.DisplayName = "MenuAbout";
      this.dispAbout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dispAbout.Location = new System.Drawing.Point(168, 88);
      this.dispAbout.Name = "dispAbout";
      this.dispAbout.ShowBorder = true;
      this.dispAbout.ShowLogo = false;
      this.dispAbout.Size = new System.Drawing.Size(356, 328);
      this.dispAbout.TabIndex = 7;
      this.dispAbout.TabStop = false;
      // 
      // splitVertical
      // 
      this.splitVertical.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.splitVertical.Location = new System.Drawing.Point(164, 88);
      this.splitVertical.Name = "splitVertical";
      this.splitVertical.Size = new System.Drawing.Size(4, 324);
      this.splitVertical.TabIndex = 2;
      this.splitVertical.TabStop = false;
      // 
      // panelBottom
      // 
      this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelBottom.Location = new System.Drawing.Point(0, 448);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(524, 4);
      this.panelBottom.TabIndex = 3;
      // 
      // panelButtons
      // 
      this.panelButtons.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
      this.panelButtons.Controls.Add(this.btClose);
      this.panelButtons.Controls.Add(this.picIoLink);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(0, 412);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(524, 36);
      this.panelButtons.TabIndex = 8;
      // 
      // picIoLink
      // 
      this.picIoLink.Dock = System.Windows.Forms.DockStyle.Left;
      this.picIoLink.Image = ((System.Drawing.Image)(resources.GetObject("picIoLink.Image")));
      this.picIoLink.Location = new System.Drawing.Point(0, 0);
      this.picIoLink.Name = "picIoLink";
      this.picIoLink.Size = new System.Drawing.Size(164, 36);
      this.picIoLink.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.picIoLink.TabIndex = 2;
      this.picIoLink.TabStop = false;
      // 
      // btClose
      // 
      this.btClose.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
      this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btClose.AutoWrite = true;
      this.btClose.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
      this.btClose.Location = new System.Drawing.Point(436, 10);
      this.btClose.Name = "btClose";
      this.btClose.ShowStatus = false;
      this.btClose.Size = new System.Drawing.Size(84, 20);
      this.btClose.TabIndex = 37;
      this.btClose.Text = "#Close#";
      this.btClose.UseValidity = true;
      this.btClose.UseValueColor = false;
      this.btClose.ValueColor = System.Drawing.SystemColors.Control;
      this.btClose.VariableName = "ButtonClose";
      this.btClose.Click += new System.EventHandler(this.btClose_Click);
      // 
      // ParameterControl
      // 
      this.Controls.Add(this.dispIdentification);
      this.Controls.Add(this.dispParameter);
      this.Controls.Add(this.dispConfiguration);
      this.Controls.Add(this.dispDiagnosis);
      this.Controls.Add(this.dispService);
      this.Controls.Add(this.dispTrend);
      this.Controls.Add(this.dispAbout);
      this.Controls.Add(this.splitVertical);
      this.Controls.Add(this.treeControl);
      this.Controls.Add(this.headerControl);
      this.Controls.Add(this.panelButtons);
      this.Controls.Add(this.panelBottom);
      this.Name = "ParameterControl";
      this.Size = new System.Drawing.Size(524, 452);
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The close button hands closing over to the base container's CloseUI.
		/// </summary>
		private void btClose_Click(object sender, System.EventArgs e)
		{
			// No other work is done on close here; hiding or releasing the panel depends entirely
			// on CloseUI.
			CloseUI();
		}
  }
}
