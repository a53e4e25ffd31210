/*
 * Builds a scrollable identification page on DTMBaseDisplayControl that shows device data and
 * three user-editable fields. InitializeComponent creates and positions every label and text box
 * with an empty VariableName, and the constructor then gives each control its DTMBO.VAR entry name
 * as a string. Caption labels and value boxes share a name, while the three hex boxes carry
 * separate *Hex names. Dispose releases the designer container if one exists and then always hands
 * off to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DTMCommon;

namespace IXVIVEX
{
	/// <summary>
	/// This keeps the control from being exposed to COM even if the assembly is COM-visible.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class DisplayIdentification : DTMBaseDisplayControl
	{
		/// <summary>
		/// Stays null here, because no line assigns a container, so Dispose depends on its null
		/// check.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CWGuiControls.GenericControl.BaseLabel lblCVendor;
		private CWGuiControls.GenericControl.BaseTextBox txtVendor;
		private CWGuiControls.GenericControl.BaseTextBox txtDeviceType;
		private CWGuiControls.GenericControl.BaseLabel lblCDeviceType;
		private CWGuiControls.GenericControl.BaseTextBox txtDeviceFunctions;
		private CWGuiControls.GenericControl.BaseLabel lblCDeviceFunctions;
		private CWGuiControls.GenericControl.BaseTextBox txtOrderNumber;
		private CWGuiControls.GenericControl.BaseLabel lblCOrderNumber;
		private CWGuiControls.GenericControl.BaseTextBox txtSerialNumber;
		private CWGuiControls.GenericControl.BaseLabel lblCSerialNumber;
		/// <summary>
		/// Section heading with no matching text box, placed below the first separator at y 184.
		/// </summary>
		private CWGuiControls.GenericControl.BaseLabel lblMenuIOLinkDeviceInfo;
		private CWGuiControls.GenericControl.BaseTextBox txtVendorID;
		private CWGuiControls.GenericControl.BaseLabel lblCVendorID;
		private CWGuiControls.GenericControl.BaseTextBox txtDeviceID;
		private CWGuiControls.GenericControl.BaseLabel lblCDeviceID;
		/// <summary>
		/// A group box 4 pixels high that works as a horizontal rule. It is anchored top, left and
		/// right, so it stretches with the page width.
		/// </summary>
		private System.Windows.Forms.GroupBox groupSep1;
		private CWGuiControls.GenericControl.BaseTextBox txtFunctionID;
		private CWGuiControls.GenericControl.BaseLabel lblCFunctionID;
		/// <summary>
		/// Second 4-pixel rule at y 320, anchored like groupSep1, separating the ID rows from the
		/// user fields.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private CWGuiControls.GenericControl.BaseLabel lblMenuUserSpecificInfo;
		/// <summary>
		/// Tag, UserCode1 and UserCode2 are the only text boxes without ReadOnly = true, and they
		/// use the Window background instead of the grey used by the others.
		/// </summary>
		private CWGuiControls.GenericControl.BaseTextBox txtTag;
		private CWGuiControls.GenericControl.BaseLabel lblCTag;
		private CWGuiControls.GenericControl.BaseTextBox txtUserCode1;
		private CWGuiControls.GenericControl.BaseLabel lblCUserCode1;
		private CWGuiControls.GenericControl.BaseTextBox txtUserCode2;
		private CWGuiControls.GenericControl.BaseLabel lblCUserCode2;
		/// <summary>
		/// Column header at x 304, above the three hex boxes.
		/// </summary>
		private CWGuiControls.GenericControl.BaseLabel lblCHexdecimal;
		/// <summary>
		/// Column header at x 176, above the decimal ID boxes.
		/// </summary>
		private CWGuiControls.GenericControl.BaseLabel lblCDecimal;
		/// <summary>
		/// Each hex box shares the y position of its decimal partner: vendor at 240, device at 264,
		/// function at 288.
		/// </summary>
		private CWGuiControls.GenericControl.BaseTextBox txtFunctionIDHex;
		private CWGuiControls.GenericControl.BaseTextBox txtDeviceIDHex;
		private CWGuiControls.GenericControl.BaseTextBox txtVendorIDHex;
		/// <summary>
		/// Top-of-page heading at (8, 8). It is bound to MenuSensorInfo, not to a Device entry.
		/// </summary>
		private CWGuiControls.GenericControl.BaseLabel lblMenuSensorInformation;

		public DisplayIdentification()
		{
			// Required designer variable.
			components = null;

			// InitializeComponent must run before any VariableName or ValidCharacters assignment
			// below. It creates every control, so moving those lines above it throws
			// NullReferenceException.
			InitializeComponent();

			// Inherited switch from DTMBaseDisplayControl, set before any binding lines.
			ShowLogo = false;

			// The page's DisplayName is the name of DTMBO.VAR.MenuParameter, not an
			// identification-specific entry.
			DisplayName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.MenuParameter);

			// Device
			lblMenuSensorInformation.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.MenuSensorInfo);

			// The designer leaves every VariableName empty, and these constructor lines are what
			// bind each control to a DTMBO.VAR entry. Each caption label and its text box get the
			// same name, so the caption and the value refer to the same variable.
			lblCVendor.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceManufacturer);
			txtVendor.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceManufacturer);
			
			lblCDeviceType.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceType);
			txtDeviceType.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceType);

			lblCDeviceFunctions.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceFunction);
			txtDeviceFunctions.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceFunction);

			lblCOrderNumber.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceOrder);
			txtOrderNumber.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceOrder);
			
			lblCSerialNumber.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceSerial);
			txtSerialNumber.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceSerial);

			// Only the heading is bound for this section; the ID rows below carry their own names.
			lblMenuIOLinkDeviceInfo.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.MenuIOLinkDeviceInfo);
			
			// The designer gives both header labels the same "#Value#" text, so the VariableName
			// is the only setting that tells the decimal header from the hex header.
			lblCDecimal.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.Decimal);
			lblCHexdecimal.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.HexaDecimal);

			lblCVendorID.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.VendorId);
			txtVendorID.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.VendorId);
			// The hex box binds to its own VendorIdHex variable. This class does no decimal-to-hex
			// conversion, so the two boxes only agree if both variables are kept in step.
			txtVendorIDHex.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.VendorIdHex);

			lblCDeviceID.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceId);
			txtDeviceID.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceId);
			// This follows the same pattern as VendorId, with a separate DeviceIdHex variable for
			// the hex box.
			txtDeviceIDHex.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.DeviceIdHex);

			lblCFunctionID.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.FunctionId);
			txtFunctionID.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.FunctionId);
			// FunctionIdHex completes the third decimal and hex pair.
			txtFunctionIDHex.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.FunctionIdHex);

			// Heading for the editable block, placed below the second separator.
			lblMenuUserSpecificInfo.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.MenuUserSpecificInfo);

			// The tag box allows up to 24 characters and has no ValidCharacters limit set in code.
			lblCTag.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.Tag);
			txtTag.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.Tag);

			lblCUserCode1.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.UserCode1);
			txtUserCode1.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.UserCode1);
			// This runs after InitializeComponent because the designer code sets ValidCharacters
			// to "". Setting it there instead would be overwritten by that empty value.
			txtUserCode1.ValidCharacters = DTMConsts.CVALIDINTCHARS;
			
			lblCUserCode2.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.UserCode2);
			txtUserCode2.VariableName = Enum.GetName(typeof(DTMBO.VAR), DTMBO.VAR.UserCode2);
			// This uses the same character set as UserCode1. The designer limits the lengths
			// differently: 10 characters for UserCode1 and 5 for UserCode2.
			txtUserCode2.ValidCharacters = DTMConsts.CVALIDINTCHARS;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only on an explicit Dispose. A finalizer call
			// (disposing false) goes straight to the base class.
			if( disposing )
			{
				// The constructor sets components to null and InitializeComponent never assigns
				// it, so this check keeps Dispose from throwing.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both the explicit and the finalizer path, after this class's own children
			// are released.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMenuSensorInformation = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCVendor = new CWGuiControls.GenericControl.BaseLabel();
			this.txtVendor = new CWGuiControls.GenericControl.BaseTextBox();
			this.txtDeviceType = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCDeviceType = new CWGuiControls.GenericControl.BaseLabel();
			this.txtDeviceFunctions = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCDeviceFunctions = new CWGuiControls.GenericControl.BaseLabel();
			this.txtOrderNumber = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCOrderNumber = new CWGuiControls.GenericControl.BaseLabel();
			this.txtSerialNumber = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCSerialNumber = new CWGuiControls.GenericControl.BaseLabel();
			this.groupSep1 = new System.Windows.Forms.GroupBox();
			this.lblMenuIOLinkDeviceInfo = new CWGuiControls.GenericControl.BaseLabel();
			this.txtVendorID = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCVendorID = new CWGuiControls.GenericControl.BaseLabel();
			this.txtDeviceID = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCDeviceID = new CWGuiControls.GenericControl.BaseLabel();
			this.txtFunctionID = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCFunctionID = new CWGuiControls.GenericControl.BaseLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblMenuUserSpecificInfo = new CWGuiControls.GenericControl.BaseLabel();
			this.txtTag = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCTag = new CWGuiControls.GenericControl.BaseLabel();
			this.txtUserCode1 = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCUserCode1 = new CWGuiControls.GenericControl.BaseLabel();
			this.txtUserCode2 = new CWGuiControls.GenericControl.BaseTextBox();
			this.lblCUserCode2 = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCHexdecimal = new CWGuiControls.GenericControl.BaseLabel();
			this.lblCDecimal = new CWGuiControls.GenericControl.BaseLabel();
			this.txtFunctionIDHex = new CWGuiControls.GenericControl.BaseTextBox();
			this.txtDeviceIDHex = new CWGuiControls.GenericControl.BaseTextBox();
			this.txtVendorIDHex = new CWGuiControls.GenericControl.BaseTextBox();
			this.SuspendLayout();
			// 
			// lblMenuSensorInformation
			// 
			this.lblMenuSensorInformation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblMenuSensorInformation.AutoWrite = true;
			this.lblMenuSensorInformation.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMenuSensorInformation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblMenuSensorInformation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblMenuSensorInformation.Location = new System.Drawing.Point(8, 8);
			this.lblMenuSensorInformation.Name = "lblMenuSensorInformation";
			this.lblMenuSensorInformation.ShowStatus = false;
			this.lblMenuSensorInformation.Size = new System.Drawing.Size(508, 23);
			this.lblMenuSensorInformation.TabIndex = 6;
			this.lblMenuSensorInformation.Text = "#MenuSensorInformation#";
			this.lblMenuSensorInformation.VariableName = "";
			// 
			// lblCVendor
			// 
			this.lblCVendor.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCVendor.AutoWrite = true;
			this.lblCVendor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCVendor.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCVendor.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCVendor.Location = new System.Drawing.Point(36, 44);
			this.lblCVendor.Name = "lblCVendor";
			this.lblCVendor.ShowStatus = false;
			this.lblCVendor.Size = new System.Drawing.Size(136, 20);
			this.lblCVendor.TabIndex = 1;
			this.lblCVendor.Text = "#Vendor#";
			this.lblCVendor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCVendor.VariableName = "";
			// 
			// txtVendor
			// 
			this.txtVendor.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtVendor.AutoWrite = true;
			this.txtVendor.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtVendor.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtVendor.Location = new System.Drawing.Point(176, 44);
			this.txtVendor.MaxLength = 32;
			this.txtVendor.Name = "txtVendor";
			this.txtVendor.ReadOnly = true;
			this.txtVendor.ShowStatus = false;
			this.txtVendor.Size = new System.Drawing.Size(176, 20);
			this.txtVendor.TabIndex = 5;
			this.txtVendor.TabStop = false;
			this.txtVendor.Text = "";
			this.txtVendor.ValidCharacters = "";
			this.txtVendor.VariableName = "";
			// 
			// txtDeviceType
			// 
			this.txtDeviceType.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtDeviceType.AutoWrite = true;
			this.txtDeviceType.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtDeviceType.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtDeviceType.Location = new System.Drawing.Point(176, 68);
			this.txtDeviceType.MaxLength = 32;
			this.txtDeviceType.Name = "txtDeviceType";
			this.txtDeviceType.ReadOnly = true;
			this.txtDeviceType.ShowStatus = false;
			this.txtDeviceType.Size = new System.Drawing.Size(176, 20);
			this.txtDeviceType.TabIndex = 9;
			this.txtDeviceType.TabStop = false;
			this.txtDeviceType.Text = "";
			this.txtDeviceType.ValidCharacters = "";
			this.txtDeviceType.VariableName = "";
			// 
			// lblCDeviceType
			// 
			this.lblCDeviceType.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCDeviceType.AutoWrite = true;
			this.lblCDeviceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCDeviceType.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCDeviceType.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCDeviceType.Location = new System.Drawing.Point(36, 68);
			this.lblCDeviceType.Name = "lblCDeviceType";
			this.lblCDeviceType.ShowStatus = false;
			this.lblCDeviceType.Size = new System.Drawing.Size(136, 20);
			this.lblCDeviceType.TabIndex = 8;
			this.lblCDeviceType.Text = "#DeviceType#";
			this.lblCDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDeviceType.VariableName = "";
			// 
			// txtDeviceFunctions
			// 
			this.txtDeviceFunctions.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtDeviceFunctions.AutoWrite = true;
			this.txtDeviceFunctions.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtDeviceFunctions.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtDeviceFunctions.Location = new System.Drawing.Point(176, 92);
			this.txtDeviceFunctions.MaxLength = 32;
			this.txtDeviceFunctions.Name = "txtDeviceFunctions";
			this.txtDeviceFunctions.ReadOnly = true;
			this.txtDeviceFunctions.ShowStatus = false;
			this.txtDeviceFunctions.Size = new System.Drawing.Size(176, 20);
			this.txtDeviceFunctions.TabIndex = 11;
			this.txtDeviceFunctions.TabStop = false;
			this.txtDeviceFunctions.Text = "";
			this.txtDeviceFunctions.ValidCharacters = "";
			this.txtDeviceFunctions.VariableName = "";
			// 
			// lblCDeviceFunctions
			// 
			this.lblCDeviceFunctions.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCDeviceFunctions.AutoWrite = true;
			this.lblCDeviceFunctions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCDeviceFunctions.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCDeviceFunctions.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCDeviceFunctions.Location = new System.Drawing.Point(36, 92);
			this.lblCDeviceFunctions.Name = "lblCDeviceFunctions";
			this.lblCDeviceFunctions.ShowStatus = false;
			this.lblCDeviceFunctions.Size = new System.Drawing.Size(136, 20);
			this.lblCDeviceFunctions.TabIndex = 10;
			this.lblCDeviceFunctions.Text = "#DeviceFunctions#";
			this.lblCDeviceFunctions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDeviceFunctions.VariableName = "";
			// 
			// txtOrderNumber
			// 
			this.txtOrderNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtOrderNumber.AutoWrite = true;
			this.txtOrderNumber.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtOrderNumber.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtOrderNumber.Location = new System.Drawing.Point(176, 116);
			this.txtOrderNumber.MaxLength = 32;
			this.txtOrderNumber.Name = "txtOrderNumber";
			this.txtOrderNumber.ReadOnly = true;
			this.txtOrderNumber.ShowStatus = false;
			this.txtOrderNumber.Size = new System.Drawing.Size(176, 20);
			this.txtOrderNumber.TabIndex = 13;
			this.txtOrderNumber.TabStop = false;
			this.txtOrderNumber.Text = "";
			this.txtOrderNumber.ValidCharacters = "";
			this.txtOrderNumber.VariableName = "";
			// 
			// lblCOrderNumber
			// 
			this.lblCOrderNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCOrderNumber.AutoWrite = true;
			this.lblCOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCOrderNumber.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCOrderNumber.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCOrderNumber.Location = new System.Drawing.Point(36, 116);
			this.lblCOrderNumber.Name = "lblCOrderNumber";
			this.lblCOrderNumber.ShowStatus = false;
			this.lblCOrderNumber.Size = new System.Drawing.Size(136, 20);
			this.lblCOrderNumber.TabIndex = 12;
			this.lblCOrderNumber.Text = "#OrderNumber#";
			this.lblCOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCOrderNumber.VariableName = "";
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtSerialNumber.AutoWrite = true;
			this.txtSerialNumber.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtSerialNumber.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtSerialNumber.Location = new System.Drawing.Point(176, 140);
			this.txtSerialNumber.MaxLength = 32;
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.ReadOnly = true;
			this.txtSerialNumber.ShowStatus = false;
			this.txtSerialNumber.Size = new System.Drawing.Size(176, 20);
			this.txtSerialNumber.TabIndex = 15;
			this.txtSerialNumber.TabStop = false;
			this.txtSerialNumber.Text = "";
			this.txtSerialNumber.ValidCharacters = "";
			this.txtSerialNumber.VariableName = "";
			// 
			// lblCSerialNumber
			// 
			this.lblCSerialNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCSerialNumber.AutoWrite = true;
			this.lblCSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCSerialNumber.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCSerialNumber.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCSerialNumber.Location = new System.Drawing.Point(36, 140);
			this.lblCSerialNumber.Name = "lblCSerialNumber";
			this.lblCSerialNumber.ShowStatus = false;
			this.lblCSerialNumber.Size = new System.Drawing.Size(136, 20);
			this.lblCSerialNumber.TabIndex = 14;
			this.lblCSerialNumber.Text = "#SerialNumber#";
			this.lblCSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCSerialNumber.VariableName = "";
			// 
			// groupSep1
			// 
			this.groupSep1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupSep1.Location = new System.Drawing.Point(8, 168);
			this.groupSep1.Name = "groupSep1";
			this.groupSep1.Size = new System.Drawing.Size(546, 4);
			this.groupSep1.TabIndex = 16;
			this.groupSep1.TabStop = false;
			this.groupSep1.Text = "groupBox1";
			// 
			// lblMenuIOLinkDeviceInfo
			// 
			this.lblMenuIOLinkDeviceInfo.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblMenuIOLinkDeviceInfo.AutoWrite = true;
			this.lblMenuIOLinkDeviceInfo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMenuIOLinkDeviceInfo.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblMenuIOLinkDeviceInfo.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblMenuIOLinkDeviceInfo.Location = new System.Drawing.Point(8, 184);
			this.lblMenuIOLinkDeviceInfo.Name = "lblMenuIOLinkDeviceInfo";
			this.lblMenuIOLinkDeviceInfo.ShowStatus = false;
			this.lblMenuIOLinkDeviceInfo.Size = new System.Drawing.Size(508, 23);
			this.lblMenuIOLinkDeviceInfo.TabIndex = 17;
			this.lblMenuIOLinkDeviceInfo.Text = "#MenuIOLinkDeviceInfo#";
			this.lblMenuIOLinkDeviceInfo.VariableName = "";
			// 
			// txtVendorID
			// 
			this.txtVendorID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtVendorID.AutoWrite = true;
			this.txtVendorID.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtVendorID.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtVendorID.Location = new System.Drawing.Point(180, 240);
			this.txtVendorID.MaxLength = 32;
			this.txtVendorID.Name = "txtVendorID";
			this.txtVendorID.ReadOnly = true;
			this.txtVendorID.ShowStatus = false;
			this.txtVendorID.Size = new System.Drawing.Size(116, 20);
			this.txtVendorID.TabIndex = 21;
			this.txtVendorID.TabStop = false;
			this.txtVendorID.Text = "";
			this.txtVendorID.ValidCharacters = "";
			this.txtVendorID.VariableName = "";
			// 
			// lblCVendorID
			// 
			this.lblCVendorID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCVendorID.AutoWrite = true;
			this.lblCVendorID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCVendorID.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCVendorID.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCVendorID.Location = new System.Drawing.Point(36, 240);
			this.lblCVendorID.Name = "lblCVendorID";
			this.lblCVendorID.ShowStatus = false;
			this.lblCVendorID.Size = new System.Drawing.Size(136, 20);
			this.lblCVendorID.TabIndex = 20;
			this.lblCVendorID.Text = "#VendorId#";
			this.lblCVendorID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCVendorID.VariableName = "";
			// 
			// txtDeviceID
			// 
			this.txtDeviceID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtDeviceID.AutoWrite = true;
			this.txtDeviceID.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtDeviceID.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtDeviceID.Location = new System.Drawing.Point(180, 264);
			this.txtDeviceID.MaxLength = 32;
			this.txtDeviceID.Name = "txtDeviceID";
			this.txtDeviceID.ReadOnly = true;
			this.txtDeviceID.ShowStatus = false;
			this.txtDeviceID.Size = new System.Drawing.Size(116, 20);
			this.txtDeviceID.TabIndex = 23;
			this.txtDeviceID.TabStop = false;
			this.txtDeviceID.Text = "";
			this.txtDeviceID.ValidCharacters = "";
			this.txtDeviceID.VariableName = "";
			// 
			// lblCDeviceID
			// 
			this.lblCDeviceID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCDeviceID.AutoWrite = true;
			this.lblCDeviceID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCDeviceID.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCDeviceID.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCDeviceID.Location = new System.Drawing.Point(36, 264);
			this.lblCDeviceID.Name = "lblCDeviceID";
			this.lblCDeviceID.ShowStatus = false;
			this.lblCDeviceID.Size = new System.Drawing.Size(136, 20);
			this.lblCDeviceID.TabIndex = 22;
			this.lblCDeviceID.Text = "#DeviceID#";
			this.lblCDeviceID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCDeviceID.VariableName = "";
			// 
			// txtFunctionID
			// 
			this.txtFunctionID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtFunctionID.AutoWrite = true;
			this.txtFunctionID.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtFunctionID.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtFunctionID.Location = new System.Drawing.Point(180, 288);
			this.txtFunctionID.MaxLength = 32;
			this.txtFunctionID.Name = "txtFunctionID";
			this.txtFunctionID.ReadOnly = true;
			this.txtFunctionID.ShowStatus = false;
			this.txtFunctionID.Size = new System.Drawing.Size(116, 20);
			this.txtFunctionID.TabIndex = 25;
			this.txtFunctionID.TabStop = false;
			this.txtFunctionID.Text = "";
			this.txtFunctionID.ValidCharacters = "";
			this.txtFunctionID.VariableName = "";
			// 
			// lblCFunctionID
			// 
			this.lblCFunctionID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCFunctionID.AutoWrite = true;
			this.lblCFunctionID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCFunctionID.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCFunctionID.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCFunctionID.Location = new System.Drawing.Point(36, 288);
			this.lblCFunctionID.Name = "lblCFunctionID";
			this.lblCFunctionID.ShowStatus = false;
			this.lblCFunctionID.Size = new System.Drawing.Size(136, 20);
			this.lblCFunctionID.TabIndex = 24;
			this.lblCFunctionID.Text = "#FunctionID#";
			this.lblCFunctionID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCFunctionID.VariableName = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(12, 320);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(546, 4);
			this.groupBox1.TabIndex = 26;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// lblMenuUserSpecificInfo
			// 
			this.lblMenuUserSpecificInfo.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblMenuUserSpecificInfo.AutoWrite = true;
			this.lblMenuUserSpecificInfo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMenuUserSpecificInfo.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblMenuUserSpecificInfo.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblMenuUserSpecificInfo.Location = new System.Drawing.Point(12, 340);
			this.lblMenuUserSpecificInfo.Name = "lblMenuUserSpecificInfo";
			this.lblMenuUserSpecificInfo.ShowStatus = false;
			this.lblMenuUserSpecificInfo.Size = new System.Drawing.Size(504, 23);
			this.lblMenuUserSpecificInfo.TabIndex = 27;
			this.lblMenuUserSpecificInfo.Text = "#MenuUserSpecificInfo#";
			this.lblMenuUserSpecificInfo.VariableName = "";
			// 
			// txtTag
			// 
			this.txtTag.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtTag.AutoWrite = true;
			this.txtTag.BackColor = System.Drawing.SystemColors.Window;
			this.txtTag.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtTag.Location = new System.Drawing.Point(180, 376);
			this.txtTag.MaxLength = 24;
			this.txtTag.Name = "txtTag";
			this.txtTag.ShowStatus = false;
			this.txtTag.Size = new System.Drawing.Size(176, 20);
			this.txtTag.TabIndex = 29;
			this.txtTag.TabStop = false;
			this.txtTag.Text = "";
			this.txtTag.ValidCharacters = "";
			this.txtTag.VariableName = "";
			// 
			// lblCTag
			// 
			this.lblCTag.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCTag.AutoWrite = true;
			this.lblCTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCTag.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCTag.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCTag.Location = new System.Drawing.Point(36, 376);
			this.lblCTag.Name = "lblCTag";
			this.lblCTag.ShowStatus = false;
			this.lblCTag.Size = new System.Drawing.Size(136, 20);
			this.lblCTag.TabIndex = 28;
			this.lblCTag.Text = "#Tag#";
			this.lblCTag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCTag.VariableName = "";
			// 
			// txtUserCode1
			// 
			this.txtUserCode1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtUserCode1.AutoWrite = true;
			this.txtUserCode1.BackColor = System.Drawing.SystemColors.Window;
			this.txtUserCode1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtUserCode1.Location = new System.Drawing.Point(180, 400);
			this.txtUserCode1.MaxLength = 10;
			this.txtUserCode1.Name = "txtUserCode1";
			this.txtUserCode1.ShowStatus = false;
			this.txtUserCode1.Size = new System.Drawing.Size(176, 20);
			this.txtUserCode1.TabIndex = 31;
			this.txtUserCode1.TabStop = false;
			this.txtUserCode1.Text = "";
			this.txtUserCode1.ValidCharacters = "";
			this.txtUserCode1.VariableName = "";
			// 
			// lblCUserCode1
			// 
			this.lblCUserCode1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCUserCode1.AutoWrite = true;
			this.lblCUserCode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCUserCode1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCUserCode1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCUserCode1.Location = new System.Drawing.Point(36, 400);
			this.lblCUserCode1.Name = "lblCUserCode1";
			this.lblCUserCode1.ShowStatus = false;
			this.lblCUserCode1.Size = new System.Drawing.Size(136, 20);
			this.lblCUserCode1.TabIndex = 30;
			this.lblCUserCode1.Text = "#UserCode1#";
			this.lblCUserCode1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCUserCode1.VariableName = "";
			// 
			// txtUserCode2
			// 
			this.txtUserCode2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtUserCode2.AutoWrite = true;
			this.txtUserCode2.BackColor = System.Drawing.SystemColors.Window;
			this.txtUserCode2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtUserCode2.Location = new System.Drawing.Point(180, 424);
			this.txtUserCode2.MaxLength = 5;
			this.txtUserCode2.Name = "txtUserCode2";
			this.txtUserCode2.ShowStatus = false;
			this.txtUserCode2.Size = new System.Drawing.Size(176, 20);
			this.txtUserCode2.TabIndex = 33;
			this.txtUserCode2.TabStop = false;
			this.txtUserCode2.Text = "";
			this.txtUserCode2.ValidCharacters = "";
			this.txtUserCode2.VariableName = "";
			// 
			// lblCUserCode2
			// 
			this.lblCUserCode2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCUserCode2.AutoWrite = true;
			this.lblCUserCode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCUserCode2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCUserCode2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCUserCode2.Location = new System.Drawing.Point(36, 424);
			this.lblCUserCode2.Name = "lblCUserCode2";
			this.lblCUserCode2.ShowStatus = false;
			this.lblCUserCode2.Size = new System.Drawing.Size(136, 20);
			this.lblCUserCode2.TabIndex = 32;
			this.lblCUserCode2.Text = "#UserCode2#";
			this.lblCUserCode2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCUserCode2.VariableName = "";
			// 
			// lblCHexdecimal
			// 
			this.lblCHexdecimal.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCHexdecimal.AutoWrite = true;
			this.lblCHexdecimal.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.lblCHexdecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCHexdecimal.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCHexdecimal.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCHexdecimal.Location = new System.Drawing.Point(304, 216);
			this.lblCHexdecimal.Name = "lblCHexdecimal";
			this.lblCHexdecimal.ShowStatus = false;
			this.lblCHexdecimal.Size = new System.Drawing.Size(120, 20);
			this.lblCHexdecimal.TabIndex = 104;
			this.lblCHexdecimal.Text = "#Value#";
			this.lblCHexdecimal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCHexdecimal.VariableName = "";
			// 
			// lblCDecimal
			// 
			this.lblCDecimal.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.lblCDecimal.AutoWrite = true;
			this.lblCDecimal.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.lblCDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCDecimal.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCDecimal.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.lblCDecimal.Location = new System.Drawing.Point(176, 216);
			this.lblCDecimal.Name = "lblCDecimal";
			this.lblCDecimal.ShowStatus = false;
			this.lblCDecimal.Size = new System.Drawing.Size(120, 20);
			this.lblCDecimal.TabIndex = 102;
			this.lblCDecimal.Text = "#Value#";
			this.lblCDecimal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCDecimal.VariableName = "";
			// 
			// txtFunctionIDHex
			// 
			this.txtFunctionIDHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtFunctionIDHex.AutoWrite = true;
			this.txtFunctionIDHex.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtFunctionIDHex.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtFunctionIDHex.Location = new System.Drawing.Point(304, 288);
			this.txtFunctionIDHex.MaxLength = 32;
			this.txtFunctionIDHex.Name = "txtFunctionIDHex";
			this.txtFunctionIDHex.ReadOnly = true;
			this.txtFunctionIDHex.ShowStatus = false;
			this.txtFunctionIDHex.Size = new System.Drawing.Size(116, 20);
			this.txtFunctionIDHex.TabIndex = 107;
			this.txtFunctionIDHex.TabStop = false;
			this.txtFunctionIDHex.Text = "";
			this.txtFunctionIDHex.ValidCharacters = "";
			this.txtFunctionIDHex.VariableName = "";
			// 
			// txtDeviceIDHex
			// 
			this.txtDeviceIDHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtDeviceIDHex.AutoWrite = true;
			this.txtDeviceIDHex.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtDeviceIDHex.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtDeviceIDHex.Location = new System.Drawing.Point(304, 264);
			this.txtDeviceIDHex.MaxLength = 32;
			this.txtDeviceIDHex.Name = "txtDeviceIDHex";
			this.txtDeviceIDHex.ReadOnly = true;
			this.txtDeviceIDHex.ShowStatus = false;
			this.txtDeviceIDHex.Size = new System.Drawing.Size(116, 20);
			this.txtDeviceIDHex.TabIndex = 106;
			this.txtDeviceIDHex.TabStop = false;
			this.txtDeviceIDHex.Text = "";
			this.txtDeviceIDHex.ValidCharacters = "";
			this.txtDeviceIDHex.VariableName = "";
			// 
			// txtVendorIDHex
			// 
			this.txtVendorIDHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
			this.txtVendorIDHex.AutoWrite = true;
			this.txtVendorIDHex.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(218)), ((int)(225)));
			this.txtVendorIDHex.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
			this.txtVendorIDHex.Location = new System.Drawing.Point(304, 240);
			this.txtVendorIDHex.MaxLength = 32;
			this.txtVendorIDHex.Name = "txtVendorIDHex";
			this.txtVendorIDHex.ReadOnly = true;
			this.txtVendorIDHex.ShowStatus = false;
			this.txtVendorIDHex.Size = new System.Drawing.Size(116, 20);
			this.txtVendorIDHex.TabIndex = 105;
			this.txtVendorIDHex.TabStop = false;
			this.txtVendorIDHex.Text = "";
			this.txtVendorIDHex.ValidCharacters = "";
			this.txtVendorIDHex.VariableName = "";
			// 
			// DisplayIdentification
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.txtFunctionIDHex);
			this.Controls.Add(this.txtDeviceIDHex);
			this.Controls.Add(this.txtVendorIDHex);
			this.Controls.Add(this.lblCHexdecimal);
			this.Controls.Add(this.lblCDecimal);
			this.Controls.Add(this.txtUserCode2);
			this.Controls.Add(this.lblCUserCode2);
			this.Controls.Add(this.txtUserCode1);
			this.Controls.Add(this.lblCUserCode1);
			this.Controls.Add(this.txtTag);
			this.Controls.Add(this.lblCTag);
			this.Controls.Add(this.lblMenuUserSpecificInfo);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtFunctionID);
			this.Controls.Add(this.lblCFunctionID);
			this.Controls.Add(this.txtDeviceID);
			this.Controls.Add(this.lblCDeviceID);
			this.Controls.Add(this.txtVendorID);
			this.Controls.Add(this.lblCVendorID);
			this.Controls.Add(this.lblMenuIOLinkDeviceInfo);
			this.Controls.Add(this.groupSep1);
			this.Controls.Add(this.txtSerialNumber);
			this.Controls.Add(this.lblCSerialNumber);
			this.Controls.Add(this.txtOrderNumber);
			this.Controls.Add(this.lblCOrderNumber);
			this.Controls.Add(this.txtDeviceFunctions);
			this.Controls.Add(this.lblCDeviceFunctions);
			this.Controls.Add(this.txtDeviceType);
			this.Controls.Add(this.lblCDeviceType);
			this.Controls.Add(this.txtVendor);
			this.Controls.Add(this.lblCVendor);
			this.Controls.Add(this.lblMenuSensorInformation);
			this.Name = "DisplayIdentification";
			this.Size = new System.Drawing.Size(564, 500);
			this.ResumeLayout(false);

		}
		#endregion
	}
	
}
