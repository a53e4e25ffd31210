/*
 * Shows a sensor front as a stretched picture with three lamps laid over it, each lamp bound to
 * one device variable. InitializeComponent creates and places the children with empty variable
 * names, and the constructor then binds the names and sets each lamp's look, overriding the
 * designer values. The names must be set before the host calls each lamp's InitializeControl,
 * because only that first call registers an observer.
 */
namespace IXVIVEX.GUI.Control
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	[ComVisible(false)]
	public class CtrlSensorFront : System.Windows.Forms.UserControl
	{
		private IXVIVEX.CtrlLED ledEmitter;
		private System.Windows.Forms.PictureBox picSensor;
		private IXVIVEX.CtrlLED ledMark;
		private IXVIVEX.CtrlLED ledConnect;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CtrlSensorFront()
		{
			// This call is required by the Windows.Forms Designer.
			this.components = null;
			// Must run first: it creates the lamps and assigns the designer defaults that the
			// lines below overwrite.
			InitializeComponent();

			// AllPaintingInWmPaint with UserPaint avoids a separate background erase, which would
			// flicker under the transparent lamps.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint ,true);
			this.SetStyle(ControlStyles.UserPaint ,true);
			this.UpdateStyles();

			//
			// Feedback ledEmitter
			//
			this.ledEmitter.VariableName = DTMBO.VAR.OperateEmitterColor.ToString();
			// The emitter lamp stays round and disappears when grey, so only the sensor picture
			// shows.
			this.ledEmitter.GrayTransparent = true;
			this.ledEmitter.DrawBorder = false;

			//
			// Feedback ledMark
			//
			this.ledMark.VariableName = DTMBO.VAR.DeviceYellowLED.ToString();
			// The mark and connection lamps are square and borderless, and they disappear when
			// grey.
			this.ledMark.GrayTransparent = true;
			this.ledMark.Rectangular = true;
			this.ledMark.DrawBorder = false;

			//
			// Feedback ledConnect
			//
			this.ledConnect.VariableName = DTMBO.VAR.DeviceConnected.ToString();
			this.ledConnect.GrayTransparent = true;
			this.ledConnect.Rectangular = true;
			this.ledConnect.DrawBorder = false;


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
			base.Dispose( disposing );
		}

		#region Generated code
		/// <summary>
		/// Controls added first sit on top, so the picture, added last, lies beneath the three
		/// lamps.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlSensorFront));
			this.picSensor = new System.Windows.Forms.PictureBox();
			this.ledEmitter = new IXVIVEX.CtrlLED();
			this.ledMark = new IXVIVEX.CtrlLED();
			this.ledConnect = new IXVIVEX.CtrlLED();
			this.SuspendLayout();
			// 
			// picSensor
			// 
			this.picSensor.Image = ((System.Drawing.Image)(resources.GetObject("picSensor.Image")));
			this.picSensor.Location = new System.Drawing.Point(0, 0);
			this.picSensor.Name = "picSensor";
			this.picSensor.Size = new System.Drawing.Size(52, 164);
			this.picSensor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picSensor.TabIndex = 111;
			this.picSensor.TabStop = false;
			// 
			// ledEmitter
			// 
			this.ledEmitter.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.ledEmitter.AutoWrite = true;
			this.ledEmitter.BackColor = System.Drawing.SystemColors.Control;
			this.ledEmitter.DrawBorder = true;
			this.ledEmitter.GrayTransparent = false;
			this.ledEmitter.LabelUsage = CWGuiControls.enumSDKLabelUsage.None;
			this.ledEmitter.Location = new System.Drawing.Point(17, 82);
			this.ledEmitter.Name = "ledEmitter";
			this.ledEmitter.Rectangular = false;
			this.ledEmitter.ShowStatus = false;
			this.ledEmitter.Size = new System.Drawing.Size(22, 22);
			this.ledEmitter.TabIndex = 112;
			this.ledEmitter.VariableName = "";
			// 
			// ledMark
			// 
			this.ledMark.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.ledMark.AutoWrite = true;
			this.ledMark.BackColor = System.Drawing.SystemColors.Control;
			this.ledMark.DrawBorder = true;
			this.ledMark.GrayTransparent = false;
			this.ledMark.LabelUsage = CWGuiControls.enumSDKLabelUsage.None;
			this.ledMark.Location = new System.Drawing.Point(9, 0);
			this.ledMark.Name = "ledMark";
			this.ledMark.Rectangular = false;
			this.ledMark.ShowStatus = false;
			this.ledMark.Size = new System.Drawing.Size(17, 18);
			this.ledMark.TabIndex = 113;
			this.ledMark.VariableName = "";
			this.ledMark.Visible = true;
			// 
			// ledConnect
			// 
			this.ledConnect.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.ledConnect.AutoWrite = true;
			this.ledConnect.BackColor = System.Drawing.SystemColors.Control;
			this.ledConnect.DrawBorder = true;
			this.ledConnect.GrayTransparent = false;
			this.ledConnect.LabelUsage = CWGuiControls.enumSDKLabelUsage.None;
			this.ledConnect.Location = new System.Drawing.Point(30, 0);
			this.ledConnect.Name = "ledConnect";
			this.ledConnect.Rectangular = false;
			this.ledConnect.ShowStatus = false;
			this.ledConnect.Size = new System.Drawing.Size(17, 18);
			this.ledConnect.TabIndex = 114;
			this.ledConnect.VariableName = "";
			this.ledConnect.Visible = true;
			// 
			// CtrlSensorFront
			// 
			this.Controls.Add(this.ledConnect);
			this.Controls.Add(this.ledMark);
			this.Controls.Add(this.ledEmitter);
			this.Controls.Add(this.picSensor);
			this.Name = "CtrlSensorFront";
			this.Size = new System.Drawing.Size(56, 168);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
