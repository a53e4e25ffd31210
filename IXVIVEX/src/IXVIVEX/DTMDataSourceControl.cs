/*
 * Shows the data source as a 32x32 state icon beside a caption label and a bold value label, all
 * with read access. The constructor builds the children through InitializeComponent, hides the
 * base logo and border, then binds all three children to the DataSource variable, replacing the
 * empty variable names the designer code sets.
 */
using System.Runtime.InteropServices;

namespace IXVIVEX
{
	/// <summary>
	/// Summary description for DisplayDataSource.
	/// </summary>
	[ComVisible(false)]
	public class DTMDataSourceControl : DTMBaseDisplayControl
	{
		private CWGuiControls.GenericControl.BaseLabel lblCDataSource;
		private CWGuiControls.GenericControl.BaseLabel lblDataSource;
		private IXVIVEX.CtrlDataSourceState picDataSource;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Panel showing the data source as an icon, a caption label and a value label, all bound
		/// to the same SDK variable.
		/// </summary>
		public DTMDataSourceControl()
		{
			// This must run first: until it does, the three child fields are null and the bindings
			// below would throw.
			InitializeComponent();

			ShowLogo = false;
			ShowBorder = false;

			// Init all variables here
			lblCDataSource.VariableName = DTMBO.VAR.DataSource.ToString();
			lblDataSource.VariableName = DTMBO.VAR.DataSource.ToString();
			picDataSource.VariableName = DTMBO.VAR.DataSource.ToString();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCDataSource = new CWGuiControls.GenericControl.BaseLabel();
			this.lblDataSource = new CWGuiControls.GenericControl.BaseLabel();
			this.picDataSource = new IXVIVEX.CtrlDataSourceState();
			this.SuspendLayout();
			// 
			// lblCDataSource
			// 
			this.lblCDataSource.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCDataSource.AutoWrite = true;
			this.lblCDataSource.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.lblCDataSource.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCDataSource.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCDataSource.Location = new System.Drawing.Point(44, 8);
			this.lblCDataSource.Name = "lblCDataSource";
			this.lblCDataSource.ShowStatus = false;
			this.lblCDataSource.Size = new System.Drawing.Size(106, 12);
			this.lblCDataSource.TabIndex = 11;
			this.lblCDataSource.Text = "#Port#";
			this.lblCDataSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCDataSource.VariableName = "";
			// 
			// lblDataSource
			// 
			this.lblDataSource.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDataSource.AutoWrite = true;
			this.lblDataSource.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.lblDataSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDataSource.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Value;
			this.lblDataSource.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblDataSource.Location = new System.Drawing.Point(44, 28);
			this.lblDataSource.Name = "lblDataSource";
			this.lblDataSource.ShowStatus = false;
			this.lblDataSource.Size = new System.Drawing.Size(106, 12);
			this.lblDataSource.TabIndex = 102;
			this.lblDataSource.Text = "#Port#";
			this.lblDataSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDataSource.VariableName = "";
			// 
			// picDataSource
			// 
			this.picDataSource.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.picDataSource.AutoWrite = true;
			this.picDataSource.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.picDataSource.Location = new System.Drawing.Point(4, 8);
			this.picDataSource.Name = "picDataSource";
			this.picDataSource.Scope = "GLOBAL";
			this.picDataSource.ShowStatus = false;
			this.picDataSource.Size = new System.Drawing.Size(32, 32);
			this.picDataSource.TabIndex = 101;
			this.picDataSource.TabStop = false;
			this.picDataSource.VariableName = "";
			// 
			// DTMDataSourceControl
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.Controls.Add(this.lblDataSource);
			this.Controls.Add(this.picDataSource);
			this.Controls.Add(this.lblCDataSource);
			this.Name = "DisplayDataSource";
			this.Size = new System.Drawing.Size(156, 46);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
