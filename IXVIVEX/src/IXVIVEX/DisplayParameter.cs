/*
 * Builds a parameter screen whose controls are bound to variables named after DTMBO.VAR members.
 * The constructor first runs InitializeComponent, which lays out every control and sets each
 * VariableName to "". It then assigns the real names, so the bindings must come after that call or
 * the designer's empty strings would overwrite them. The teach-in and operate buttons also get a
 * white value colour that overrides the designer defaults. The screen has a column of teach-in
 * selection buttons, an evaluation box and an operate box, with mark and background status rows
 * showing RGB boxes and colour swatches. Test-mode and local-TI LEDs sit below, next to the read
 * and write buttons and an embedded ctrlTeach control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using CyleNor;
using C1.Win.C1FlexGrid;
using CWGuiControls.GenericControl;
using SDKTYPELIBLib;

using DTMCommon;

namespace IXVIVEX
{
	/// <summary>
	/// Kept out of COM so this Windows Forms control is not exposed through the COM type library of
	/// the assembly.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class DisplayParameter : DTMBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private BaseLabel lblMenuJobParameter;
		private BaseLabel lblCMenuTeachIn;
		private CWGuiControls.GenericControl.BaseButton btTeachInMark;
		private CWGuiControls.GenericControl.BaseButton btTeachInBackground;
		private CWGuiControls.GenericControl.BaseButton btTeachInDynamic;
		private CWGuiControls.GenericControl.BaseButton btTeachInLocal;
		private CWGuiControls.GenericControl.BaseButton btOperate;
		/// <summary>
		/// Evaluation column that holds the evaluate button, the result LED and the quality caption
		/// and value.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private CWGuiControls.GenericControl.BaseButton btTeachInEvaluate;
		private CtrlLED ledTeachInResult;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachInResult;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachInQuality;

		/// <summary>
		/// Only 3 pixels wide and 288 tall, so it draws a vertical divider between the status area
		/// and the operation-parameter area.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Mark status row, holding the caption, the LED, three RGB text boxes and the colour
		/// swatch.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox3;
		private BaseLabel lblCMenuTeachStatus;
		private CWGuiControls.GenericControl.BaseLabel lblCMenuTeachValue;
		private CWGuiControls.GenericControl.BaseLabel lblCMenuTeachNewValue;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachStatusMarkRed;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachStatusMarkGreen;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachStatusMarkBlue;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachStatusMark;
		private CtrlLED ledTeachStatusMark;
		private CWGuiControls.GenericControl.BaseTextBox txtTeachStatusMarkRed;
		private CWGuiControls.GenericControl.BaseTextBox txtTeachStatusMarkGreen;
		private CWGuiControls.GenericControl.BaseTextBox txtTeachStatusMarkBlue;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachValueColor;
		private CtrlColor shapeMarkColor;
		/// <summary>
		/// Background status row, laid out like groupBox3 at the same inner positions, 44 pixels
		/// lower on the screen.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox4;
		private CtrlColor shapeBackgroundColor;
		private CWGuiControls.GenericControl.BaseTextBox txtTeachStatusBackgroundBlue;
		private CWGuiControls.GenericControl.BaseTextBox txtTeachStatusBackgroundGreen;
		private CWGuiControls.GenericControl.BaseTextBox txtTeachStatusBackgroundRed;
		private CtrlLED ledTeachStatusBackground;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachStatusBackground;
		/// <summary>
		/// Holds the local-TI and test-mode caption and LED pairs.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox5;
		private CtrlLED ledTeachTestMode;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachTestMode;
		private CtrlLED ledTeachLocalTI;
		private CWGuiControls.GenericControl.BaseLabel lblCTeachLocalTI;
		private CWGuiControls.GenericControl.BaseButton btTeachRead;
		private CWGuiControls.GenericControl.BaseButton btTeachWrite;
		/// <summary>
		/// A 4-pixel-tall rule, 864 wide and anchored left and right, so it stretches with the
		/// control to separate the upper and lower halves.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox6;
		private CWGuiControls.GenericControl.BaseLabel lblCMenuOperationParameter;
		private CWGuiControls.GenericControl.BaseLabel lblTeachInQuality;
		/// <summary>
		/// Frame around btOperate only.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox7;
		/// <summary>
		/// A 96 by 4 line inside groupSep1 that separates the teach-in buttons, as does groupBox9.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;
		/// <summary>
		/// The image is read from the assembly resources in InitializeComponent, as is
		/// pictureBox2's.
		/// </summary>
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private CWGuiControls.GenericControl.BaseLabel lblCMenuEvaluation;
		private CWGuiControls.GenericControl.BaseLabel lblCMenuOperation;
		private CWGuiControls.GenericControl.BaseLabel lblCMenuTeachInParameter;
		/// <summary>
		/// The only functional child control that gets no VariableName in the constructor; it fills
		/// the area under the operation-parameter heading.
		/// </summary>
		private GUI.Control.ctrlTeach ctrlTeach1;
        /// <summary>
        /// Despite its name, this is the container of the four teach-in buttons and the two thin
        /// separators.
        /// </summary>
        private GroupBox groupSep1;

		/// <summary>
		/// Any control added in the designer stays unbound until a VariableName line for it is
		/// added here, after InitializeComponent.
		/// </summary>
		public DisplayParameter()
		{
			// Stays null because InitializeComponent never creates a container; Dispose checks for
			// null before using it.
			components = null;

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Turned off after InitializeComponent so the base control does not show its logo on
			// this screen.
			ShowLogo = false;

			// DisplayName comes from the VAR enum name, like every VariableName here, so renaming
			// an enum member changes the key this screen binds to.
			DisplayName	= DTMBO.VAR.MenuParameter.ToString();
			// Heading labels get their own menu variables, separate from the controls they title.
			lblMenuJobParameter.VariableName                 = DTMBO.VAR.MenuJobParameter.ToString();
            lblCMenuTeachIn.VariableName                     = DTMBO.VAR.MenuTeachIn.ToString();
            lblCMenuEvaluation.VariableName                  = DTMBO.VAR.MenuEvaluation.ToString();
            lblCMenuOperation.VariableName                   = DTMBO.VAR.MenuOperation.ToString();
            lblCMenuTeachInParameter.VariableName            = DTMBO.VAR.MenuTeachInParameter.ToString();

            //Teach In Selection
            btTeachInMark.VariableName                      = DTMBO.VAR.TeachInMark.ToString();
            // The designer sets UseValueColor false and ValueColor to SystemColors.Control; these
            // lines run later, so white with UseValueColor true is what takes effect.
            btTeachInMark.ValueColor                        = Color.White;
            btTeachInMark.UseValueColor                     = true;
            btTeachInBackground.VariableName                = DTMBO.VAR.TeachInBackground.ToString();
            btTeachInBackground.ValueColor                  = Color.White;
            btTeachInBackground.UseValueColor               = true;
            btTeachInDynamic.VariableName                   = DTMBO.VAR.TeachInDynamic.ToString();
            btTeachInDynamic.ValueColor                     = Color.White;
            btTeachInDynamic.UseValueColor                  = true;
            btTeachInLocal.VariableName                     = DTMBO.VAR.TeachInLocal.ToString();
            btTeachInLocal.ValueColor                       = Color.White;
            btTeachInLocal.UseValueColor                    = true;

            // The evaluate and operate buttons get the same white value colour as the four
            // selection buttons.
            btTeachInEvaluate.VariableName                  = DTMBO.VAR.TeachInEvaluate.ToString();
            btTeachInEvaluate.ValueColor                    = Color.White;
            btTeachInEvaluate.UseValueColor                 = true;
            // Bound to TeachInOperate, not to a member named after the button.
            btOperate.VariableName                          = DTMBO.VAR.TeachInOperate.ToString();
            btOperate.ValueColor                            = Color.White;
            btOperate.UseValueColor                         = true;
            // The caption label and the LED share one variable, TeachInResult, so both always show
            // the same value; renaming the variable means changing both lines together.
            lblCTeachInResult.VariableName                  = DTMBO.VAR.TeachInResult.ToString();
            ledTeachInResult.VariableName                   = DTMBO.VAR.TeachInResult.ToString();
            // Caption and value label share TeachInQuality; only lblTeachInQuality is switched to
            // EnumBaseLabelType.Value, so it shows the variable's value while the caption keeps
            // showing its label text.
            lblCTeachInQuality.VariableName                 = DTMBO.VAR.TeachInQuality.ToString();
            lblTeachInQuality.VariableName                  = DTMBO.VAR.TeachInQuality.ToString();
            lblTeachInQuality.LabelType                     = EnumBaseLabelType.Value;

            //Status Teach In
            lblCMenuTeachStatus.VariableName                = DTMBO.VAR.MenuTeachStatus.ToString();
			// Bound to MenuTeachStatusNewValue, whose name differs from the label's, so search by
			// the enum member when tracing this binding.
			lblCMenuTeachNewValue.VariableName              = DTMBO.VAR.MenuTeachStatusNewValue.ToString();
			lblCMenuTeachValue.VariableName                 = DTMBO.VAR.MenuTeachValue.ToString();

            // The red, green and blue column headers share the mark row's channel variables with
            // txtTeachStatusMark*, and the background row has no headers of its own.
            lblCTeachStatusMarkRed.VariableName             = DTMBO.VAR.TeachStatusMarkRed.ToString();
            lblCTeachStatusMarkGreen.VariableName           = DTMBO.VAR.TeachStatusMarkGreen.ToString();
            lblCTeachStatusMarkBlue.VariableName            = DTMBO.VAR.TeachStatusMarkBlue.ToString();
            // Header over the swatch column, bound to MenuTeachValueColor rather than to either
            // swatch's variable.
            lblCTeachValueColor.VariableName                = DTMBO.VAR.MenuTeachValueColor.ToString();
            lblCTeachStatusMark.VariableName                = DTMBO.VAR.TeachStatusMark.ToString();
			// Status caption and LED are bound to the same TeachStatusMark variable, as with
			// TeachStatusBackground below; keep each pair in step.
			ledTeachStatusMark.VariableName                 = DTMBO.VAR.TeachStatusMark.ToString();
			// The RGB boxes accept only DTMConsts.CVALIDINTCHARS, and the designer limits each to
			// MaxLength 3, so at most three such characters can be typed, for example "255"; any
			// range check on the value is left to the bound variable.
			txtTeachStatusMarkRed.VariableName              = DTMBO.VAR.TeachStatusMarkRed.ToString();
			txtTeachStatusMarkRed.ValidCharacters			= DTMConsts.CVALIDINTCHARS;
			txtTeachStatusMarkGreen.VariableName            = DTMBO.VAR.TeachStatusMarkGreen.ToString();
			txtTeachStatusMarkGreen.ValidCharacters			= DTMConsts.CVALIDINTCHARS;
			txtTeachStatusMarkBlue.VariableName             = DTMBO.VAR.TeachStatusMarkBlue.ToString();
			txtTeachStatusMarkBlue.ValidCharacters			= DTMConsts.CVALIDINTCHARS;
			// The colour swatches are bound to their own colour variables, separate from the three
			// channel variables shown in the text boxes beside them.
			shapeMarkColor.VariableName                     = DTMBO.VAR.TeachStatusMarkColor.ToString();
            lblCTeachStatusBackground.VariableName          = DTMBO.VAR.TeachStatusBackground.ToString();
            ledTeachStatusBackground.VariableName           = DTMBO.VAR.TeachStatusBackground.ToString();
			// Uses the same CVALIDINTCHARS filter as the mark boxes, and the designer gives these
			// boxes MaxLength 3 as well.
			txtTeachStatusBackgroundRed.VariableName        = DTMBO.VAR.TeachStatusBackgroundRed.ToString();
			txtTeachStatusBackgroundRed.ValidCharacters		= DTMConsts.CVALIDINTCHARS;
			txtTeachStatusBackgroundGreen.VariableName      = DTMBO.VAR.TeachStatusBackgroundGreen.ToString();
			txtTeachStatusBackgroundGreen.ValidCharacters	= DTMConsts.CVALIDINTCHARS;
			txtTeachStatusBackgroundBlue.VariableName       = DTMBO.VAR.TeachStatusBackgroundBlue.ToString();
			txtTeachStatusBackgroundBlue.ValidCharacters	= DTMConsts.CVALIDINTCHARS;
			// As with shapeMarkColor, the designer gives this swatch Scope "GLOBAL", which is the
			// only Scope set on this screen.
			shapeBackgroundColor.VariableName               = DTMBO.VAR.TeachStatusBackgroundColor.ToString();
			// The test-mode and local-TI captions are each bound to the same variable as their
			// LED, following the pattern of the status rows.
			lblCTeachTestMode.VariableName                  = DTMBO.VAR.TeachTestMode.ToString();
			ledTeachTestMode.VariableName                   = DTMBO.VAR.TeachTestMode.ToString();
			lblCTeachLocalTI.VariableName                   = DTMBO.VAR.TeachLocalTI.ToString();
			ledTeachLocalTI.VariableName                    = DTMBO.VAR.TeachLocalTI.ToString();
			// Heading for the operation-parameter area that holds ctrlTeach1.
			lblCMenuOperationParameter.VariableName         = DTMBO.VAR.MenuOperationParameter.ToString();
			// The read and write buttons carry no value colour, unlike the teach buttons above, so
			// they keep the designer's default appearance.
			btTeachWrite.VariableName                       = DTMBO.VAR.TeachWrite.ToString();
			// The read and write buttons sit beside groupBox5, at y 452 and 480.
			btTeachRead.VariableName                        = DTMBO.VAR.TeachRead.ToString();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when disposing is true; the base
			// class handles the rest in both cases.
			if( disposing )
			{
				// components stays null here because the constructor sets it and
				// InitializeComponent never replaces it, so this check always skips the call.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs last and on both paths, so this class's own cleanup finishes before the base
			// class disposes its children.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DisplayParameter));
			this.lblMenuJobParameter = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCMenuTeachIn = new CWGuiControls.GenericControl.BaseLabel();
			this.groupSep1 = new System.Windows.Forms.GroupBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.btTeachInLocal = new CWGuiControls.GenericControl.BaseButton();
			this.btTeachInDynamic = new CWGuiControls.GenericControl.BaseButton();
			this.btTeachInBackground = new CWGuiControls.GenericControl.BaseButton();
			this.btTeachInMark = new CWGuiControls.GenericControl.BaseButton();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.btOperate = new CWGuiControls.GenericControl.BaseButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblTeachInQuality = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTeachInQuality = new CWGuiControls.GenericControl.BaseLabel();
			this.ledTeachInResult = new CtrlLED();
			this.lblCTeachInResult = new CWGuiControls.GenericControl.BaseLabel();
			this.btTeachInEvaluate = new CWGuiControls.GenericControl.BaseButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.shapeMarkColor = new CtrlColor();
			this.txtTeachStatusMarkBlue = new CWGuiControls.GenericControl.BaseTextBox();
			this.txtTeachStatusMarkGreen = new CWGuiControls.GenericControl.BaseTextBox();
			this.txtTeachStatusMarkRed = new CWGuiControls.GenericControl.BaseTextBox();
			this.ledTeachStatusMark = new CtrlLED();
			this.lblCTeachStatusMark = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCMenuTeachStatus = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCMenuTeachValue = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCMenuTeachNewValue = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTeachStatusMarkRed = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTeachStatusMarkGreen = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTeachStatusMarkBlue = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCTeachValueColor = new CWGuiControls.GenericControl.BaseLabel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.shapeBackgroundColor = new CtrlColor();
			this.txtTeachStatusBackgroundBlue = new CWGuiControls.GenericControl.BaseTextBox();
			this.txtTeachStatusBackgroundGreen = new CWGuiControls.GenericControl.BaseTextBox();
			this.txtTeachStatusBackgroundRed = new CWGuiControls.GenericControl.BaseTextBox();
			this.ledTeachStatusBackground = new CtrlLED();
			this.lblCTeachStatusBackground = new CWGuiControls.GenericControl.BaseLabel();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.ledTeachLocalTI = new CtrlLED();
			this.lblCTeachLocalTI = new CWGuiControls.GenericControl.BaseLabel();
			this.ledTeachTestMode = new CtrlLED();
			this.lblCTeachTestMode = new CWGuiControls.GenericControl.BaseLabel();
			this.btTeachRead = new CWGuiControls.GenericControl.BaseButton();
			this.btTeachWrite = new CWGuiControls.GenericControl.BaseButton();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lblCMenuOperationParameter = new CWGuiControls.GenericControl.BaseLabel();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.lblCMenuEvaluation = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCMenuOperation = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCMenuTeachInParameter = new CWGuiControls.GenericControl.BaseLabel();
			this.ctrlTeach1 = new IXVIVEX.GUI.Control.ctrlTeach();
			this.groupSep1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMenuJobParameter
			// 
			this.lblMenuJobParameter.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblMenuJobParameter.AutoWrite = true;
			this.lblMenuJobParameter.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMenuJobParameter.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblMenuJobParameter.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblMenuJobParameter.Location = new System.Drawing.Point(8, 8);
			this.lblMenuJobParameter.Name = "lblMenuJobParameter";
			this.lblMenuJobParameter.ShowStatus = false;
			this.lblMenuJobParameter.Size = new System.Drawing.Size(252, 23);
			this.lblMenuJobParameter.TabIndex = 6;
			this.lblMenuJobParameter.Text = "#MenuJobParameter#";
			this.lblMenuJobParameter.UseValidity = true;
			this.lblMenuJobParameter.VariableName = "";
			// 
			// lblCMenuTeachIn
			// 
			this.lblCMenuTeachIn.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCMenuTeachIn.AutoWrite = true;
			this.lblCMenuTeachIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCMenuTeachIn.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMenuTeachIn.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCMenuTeachIn.Location = new System.Drawing.Point(36, 40);
			this.lblCMenuTeachIn.Name = "lblCMenuTeachIn";
			this.lblCMenuTeachIn.ShowStatus = false;
			this.lblCMenuTeachIn.Size = new System.Drawing.Size(116, 20);
			this.lblCMenuTeachIn.TabIndex = 1;
			this.lblCMenuTeachIn.Text = "#TeachIn#";
			this.lblCMenuTeachIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCMenuTeachIn.UseValidity = true;
			this.lblCMenuTeachIn.VariableName = "";
			// 
			// groupSep1
			// 
			this.groupSep1.Controls.Add(this.groupBox9);
			this.groupSep1.Controls.Add(this.btTeachInLocal);
			this.groupSep1.Controls.Add(this.btTeachInDynamic);
			this.groupSep1.Controls.Add(this.btTeachInBackground);
			this.groupSep1.Controls.Add(this.btTeachInMark);
			this.groupSep1.Controls.Add(this.groupBox8);
			this.groupSep1.Location = new System.Drawing.Point(28, 68);
			this.groupSep1.Name = "groupSep1";
			this.groupSep1.Size = new System.Drawing.Size(128, 168);
			this.groupSep1.TabIndex = 16;
			this.groupSep1.TabStop = false;
			// 
			// groupBox9
			// 
			this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox9.Location = new System.Drawing.Point(16, 124);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(96, 4);
			this.groupBox9.TabIndex = 57;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "groupBox9";
			// 
			// btTeachInLocal
			// 
			this.btTeachInLocal.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.btTeachInLocal.AutoWrite = true;
			this.btTeachInLocal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btTeachInLocal.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.btTeachInLocal.Location = new System.Drawing.Point(8, 140);
			this.btTeachInLocal.Name = "btTeachInLocal";
			this.btTeachInLocal.ShowStatus = false;
			this.btTeachInLocal.Size = new System.Drawing.Size(112, 20);
			this.btTeachInLocal.TabIndex = 39;
			this.btTeachInLocal.Text = "#Local#";
			this.btTeachInLocal.UseValidity = true;
			this.btTeachInLocal.UseValueColor = false;
			this.btTeachInLocal.ValueColor = System.Drawing.SystemColors.Control;
			this.btTeachInLocal.VariableName = "";
			// 
			// btTeachInDynamic
			// 
			this.btTeachInDynamic.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.btTeachInDynamic.AutoWrite = true;
			this.btTeachInDynamic.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btTeachInDynamic.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.btTeachInDynamic.Location = new System.Drawing.Point(8, 92);
			this.btTeachInDynamic.Name = "btTeachInDynamic";
			this.btTeachInDynamic.ShowStatus = false;
			this.btTeachInDynamic.Size = new System.Drawing.Size(112, 20);
			this.btTeachInDynamic.TabIndex = 38;
			this.btTeachInDynamic.Text = "#Dynamic#";
			this.btTeachInDynamic.UseValidity = true;
			this.btTeachInDynamic.UseValueColor = false;
			this.btTeachInDynamic.ValueColor = System.Drawing.SystemColors.Control;
			this.btTeachInDynamic.VariableName = "";
			// 
			// btTeachInBackground
			// 
			this.btTeachInBackground.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.btTeachInBackground.AutoWrite = true;
			this.btTeachInBackground.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btTeachInBackground.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.btTeachInBackground.Location = new System.Drawing.Point(8, 44);
			this.btTeachInBackground.Name = "btTeachInBackground";
			this.btTeachInBackground.ShowStatus = false;
			this.btTeachInBackground.Size = new System.Drawing.Size(112, 20);
			this.btTeachInBackground.TabIndex = 37;
			this.btTeachInBackground.Text = "#Backgnd#";
			this.btTeachInBackground.UseValidity = true;
			this.btTeachInBackground.UseValueColor = false;
			this.btTeachInBackground.ValueColor = System.Drawing.SystemColors.Control;
			this.btTeachInBackground.VariableName = "";
			// 
			// btTeachInMark
			// 
			this.btTeachInMark.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.btTeachInMark.AutoWrite = true;
			this.btTeachInMark.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btTeachInMark.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.btTeachInMark.Location = new System.Drawing.Point(8, 16);
			this.btTeachInMark.Name = "btTeachInMark";
			this.btTeachInMark.ShowStatus = false;
			this.btTeachInMark.Size = new System.Drawing.Size(112, 20);
			this.btTeachInMark.TabIndex = 35;
			this.btTeachInMark.Text = "#Mark#";
			this.btTeachInMark.UseValidity = true;
			this.btTeachInMark.UseValueColor = false;
			this.btTeachInMark.ValueColor = System.Drawing.SystemColors.Control;
			this.btTeachInMark.VariableName = "";
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox8.Location = new System.Drawing.Point(16, 76);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(96, 4);
			this.groupBox8.TabIndex = 56;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "groupBox8";
			// 
			// btOperate
			// 
			this.btOperate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.btOperate.AutoWrite = true;
			this.btOperate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btOperate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btOperate.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.btOperate.Location = new System.Drawing.Point(8, 64);
			this.btOperate.Name = "btOperate";
			this.btOperate.ShowStatus = false;
			this.btOperate.Size = new System.Drawing.Size(112, 40);
			this.btOperate.TabIndex = 51;
			this.btOperate.Text = "#Operate#";
			this.btOperate.UseValidity = true;
			this.btOperate.UseValueColor = false;
			this.btOperate.ValueColor = System.Drawing.SystemColors.Control;
			this.btOperate.VariableName = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblTeachInQuality);
			this.groupBox1.Controls.Add(this.lblCTeachInQuality);
			this.groupBox1.Controls.Add(this.ledTeachInResult);
			this.groupBox1.Controls.Add(this.lblCTeachInResult);
			this.groupBox1.Controls.Add(this.btTeachInEvaluate);
			this.groupBox1.Location = new System.Drawing.Point(336, 68);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(128, 168);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			// 
			// lblTeachInQuality
			// 
			this.lblTeachInQuality.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblTeachInQuality.AutoWrite = true;
			this.lblTeachInQuality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTeachInQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTeachInQuality.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblTeachInQuality.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblTeachInQuality.Location = new System.Drawing.Point(40, 128);
			this.lblTeachInQuality.Name = "lblTeachInQuality";
			this.lblTeachInQuality.ShowStatus = false;
			this.lblTeachInQuality.Size = new System.Drawing.Size(48, 20);
			this.lblTeachInQuality.TabIndex = 62;
			this.lblTeachInQuality.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTeachInQuality.UseValidity = true;
			this.lblTeachInQuality.VariableName = "";
			// 
			// lblCTeachInQuality
			// 
			this.lblCTeachInQuality.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachInQuality.AutoWrite = true;
			this.lblCTeachInQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachInQuality.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachInQuality.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachInQuality.Location = new System.Drawing.Point(16, 100);
			this.lblCTeachInQuality.Name = "lblCTeachInQuality";
			this.lblCTeachInQuality.ShowStatus = false;
			this.lblCTeachInQuality.Size = new System.Drawing.Size(100, 20);
			this.lblCTeachInQuality.TabIndex = 40;
			this.lblCTeachInQuality.Text = "#TeachQuality#";
			this.lblCTeachInQuality.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCTeachInQuality.UseValidity = true;
			this.lblCTeachInQuality.VariableName = "";
			// 
			// ledTeachInResult
			// 
			this.ledTeachInResult.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.ledTeachInResult.AutoWrite = true;
			this.ledTeachInResult.BackColor = System.Drawing.Color.Transparent;
			this.ledTeachInResult.DrawBorder = true;
			this.ledTeachInResult.FixColor = IXVIVEX.CtrlLED.CtrlLEDColor.Gray;
			this.ledTeachInResult.GradientFill = true;
			this.ledTeachInResult.GrayTransparent = false;
			this.ledTeachInResult.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.ledTeachInResult.Location = new System.Drawing.Point(56, 72);
			this.ledTeachInResult.Name = "ledTeachInResult";
			this.ledTeachInResult.Rectangular = false;
			this.ledTeachInResult.ShowStatus = false;
			this.ledTeachInResult.Size = new System.Drawing.Size(20, 20);
			this.ledTeachInResult.TabIndex = 39;
			this.ledTeachInResult.TabStop = false;
			this.ledTeachInResult.UseValidity = true;
			this.ledTeachInResult.VariableName = "";
			// 
			// lblCTeachInResult
			// 
			this.lblCTeachInResult.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachInResult.AutoWrite = true;
			this.lblCTeachInResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachInResult.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachInResult.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachInResult.Location = new System.Drawing.Point(16, 44);
			this.lblCTeachInResult.Name = "lblCTeachInResult";
			this.lblCTeachInResult.ShowStatus = false;
			this.lblCTeachInResult.Size = new System.Drawing.Size(100, 20);
			this.lblCTeachInResult.TabIndex = 38;
			this.lblCTeachInResult.Text = "#Result#";
			this.lblCTeachInResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCTeachInResult.UseValidity = true;
			this.lblCTeachInResult.VariableName = "";
			// 
			// btTeachInEvaluate
			// 
			this.btTeachInEvaluate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.btTeachInEvaluate.AutoWrite = true;
			this.btTeachInEvaluate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btTeachInEvaluate.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.btTeachInEvaluate.Location = new System.Drawing.Point(16, 16);
			this.btTeachInEvaluate.Name = "btTeachInEvaluate";
			this.btTeachInEvaluate.ShowStatus = false;
			this.btTeachInEvaluate.Size = new System.Drawing.Size(100, 20);
			this.btTeachInEvaluate.TabIndex = 37;
			this.btTeachInEvaluate.Text = "#Evaluate#";
			this.btTeachInEvaluate.UseValidity = true;
			this.btTeachInEvaluate.UseValueColor = false;
			this.btTeachInEvaluate.ValueColor = System.Drawing.SystemColors.Control;
			this.btTeachInEvaluate.VariableName = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(356, 252);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(3, 288);
			this.groupBox2.TabIndex = 18;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "groupBox2";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.shapeMarkColor);
			this.groupBox3.Controls.Add(this.txtTeachStatusMarkBlue);
			this.groupBox3.Controls.Add(this.txtTeachStatusMarkGreen);
			this.groupBox3.Controls.Add(this.txtTeachStatusMarkRed);
			this.groupBox3.Controls.Add(this.ledTeachStatusMark);
			this.groupBox3.Controls.Add(this.lblCTeachStatusMark);
			this.groupBox3.Location = new System.Drawing.Point(28, 356);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(324, 40);
			this.groupBox3.TabIndex = 19;
			this.groupBox3.TabStop = false;
			// 
			// shapeMarkColor
			// 
			this.shapeMarkColor.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.shapeMarkColor.AutoWrite = true;
			this.shapeMarkColor.Caption = "";
			this.shapeMarkColor.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.shapeMarkColor.Location = new System.Drawing.Point(284, 12);
			this.shapeMarkColor.Name = "shapeMarkColor";
			this.shapeMarkColor.Scope = "GLOBAL";
			this.shapeMarkColor.Shape = CtrlColor.ColorShape.Ellipse;
			this.shapeMarkColor.ShowCaption = true;
			this.shapeMarkColor.ShowStatus = false;
			this.shapeMarkColor.Size = new System.Drawing.Size(24, 24);
			this.shapeMarkColor.TabIndex = 46;
			this.shapeMarkColor.TabStop = false;
			this.shapeMarkColor.UseValidity = true;
			this.shapeMarkColor.VariableName = "";
			// 
			// txtTeachStatusMarkBlue
			// 
			this.txtTeachStatusMarkBlue.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtTeachStatusMarkBlue.AutoWrite = true;
			this.txtTeachStatusMarkBlue.BackColor = System.Drawing.SystemColors.Window;
			this.txtTeachStatusMarkBlue.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtTeachStatusMarkBlue.Location = new System.Drawing.Point(228, 12);
			this.txtTeachStatusMarkBlue.MaxLength = 3;
			this.txtTeachStatusMarkBlue.Name = "txtTeachStatusMarkBlue";
			this.txtTeachStatusMarkBlue.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.txtTeachStatusMarkBlue.ShowStatus = false;
			this.txtTeachStatusMarkBlue.Size = new System.Drawing.Size(40, 20);
			this.txtTeachStatusMarkBlue.TabIndex = 45;
			this.txtTeachStatusMarkBlue.TabStop = false;
			this.txtTeachStatusMarkBlue.Text = "";
			this.txtTeachStatusMarkBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTeachStatusMarkBlue.UseValidity = true;
			this.txtTeachStatusMarkBlue.ValidationVariableName = "";
			this.txtTeachStatusMarkBlue.ValidCharacters = "";
			this.txtTeachStatusMarkBlue.VariableName = "";
			// 
			// txtTeachStatusMarkGreen
			// 
			this.txtTeachStatusMarkGreen.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtTeachStatusMarkGreen.AutoWrite = true;
			this.txtTeachStatusMarkGreen.BackColor = System.Drawing.SystemColors.Window;
			this.txtTeachStatusMarkGreen.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtTeachStatusMarkGreen.Location = new System.Drawing.Point(180, 12);
			this.txtTeachStatusMarkGreen.MaxLength = 3;
			this.txtTeachStatusMarkGreen.Name = "txtTeachStatusMarkGreen";
			this.txtTeachStatusMarkGreen.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.txtTeachStatusMarkGreen.ShowStatus = false;
			this.txtTeachStatusMarkGreen.Size = new System.Drawing.Size(40, 20);
			this.txtTeachStatusMarkGreen.TabIndex = 43;
			this.txtTeachStatusMarkGreen.TabStop = false;
			this.txtTeachStatusMarkGreen.Text = "";
			this.txtTeachStatusMarkGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTeachStatusMarkGreen.UseValidity = true;
			this.txtTeachStatusMarkGreen.ValidationVariableName = "";
			this.txtTeachStatusMarkGreen.ValidCharacters = "";
			this.txtTeachStatusMarkGreen.VariableName = "";
			// 
			// txtTeachStatusMarkRed
			// 
			this.txtTeachStatusMarkRed.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtTeachStatusMarkRed.AutoWrite = true;
			this.txtTeachStatusMarkRed.BackColor = System.Drawing.SystemColors.Window;
			this.txtTeachStatusMarkRed.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtTeachStatusMarkRed.Location = new System.Drawing.Point(132, 12);
			this.txtTeachStatusMarkRed.MaxLength = 3;
			this.txtTeachStatusMarkRed.Name = "txtTeachStatusMarkRed";
			this.txtTeachStatusMarkRed.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.txtTeachStatusMarkRed.ShowStatus = false;
			this.txtTeachStatusMarkRed.Size = new System.Drawing.Size(40, 20);
			this.txtTeachStatusMarkRed.TabIndex = 42;
			this.txtTeachStatusMarkRed.TabStop = false;
			this.txtTeachStatusMarkRed.Text = "";
			this.txtTeachStatusMarkRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTeachStatusMarkRed.UseValidity = true;
			this.txtTeachStatusMarkRed.ValidationVariableName = "";
			this.txtTeachStatusMarkRed.ValidCharacters = "";
			this.txtTeachStatusMarkRed.VariableName = "";
			// 
			// ledTeachStatusMark
			// 
			this.ledTeachStatusMark.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.ledTeachStatusMark.AutoWrite = true;
			this.ledTeachStatusMark.BackColor = System.Drawing.Color.Transparent;
			this.ledTeachStatusMark.DrawBorder = true;
			this.ledTeachStatusMark.FixColor = IXVIVEX.CtrlLED.CtrlLEDColor.Gray;
			this.ledTeachStatusMark.GradientFill = true;
			this.ledTeachStatusMark.GrayTransparent = false;
			this.ledTeachStatusMark.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.ledTeachStatusMark.Location = new System.Drawing.Point(108, 12);
			this.ledTeachStatusMark.Name = "ledTeachStatusMark";
			this.ledTeachStatusMark.Rectangular = false;
			this.ledTeachStatusMark.ShowStatus = false;
			this.ledTeachStatusMark.Size = new System.Drawing.Size(20, 20);
			this.ledTeachStatusMark.TabIndex = 41;
			this.ledTeachStatusMark.TabStop = false;
			this.ledTeachStatusMark.UseValidity = true;
			this.ledTeachStatusMark.VariableName = "";
			// 
			// lblCTeachStatusMark
			// 
			this.lblCTeachStatusMark.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachStatusMark.AutoWrite = true;
			this.lblCTeachStatusMark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachStatusMark.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachStatusMark.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachStatusMark.Location = new System.Drawing.Point(8, 12);
			this.lblCTeachStatusMark.Name = "lblCTeachStatusMark";
			this.lblCTeachStatusMark.ShowStatus = false;
			this.lblCTeachStatusMark.Size = new System.Drawing.Size(92, 20);
			this.lblCTeachStatusMark.TabIndex = 38;
			this.lblCTeachStatusMark.Text = "#Mark#";
			this.lblCTeachStatusMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCTeachStatusMark.UseValidity = true;
			this.lblCTeachStatusMark.VariableName = "";
			// 
			// lblCMenuTeachStatus
			// 
			this.lblCMenuTeachStatus.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCMenuTeachStatus.AutoWrite = true;
			this.lblCMenuTeachStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCMenuTeachStatus.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMenuTeachStatus.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCMenuTeachStatus.Location = new System.Drawing.Point(32, 308);
			this.lblCMenuTeachStatus.Name = "lblCMenuTeachStatus";
			this.lblCMenuTeachStatus.ShowStatus = false;
			this.lblCMenuTeachStatus.Size = new System.Drawing.Size(116, 20);
			this.lblCMenuTeachStatus.TabIndex = 38;
			this.lblCMenuTeachStatus.Text = "#TeachStatus#";
			this.lblCMenuTeachStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCMenuTeachStatus.UseValidity = true;
			this.lblCMenuTeachStatus.VariableName = "";
			// 
			// lblCMenuTeachValue
			// 
			this.lblCMenuTeachValue.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCMenuTeachValue.AutoWrite = true;
			this.lblCMenuTeachValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCMenuTeachValue.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMenuTeachValue.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCMenuTeachValue.Location = new System.Drawing.Point(156, 308);
			this.lblCMenuTeachValue.Name = "lblCMenuTeachValue";
			this.lblCMenuTeachValue.ShowStatus = false;
			this.lblCMenuTeachValue.Size = new System.Drawing.Size(196, 20);
			this.lblCMenuTeachValue.TabIndex = 39;
			this.lblCMenuTeachValue.Text = "#TeachValue#";
			this.lblCMenuTeachValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCMenuTeachValue.UseValidity = true;
			this.lblCMenuTeachValue.VariableName = "";
			// 
			// lblCMenuTeachNewValue
			// 
			this.lblCMenuTeachNewValue.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCMenuTeachNewValue.AutoWrite = true;
			this.lblCMenuTeachNewValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCMenuTeachNewValue.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMenuTeachNewValue.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCMenuTeachNewValue.Location = new System.Drawing.Point(32, 332);
			this.lblCMenuTeachNewValue.Name = "lblCMenuTeachNewValue";
			this.lblCMenuTeachNewValue.ShowStatus = false;
			this.lblCMenuTeachNewValue.Size = new System.Drawing.Size(116, 20);
			this.lblCMenuTeachNewValue.TabIndex = 40;
			this.lblCMenuTeachNewValue.Text = "#TeachNewValue#";
			this.lblCMenuTeachNewValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCMenuTeachNewValue.UseValidity = true;
			this.lblCMenuTeachNewValue.VariableName = "";
			// 
			// lblCTeachStatusMarkRed
			// 
			this.lblCTeachStatusMarkRed.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachStatusMarkRed.AutoWrite = true;
			this.lblCTeachStatusMarkRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachStatusMarkRed.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachStatusMarkRed.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachStatusMarkRed.Location = new System.Drawing.Point(156, 332);
			this.lblCTeachStatusMarkRed.Name = "lblCTeachStatusMarkRed";
			this.lblCTeachStatusMarkRed.ShowStatus = false;
			this.lblCTeachStatusMarkRed.Size = new System.Drawing.Size(44, 20);
			this.lblCTeachStatusMarkRed.TabIndex = 41;
			this.lblCTeachStatusMarkRed.Text = "#red#";
			this.lblCTeachStatusMarkRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCTeachStatusMarkRed.UseValidity = true;
			this.lblCTeachStatusMarkRed.VariableName = "";
			// 
			// lblCTeachStatusMarkGreen
			// 
			this.lblCTeachStatusMarkGreen.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachStatusMarkGreen.AutoWrite = true;
			this.lblCTeachStatusMarkGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachStatusMarkGreen.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachStatusMarkGreen.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachStatusMarkGreen.Location = new System.Drawing.Point(208, 332);
			this.lblCTeachStatusMarkGreen.Name = "lblCTeachStatusMarkGreen";
			this.lblCTeachStatusMarkGreen.ShowStatus = false;
			this.lblCTeachStatusMarkGreen.Size = new System.Drawing.Size(44, 20);
			this.lblCTeachStatusMarkGreen.TabIndex = 42;
			this.lblCTeachStatusMarkGreen.Text = "#green#";
			this.lblCTeachStatusMarkGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCTeachStatusMarkGreen.UseValidity = true;
			this.lblCTeachStatusMarkGreen.VariableName = "";
			// 
			// lblCTeachStatusMarkBlue
			// 
			this.lblCTeachStatusMarkBlue.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachStatusMarkBlue.AutoWrite = true;
			this.lblCTeachStatusMarkBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachStatusMarkBlue.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachStatusMarkBlue.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachStatusMarkBlue.Location = new System.Drawing.Point(256, 332);
			this.lblCTeachStatusMarkBlue.Name = "lblCTeachStatusMarkBlue";
			this.lblCTeachStatusMarkBlue.ShowStatus = false;
			this.lblCTeachStatusMarkBlue.Size = new System.Drawing.Size(44, 20);
			this.lblCTeachStatusMarkBlue.TabIndex = 43;
			this.lblCTeachStatusMarkBlue.Text = "#blue#";
			this.lblCTeachStatusMarkBlue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCTeachStatusMarkBlue.UseValidity = true;
			this.lblCTeachStatusMarkBlue.VariableName = "";
			// 
			// lblCTeachValueColor
			// 
			this.lblCTeachValueColor.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachValueColor.AutoWrite = true;
			this.lblCTeachValueColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachValueColor.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachValueColor.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachValueColor.Location = new System.Drawing.Point(300, 332);
			this.lblCTeachValueColor.Name = "lblCTeachValueColor";
			this.lblCTeachValueColor.ShowStatus = false;
			this.lblCTeachValueColor.Size = new System.Drawing.Size(52, 20);
			this.lblCTeachValueColor.TabIndex = 44;
			this.lblCTeachValueColor.Text = "#Color#";
			this.lblCTeachValueColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCTeachValueColor.UseValidity = true;
			this.lblCTeachValueColor.VariableName = "";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.shapeBackgroundColor);
			this.groupBox4.Controls.Add(this.txtTeachStatusBackgroundBlue);
			this.groupBox4.Controls.Add(this.txtTeachStatusBackgroundGreen);
			this.groupBox4.Controls.Add(this.txtTeachStatusBackgroundRed);
			this.groupBox4.Controls.Add(this.ledTeachStatusBackground);
			this.groupBox4.Controls.Add(this.lblCTeachStatusBackground);
			this.groupBox4.Location = new System.Drawing.Point(28, 400);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(324, 40);
			this.groupBox4.TabIndex = 45;
			this.groupBox4.TabStop = false;
			// 
			// shapeBackgroundColor
			// 
			this.shapeBackgroundColor.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.shapeBackgroundColor.AutoWrite = true;
			this.shapeBackgroundColor.Caption = "";
			this.shapeBackgroundColor.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.shapeBackgroundColor.Location = new System.Drawing.Point(284, 12);
			this.shapeBackgroundColor.Name = "shapeBackgroundColor";
			this.shapeBackgroundColor.Scope = "GLOBAL";
			this.shapeBackgroundColor.Shape = CtrlColor.ColorShape.Ellipse;
			this.shapeBackgroundColor.ShowCaption = true;
			this.shapeBackgroundColor.ShowStatus = false;
			this.shapeBackgroundColor.Size = new System.Drawing.Size(24, 24);
			this.shapeBackgroundColor.TabIndex = 46;
			this.shapeBackgroundColor.TabStop = false;
			this.shapeBackgroundColor.UseValidity = true;
			this.shapeBackgroundColor.VariableName = "";
			// 
			// txtTeachStatusBackgroundBlue
			// 
			this.txtTeachStatusBackgroundBlue.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtTeachStatusBackgroundBlue.AutoWrite = true;
			this.txtTeachStatusBackgroundBlue.BackColor = System.Drawing.SystemColors.Window;
			this.txtTeachStatusBackgroundBlue.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtTeachStatusBackgroundBlue.Location = new System.Drawing.Point(228, 12);
			this.txtTeachStatusBackgroundBlue.MaxLength = 3;
			this.txtTeachStatusBackgroundBlue.Name = "txtTeachStatusBackgroundBlue";
			this.txtTeachStatusBackgroundBlue.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.txtTeachStatusBackgroundBlue.ShowStatus = false;
			this.txtTeachStatusBackgroundBlue.Size = new System.Drawing.Size(40, 20);
			this.txtTeachStatusBackgroundBlue.TabIndex = 45;
			this.txtTeachStatusBackgroundBlue.TabStop = false;
			this.txtTeachStatusBackgroundBlue.Text = "";
			this.txtTeachStatusBackgroundBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTeachStatusBackgroundBlue.UseValidity = true;
			this.txtTeachStatusBackgroundBlue.ValidationVariableName = "";
			this.txtTeachStatusBackgroundBlue.ValidCharacters = "";
			this.txtTeachStatusBackgroundBlue.VariableName = "";
			// 
			// txtTeachStatusBackgroundGreen
			// 
			this.txtTeachStatusBackgroundGreen.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtTeachStatusBackgroundGreen.AutoWrite = true;
			this.txtTeachStatusBackgroundGreen.BackColor = System.Drawing.SystemColors.Window;
			this.txtTeachStatusBackgroundGreen.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtTeachStatusBackgroundGreen.Location = new System.Drawing.Point(180, 12);
			this.txtTeachStatusBackgroundGreen.MaxLength = 3;
			this.txtTeachStatusBackgroundGreen.Name = "txtTeachStatusBackgroundGreen";
			this.txtTeachStatusBackgroundGreen.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.txtTeachStatusBackgroundGreen.ShowStatus = false;
			this.txtTeachStatusBackgroundGreen.Size = new System.Drawing.Size(40, 20);
			this.txtTeachStatusBackgroundGreen.TabIndex = 43;
			this.txtTeachStatusBackgroundGreen.TabStop = false;
			this.txtTeachStatusBackgroundGreen.Text = "";
			this.txtTeachStatusBackgroundGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTeachStatusBackgroundGreen.UseValidity = true;
			this.txtTeachStatusBackgroundGreen.ValidationVariableName = "";
			this.txtTeachStatusBackgroundGreen.ValidCharacters = "";
			this.txtTeachStatusBackgroundGreen.VariableName = "";
			// 
			// txtTeachStatusBackgroundRed
			// 
			this.txtTeachStatusBackgroundRed.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtTeachStatusBackgroundRed.AutoWrite = true;
			this.txtTeachStatusBackgroundRed.BackColor = System.Drawing.SystemColors.Window;
			this.txtTeachStatusBackgroundRed.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtTeachStatusBackgroundRed.Location = new System.Drawing.Point(132, 12);
			this.txtTeachStatusBackgroundRed.MaxLength = 3;
			this.txtTeachStatusBackgroundRed.Name = "txtTeachStatusBackgroundRed";
			this.txtTeachStatusBackgroundRed.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.txtTeachStatusBackgroundRed.ShowStatus = false;
			this.txtTeachStatusBackgroundRed.Size = new System.Drawing.Size(40, 20);
			this.txtTeachStatusBackgroundRed.TabIndex = 42;
			this.txtTeachStatusBackgroundRed.TabStop = false;
			this.txtTeachStatusBackgroundRed.Text = "";
			this.txtTeachStatusBackgroundRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTeachStatusBackgroundRed.UseValidity = true;
			this.txtTeachStatusBackgroundRed.ValidationVariableName = "";
			this.txtTeachStatusBackgroundRed.ValidCharacters = "";
			this.txtTeachStatusBackgroundRed.VariableName = "";
			// 
			// ledTeachStatusBackground
			// 
			this.ledTeachStatusBackground.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.ledTeachStatusBackground.AutoWrite = true;
			this.ledTeachStatusBackground.BackColor = System.Drawing.Color.Transparent;
			this.ledTeachStatusBackground.DrawBorder = true;
			this.ledTeachStatusBackground.FixColor = IXVIVEX.CtrlLED.CtrlLEDColor.Gray;
			this.ledTeachStatusBackground.GradientFill = true;
			this.ledTeachStatusBackground.GrayTransparent = false;
			this.ledTeachStatusBackground.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.ledTeachStatusBackground.Location = new System.Drawing.Point(108, 12);
			this.ledTeachStatusBackground.Name = "ledTeachStatusBackground";
			this.ledTeachStatusBackground.Rectangular = false;
			this.ledTeachStatusBackground.ShowStatus = false;
			this.ledTeachStatusBackground.Size = new System.Drawing.Size(20, 20);
			this.ledTeachStatusBackground.TabIndex = 41;
			this.ledTeachStatusBackground.TabStop = false;
			this.ledTeachStatusBackground.UseValidity = true;
			this.ledTeachStatusBackground.VariableName = "";
			// 
			// lblCTeachStatusBackground
			// 
			this.lblCTeachStatusBackground.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachStatusBackground.AutoWrite = true;
			this.lblCTeachStatusBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachStatusBackground.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachStatusBackground.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachStatusBackground.Location = new System.Drawing.Point(8, 12);
			this.lblCTeachStatusBackground.Name = "lblCTeachStatusBackground";
			this.lblCTeachStatusBackground.ShowStatus = false;
			this.lblCTeachStatusBackground.Size = new System.Drawing.Size(92, 20);
			this.lblCTeachStatusBackground.TabIndex = 38;
			this.lblCTeachStatusBackground.Text = "#Backgrnd#";
			this.lblCTeachStatusBackground.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCTeachStatusBackground.UseValidity = true;
			this.lblCTeachStatusBackground.VariableName = "";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.ledTeachLocalTI);
			this.groupBox5.Controls.Add(this.lblCTeachLocalTI);
			this.groupBox5.Controls.Add(this.ledTeachTestMode);
			this.groupBox5.Controls.Add(this.lblCTeachTestMode);
			this.groupBox5.Location = new System.Drawing.Point(28, 444);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(136, 64);
			this.groupBox5.TabIndex = 46;
			this.groupBox5.TabStop = false;
			// 
			// ledTeachLocalTI
			// 
			this.ledTeachLocalTI.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.ledTeachLocalTI.AutoWrite = true;
			this.ledTeachLocalTI.BackColor = System.Drawing.Color.Transparent;
			this.ledTeachLocalTI.DrawBorder = true;
			this.ledTeachLocalTI.FixColor = IXVIVEX.CtrlLED.CtrlLEDColor.Gray;
			this.ledTeachLocalTI.GradientFill = true;
			this.ledTeachLocalTI.GrayTransparent = false;
			this.ledTeachLocalTI.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.ledTeachLocalTI.Location = new System.Drawing.Point(108, 12);
			this.ledTeachLocalTI.Name = "ledTeachLocalTI";
			this.ledTeachLocalTI.Rectangular = false;
			this.ledTeachLocalTI.ShowStatus = false;
			this.ledTeachLocalTI.Size = new System.Drawing.Size(20, 20);
			this.ledTeachLocalTI.TabIndex = 47;
			this.ledTeachLocalTI.TabStop = false;
			this.ledTeachLocalTI.UseValidity = true;
			this.ledTeachLocalTI.VariableName = "";
			// 
			// lblCTeachLocalTI
			// 
			this.lblCTeachLocalTI.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachLocalTI.AutoWrite = true;
			this.lblCTeachLocalTI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachLocalTI.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachLocalTI.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachLocalTI.Location = new System.Drawing.Point(8, 12);
			this.lblCTeachLocalTI.Name = "lblCTeachLocalTI";
			this.lblCTeachLocalTI.ShowStatus = false;
			this.lblCTeachLocalTI.Size = new System.Drawing.Size(92, 20);
			this.lblCTeachLocalTI.TabIndex = 46;
			this.lblCTeachLocalTI.Text = "#LocalTI#";
			this.lblCTeachLocalTI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCTeachLocalTI.UseValidity = true;
			this.lblCTeachLocalTI.VariableName = "";
			// 
			// ledTeachTestMode
			// 
			this.ledTeachTestMode.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.ledTeachTestMode.AutoWrite = true;
			this.ledTeachTestMode.BackColor = System.Drawing.Color.Transparent;
			this.ledTeachTestMode.DrawBorder = true;
			this.ledTeachTestMode.FixColor = IXVIVEX.CtrlLED.CtrlLEDColor.Gray;
			this.ledTeachTestMode.GradientFill = true;
			this.ledTeachTestMode.GrayTransparent = false;
			this.ledTeachTestMode.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.ledTeachTestMode.Location = new System.Drawing.Point(108, 40);
			this.ledTeachTestMode.Name = "ledTeachTestMode";
			this.ledTeachTestMode.Rectangular = false;
			this.ledTeachTestMode.ShowStatus = false;
			this.ledTeachTestMode.Size = new System.Drawing.Size(20, 20);
			this.ledTeachTestMode.TabIndex = 45;
			this.ledTeachTestMode.TabStop = false;
			this.ledTeachTestMode.UseValidity = true;
			this.ledTeachTestMode.VariableName = "";
			// 
			// lblCTeachTestMode
			// 
			this.lblCTeachTestMode.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTeachTestMode.AutoWrite = true;
			this.lblCTeachTestMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTeachTestMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTeachTestMode.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTeachTestMode.Location = new System.Drawing.Point(8, 40);
			this.lblCTeachTestMode.Name = "lblCTeachTestMode";
			this.lblCTeachTestMode.ShowStatus = false;
			this.lblCTeachTestMode.Size = new System.Drawing.Size(92, 20);
			this.lblCTeachTestMode.TabIndex = 44;
			this.lblCTeachTestMode.Text = "#TestMode#";
			this.lblCTeachTestMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCTeachTestMode.UseValidity = true;
			this.lblCTeachTestMode.VariableName = "";
			// 
			// btTeachRead
			// 
			this.btTeachRead.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.btTeachRead.AutoWrite = true;
			this.btTeachRead.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btTeachRead.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.btTeachRead.Location = new System.Drawing.Point(252, 452);
			this.btTeachRead.Name = "btTeachRead";
			this.btTeachRead.ShowStatus = false;
			this.btTeachRead.Size = new System.Drawing.Size(100, 20);
			this.btTeachRead.TabIndex = 47;
			this.btTeachRead.Text = "#Read#";
			this.btTeachRead.UseValidity = true;
			this.btTeachRead.UseValueColor = false;
			this.btTeachRead.ValueColor = System.Drawing.SystemColors.Control;
			this.btTeachRead.VariableName = "";
			// 
			// btTeachWrite
			// 
			this.btTeachWrite.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.btTeachWrite.AutoWrite = true;
			this.btTeachWrite.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btTeachWrite.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.btTeachWrite.Location = new System.Drawing.Point(252, 480);
			this.btTeachWrite.Name = "btTeachWrite";
			this.btTeachWrite.ShowStatus = false;
			this.btTeachWrite.Size = new System.Drawing.Size(100, 20);
			this.btTeachWrite.TabIndex = 48;
			this.btTeachWrite.Text = "#Write#";
			this.btTeachWrite.UseValidity = true;
			this.btTeachWrite.UseValueColor = false;
			this.btTeachWrite.ValueColor = System.Drawing.SystemColors.Control;
			this.btTeachWrite.VariableName = "";
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Location = new System.Drawing.Point(8, 244);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(864, 4);
			this.groupBox6.TabIndex = 49;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "groupBox6";
			// 
			// lblCMenuOperationParameter
			// 
			this.lblCMenuOperationParameter.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCMenuOperationParameter.AutoWrite = true;
			this.lblCMenuOperationParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCMenuOperationParameter.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMenuOperationParameter.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCMenuOperationParameter.Location = new System.Drawing.Point(364, 260);
			this.lblCMenuOperationParameter.Name = "lblCMenuOperationParameter";
			this.lblCMenuOperationParameter.ShowStatus = false;
			this.lblCMenuOperationParameter.Size = new System.Drawing.Size(228, 20);
			this.lblCMenuOperationParameter.TabIndex = 50;
			this.lblCMenuOperationParameter.Text = "#OperationParameter#";
			this.lblCMenuOperationParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCMenuOperationParameter.UseValidity = true;
			this.lblCMenuOperationParameter.VariableName = "";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btOperate);
			this.groupBox7.Location = new System.Drawing.Point(628, 68);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(128, 164);
			this.groupBox7.TabIndex = 55;
			this.groupBox7.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(200, 112);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(112, 76);
			this.pictureBox1.TabIndex = 56;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(492, 116);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(112, 76);
			this.pictureBox2.TabIndex = 57;
			this.pictureBox2.TabStop = false;
			// 
			// lblCMenuEvaluation
			// 
			this.lblCMenuEvaluation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCMenuEvaluation.AutoWrite = true;
			this.lblCMenuEvaluation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCMenuEvaluation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMenuEvaluation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCMenuEvaluation.Location = new System.Drawing.Point(340, 44);
			this.lblCMenuEvaluation.Name = "lblCMenuEvaluation";
			this.lblCMenuEvaluation.ShowStatus = false;
			this.lblCMenuEvaluation.Size = new System.Drawing.Size(116, 20);
			this.lblCMenuEvaluation.TabIndex = 58;
			this.lblCMenuEvaluation.Text = "#Evaluation#";
			this.lblCMenuEvaluation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCMenuEvaluation.UseValidity = true;
			this.lblCMenuEvaluation.VariableName = "";
			// 
			// lblCMenuOperation
			// 
			this.lblCMenuOperation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCMenuOperation.AutoWrite = true;
			this.lblCMenuOperation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCMenuOperation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMenuOperation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCMenuOperation.Location = new System.Drawing.Point(632, 44);
			this.lblCMenuOperation.Name = "lblCMenuOperation";
			this.lblCMenuOperation.ShowStatus = false;
			this.lblCMenuOperation.Size = new System.Drawing.Size(116, 20);
			this.lblCMenuOperation.TabIndex = 59;
			this.lblCMenuOperation.Text = "#Operation#";
			this.lblCMenuOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCMenuOperation.UseValidity = true;
			this.lblCMenuOperation.VariableName = "";
			// 
			// lblCMenuTeachInParameter
			// 
			this.lblCMenuTeachInParameter.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCMenuTeachInParameter.AutoWrite = true;
			this.lblCMenuTeachInParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCMenuTeachInParameter.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMenuTeachInParameter.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCMenuTeachInParameter.Location = new System.Drawing.Point(32, 264);
			this.lblCMenuTeachInParameter.Name = "lblCMenuTeachInParameter";
			this.lblCMenuTeachInParameter.ShowStatus = false;
			this.lblCMenuTeachInParameter.Size = new System.Drawing.Size(208, 20);
			this.lblCMenuTeachInParameter.TabIndex = 60;
			this.lblCMenuTeachInParameter.Text = "#TeachInParameter#";
			this.lblCMenuTeachInParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCMenuTeachInParameter.UseValidity = true;
			this.lblCMenuTeachInParameter.VariableName = "";
			// 
			// ctrlTeach1
			// 
			this.ctrlTeach1.Location = new System.Drawing.Point(364, 288);
			this.ctrlTeach1.Name = "ctrlTeach1";
			this.ctrlTeach1.Size = new System.Drawing.Size(424, 256);
			this.ctrlTeach1.TabIndex = 61;
			// 
			// DisplayParameter
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.ctrlTeach1);
			this.Controls.Add(this.lblCMenuTeachInParameter);
			this.Controls.Add(this.lblCMenuOperation);
			this.Controls.Add(this.lblCMenuEvaluation);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.lblCMenuOperationParameter);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.btTeachWrite);
			this.Controls.Add(this.btTeachRead);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.lblCTeachValueColor);
			this.Controls.Add(this.lblCTeachStatusMarkBlue);
			this.Controls.Add(this.lblCTeachStatusMarkGreen);
			this.Controls.Add(this.lblCTeachStatusMarkRed);
			this.Controls.Add(this.lblCMenuTeachNewValue);
			this.Controls.Add(this.lblCMenuTeachValue);
			this.Controls.Add(this.lblCMenuTeachStatus);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupSep1);
			this.Controls.Add(this.lblCMenuTeachIn);
			this.Controls.Add(this.lblMenuJobParameter);
			this.Name = "DisplayParameter";
			this.Size = new System.Drawing.Size(791, 568);
			this.groupSep1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
