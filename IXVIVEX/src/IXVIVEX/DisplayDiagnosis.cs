/*
 * Builds a diagnostics page that shows device variables through bound labels, an LED and a switch
 * control. InitializeComponent creates and places every control with an empty VariableName. The
 * constructor then binds headings, captions and values to names from DTMBO.VAR, and switches the
 * bound value labels to ValueEnum. Most captions share a variable with the value label beside or
 * below them. The three thin group boxes split the page into update, process data, diagnostics and
 * local-control sections.
 */
using SDKTYPELIBLib;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Drawing;
using CWGuiControls;
using CWGuiControls.GenericControl;

namespace IXVIVEX
{
	/// <summary>
	/// Diagnosis page of the DTM, to control the basic diagnostics of the Sensor
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DisplayDiagnosis : DTMBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private BaseLabel lblMenuProcessData;
		private BaseButton btUpdateProcessData;
		private BaseLabel lblCOutputValue;
        private BaseLabel lblOutputValue;
        /// <summary>
        /// The three group boxes are 776 by 4 pixels and anchored left and right, so they draw
        /// stretching separator lines at y = 56, 160 and 312.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
		private BaseLabel lblLastEventInstance;
		private BaseLabel lblCLastEventCategory;
		private BaseLabel lblLastEventCategory;
		private BaseLabel lblCLastEventMode;
		private BaseLabel lblDeviceStatus;
		private BaseLabel lblCLastEventCode;
		private BaseLabel lblLastEventCode;
		private BaseLabel lblCMenuLastEventCode;
		private BaseLabel lblCDeviceStatus;
		private BaseLabel lblMenuDiagnosticFunctions;
		private BaseLabel lblLastEventMode;
		private BaseLabel lblCLastEventInstance;
		private BaseLabel lblCSwitchSetting;
		private BaseLabel lblSwitchSetting;
		private BaseLabel lblCMenuLocalControl;
		private BaseLabel lblCLocalControl;
		/// <summary>
		/// The LED is a 20-pixel square at x = 128, just right of the lblCLocalControl caption on
		/// row y = 384.
		/// </summary>
		private CtrlLED ledLocalControl;
		private BaseLabel lblCMenuLocalControlStatus;
		private System.Windows.Forms.GroupBox groupBox3;
		private BaseLabel lblMenuUpdateControl;
		private BaseLabel lblCAutoDiagnosisUpdate;
        /// <summary>
        /// This combo box and ctrlSwitchSetting are the only controls given the Scope "GLOBAL". The
        /// combo also reads its entries through UseItemVariable.
        /// </summary>
        private BaseComboBox cmbAutoDiagnosisUpdate;
        private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// The error count labels, the auto-update combo box and the update button never get a
		/// VariableName. They stay hidden, as the designer leaves them.
		/// </summary>
		private BaseLabel lblCErrorCount;
		private BaseLabel lblErrorCount;
		/// <summary>
		/// ShowCaption is true but Caption is "", so any caption text must come from the bound
		/// SwitchSetting variable.
		/// </summary>
		private CtrlSwitchSetting ctrlSwitchSetting;
		private BaseLabel lblCDetection;
		private BaseLabel lblDetection;

		/// <summary>
		/// The Dec caption has no value label of its own. It heads the column of lblOutputValue,
		/// which sits directly under it at x = 156.
		/// </summary>
		private BaseLabel lblCOutputValueDec;
		/// <summary>
		/// The Hex caption sits at x = 284, y = 104, directly above lblOutputValueHex at y = 128.
		/// Like the Dec caption, its designer text is "#Value#".
		/// </summary>
		private BaseLabel lblCOutputValueHex;
		private BaseLabel lblOutputValueHex;

        /// <summary>
        /// Constructor
        /// </summary>
        public DisplayDiagnosis()
		{
			// InitializeComponent must run first. It creates every control and sets each
			// VariableName to "", so any binding made before it would fail on a null control or be
			// reset to "".
			InitializeComponent();
			// Sets the LogoBox to false, if the Device has an own LogoBox (only there where a own logo is available)
			ShowLogo = false;		
			// Changes the Caption of the Page
			DisplayName = DTMBO.VAR.MenuDiagnosis.ToString();
			// Sets the variables of the label controles
			lblMenuDiagnosticFunctions.VariableName		= DTMBO.VAR.MenuDiagnosticFunctions.ToString();
            // The headings bound here sit at y = 16, 68 and 180, one per section between the
            // separator lines. Each one keeps the Label type.
            lblMenuUpdateControl.VariableName = DTMBO.VAR.MenuUpdateControl.ToString();
			lblMenuProcessData.VariableName				= DTMBO.VAR.MenuProcessData.ToString();
            // The caption label is bound to the same OutputValue variable as its value label. Each
            // caption keeps the designer's Text label type, while only the value labels are
            // switched below.
            lblCOutputValue.VariableName = DTMBO.VAR.OutputValue.ToString();
			// In the Dec column, the caption reads OutputValueDec while the value under it reads
			// OutputValue. In the Hex column below, caption and value share OutputValueHex.
			lblCOutputValueDec.VariableName				= DTMBO.VAR.OutputValueDec.ToString();
			lblOutputValue.VariableName					= DTMBO.VAR.OutputValue.ToString();
            // This overrides the Text label type set in the designer. Each value label gets
            // Combobox here, after its VariableName.
            lblOutputValue.LabelType = EnumBaseLabelType.ValueEnum;
			lblCOutputValueHex.VariableName				= DTMBO.VAR.OutputValueHex.ToString();
			lblOutputValueHex.VariableName				= DTMBO.VAR.OutputValueHex.ToString();
			lblOutputValueHex.LabelType					= EnumBaseLabelType.ValueEnum;
			// This row caption stands at x = 28, y = 272. The four column captions at y = 248
			// (Mode 156, Category 284, Instance 412, Code 540) each bind the same variable as the
			// value label 24 pixels below them.
			lblCMenuLastEventCode.VariableName			= DTMBO.VAR.MenuLastEventCode.ToString();
            lblCLastEventInstance.VariableName = DTMBO.VAR.LastEventInstance.ToString();
			lblLastEventInstance.VariableName			= DTMBO.VAR.LastEventInstance.ToString();
			lblLastEventInstance.LabelType				= EnumBaseLabelType.ValueEnum;
			lblCLastEventCategory.VariableName			= DTMBO.VAR.LastEventCategory.ToString();
			lblLastEventCategory.VariableName			= DTMBO.VAR.LastEventCategory.ToString();
			lblLastEventCategory.LabelType				= EnumBaseLabelType.ValueEnum;
			lblCLastEventMode.VariableName				= DTMBO.VAR.LastEventMode.ToString();
			lblLastEventMode.VariableName				= DTMBO.VAR.LastEventMode.ToString();
			lblLastEventMode.LabelType					= EnumBaseLabelType.ValueEnum;
			lblCLastEventCode.VariableName				= DTMBO.VAR.LastEventCode.ToString();
			lblLastEventCode.VariableName				= DTMBO.VAR.LastEventCode.ToString();
			lblLastEventCode.LabelType					= EnumBaseLabelType.ValueEnum;
			// The DeviceStatus caption and value form a single row at y = 216, with the caption at
			// x = 28 and the value at x = 156.
			lblCDeviceStatus.VariableName				= DTMBO.VAR.DeviceStatus.ToString();
			lblDeviceStatus.VariableName				= DTMBO.VAR.DeviceStatus.ToString();
			lblDeviceStatus.LabelType					= EnumBaseLabelType.ValueEnum;
			// The heading at y = 328 opens the section below groupBox3. It holds the local-control
			// LED, the switch control and the SwitchSetting and Detection pairs.
			lblCMenuLocalControlStatus.VariableName		= DTMBO.VAR.MenuLocalControlStatus.ToString();
			lblCMenuLocalControl.VariableName			= DTMBO.VAR.MenuLocalControl.ToString();
			lblCLocalControl.VariableName				= DTMBO.VAR.LocalControl.ToString();
            // The caption and the LED share the LocalControl variable, so the LED shows the same
            // locked state the caption names.
            ledLocalControl.VariableName				= DTMBO.VAR.LocalControl.ToString();
            // The SwitchSetting and Detection captions stand at x = 492, each above its value at x
            // = 488. They form one column to the right of the switch control.
            lblCSwitchSetting.VariableName				= DTMBO.VAR.SwitchSetting.ToString();
            lblSwitchSetting.VariableName = DTMBO.VAR.SwitchSetting.ToString();
			lblSwitchSetting.LabelType					= EnumBaseLabelType.ValueEnum;
			// The switch control and lblSwitchSetting are bound to one variable, so both show the
			// same setting.
			ctrlSwitchSetting.VariableName				= DTMBO.VAR.SwitchSetting.ToString();
            // Detection binds its caption and value to one variable, in the same pattern as
            // SwitchSetting. The value label again gets ValueEnum after its VariableName.
            lblCDetection.VariableName = DTMBO.VAR.Detection.ToString();
			lblDetection.VariableName					= DTMBO.VAR.Detection.ToString();
			lblDetection.LabelType						= EnumBaseLabelType.ValueEnum;
		}

        /// <summary>
        /// Release all resources used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
		{
			// components is only disposed when it is not null, because nothing on this page ever
			// assigns it.
			if (disposing)
				if (components != null) components.Dispose();
			// The base control is disposed in every case, whether or not disposing is true.
			base.Dispose(disposing);
		}

		#region Komponenten-Designer generierter Code
		/// <summary>
		/// Designer Variable - Nicht Ändern!
		/// </summary>
		private void InitializeComponent()
        {
            this.lblMenuProcessData = new CWGuiControls.GenericControl.BaseLabel();
            this.btUpdateProcessData = new CWGuiControls.GenericControl.BaseButton();
            this.lblCOutputValue = new CWGuiControls.GenericControl.BaseLabel();
            this.lblOutputValue = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCAutoDiagnosisUpdate = new CWGuiControls.GenericControl.BaseLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblLastEventInstance = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCLastEventCategory = new CWGuiControls.GenericControl.BaseLabel();
            this.lblLastEventCategory = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCLastEventMode = new CWGuiControls.GenericControl.BaseLabel();
            this.lblDeviceStatus = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCLastEventCode = new CWGuiControls.GenericControl.BaseLabel();
            this.lblLastEventCode = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCMenuLastEventCode = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCDeviceStatus = new CWGuiControls.GenericControl.BaseLabel();
            this.lblMenuDiagnosticFunctions = new CWGuiControls.GenericControl.BaseLabel();
            this.lblLastEventMode = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCLastEventInstance = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCSwitchSetting = new CWGuiControls.GenericControl.BaseLabel();
            this.lblSwitchSetting = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCMenuLocalControl = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCLocalControl = new CWGuiControls.GenericControl.BaseLabel();
            this.ledLocalControl = new IXVIVEX.CtrlLED();
            this.lblCMenuLocalControlStatus = new CWGuiControls.GenericControl.BaseLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblMenuUpdateControl = new CWGuiControls.GenericControl.BaseLabel();
            this.cmbAutoDiagnosisUpdate = new CWGuiControls.GenericControl.BaseComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCErrorCount = new CWGuiControls.GenericControl.BaseLabel();
            this.lblErrorCount = new CWGuiControls.GenericControl.BaseLabel();
            this.ctrlSwitchSetting = new IXVIVEX.CtrlSwitchSetting();
            this.lblCDetection = new CWGuiControls.GenericControl.BaseLabel();
            this.lblDetection = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCOutputValueDec = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCOutputValueHex = new CWGuiControls.GenericControl.BaseLabel();
            this.lblOutputValueHex = new CWGuiControls.GenericControl.BaseLabel();
            this.SuspendLayout();
            // 
            // lblMenuProcessData
            // 
            this.lblMenuProcessData.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblMenuProcessData.AutoWrite = true;
            this.lblMenuProcessData.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuProcessData.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblMenuProcessData.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblMenuProcessData.Location = new System.Drawing.Point(12, 68);
            this.lblMenuProcessData.Name = "lblMenuProcessData";
            this.lblMenuProcessData.ShowStatus = false;
            this.lblMenuProcessData.Size = new System.Drawing.Size(252, 23);
            this.lblMenuProcessData.TabIndex = 75;
            this.lblMenuProcessData.Text = "#ProcessData#";
            this.lblMenuProcessData.VariableName = "";
            // 
            // btUpdateProcessData
            // 
            this.btUpdateProcessData.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.btUpdateProcessData.AutoWrite = true;
            this.btUpdateProcessData.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.btUpdateProcessData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btUpdateProcessData.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.btUpdateProcessData.Location = new System.Drawing.Point(268, 16);
            this.btUpdateProcessData.Name = "btUpdateProcessData";
            this.btUpdateProcessData.ShowStatus = false;
            this.btUpdateProcessData.Size = new System.Drawing.Size(100, 20);
            this.btUpdateProcessData.TabIndex = 76;
            this.btUpdateProcessData.Text = "#Update#";
            this.btUpdateProcessData.UseValueColor = false;
            this.btUpdateProcessData.ValueColor = System.Drawing.Color.Empty;
            this.btUpdateProcessData.VariableName = "";
            this.btUpdateProcessData.Visible = false;
            // 
            // lblCOutputValue
            // 
            this.lblCOutputValue.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCOutputValue.AutoWrite = true;
            this.lblCOutputValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputValue.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCOutputValue.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCOutputValue.Location = new System.Drawing.Point(28, 128);
            this.lblCOutputValue.Name = "lblCOutputValue";
            this.lblCOutputValue.ShowStatus = false;
            this.lblCOutputValue.Size = new System.Drawing.Size(120, 20);
            this.lblCOutputValue.TabIndex = 78;
            this.lblCOutputValue.Text = "#OutputValue#";
            this.lblCOutputValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCOutputValue.VariableName = "";
            // 
            // lblOutputValue
            // 
            this.lblOutputValue.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblOutputValue.AutoWrite = true;
            this.lblOutputValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputValue.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblOutputValue.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblOutputValue.Location = new System.Drawing.Point(156, 128);
            this.lblOutputValue.Name = "lblOutputValue";
            this.lblOutputValue.ShowStatus = false;
            this.lblOutputValue.Size = new System.Drawing.Size(120, 20);
            this.lblOutputValue.TabIndex = 77;
            this.lblOutputValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOutputValue.VariableName = "";
            // 
            // lblCAutoDiagnosisUpdate
            // 
            this.lblCAutoDiagnosisUpdate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCAutoDiagnosisUpdate.AutoWrite = true;
            this.lblCAutoDiagnosisUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCAutoDiagnosisUpdate.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCAutoDiagnosisUpdate.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCAutoDiagnosisUpdate.Location = new System.Drawing.Point(396, 16);
            this.lblCAutoDiagnosisUpdate.Name = "lblCAutoDiagnosisUpdate";
            this.lblCAutoDiagnosisUpdate.ShowStatus = false;
            this.lblCAutoDiagnosisUpdate.Size = new System.Drawing.Size(120, 21);
            this.lblCAutoDiagnosisUpdate.TabIndex = 79;
            this.lblCAutoDiagnosisUpdate.Text = "#AutoUpdate#";
            this.lblCAutoDiagnosisUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCAutoDiagnosisUpdate.VariableName = "";
            this.lblCAutoDiagnosisUpdate.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(12, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(776, 4);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            // 
            // lblLastEventInstance
            // 
            this.lblLastEventInstance.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblLastEventInstance.AutoWrite = true;
            this.lblLastEventInstance.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblLastEventInstance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastEventInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastEventInstance.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblLastEventInstance.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblLastEventInstance.Location = new System.Drawing.Point(412, 272);
            this.lblLastEventInstance.Name = "lblLastEventInstance";
            this.lblLastEventInstance.ShowStatus = false;
            this.lblLastEventInstance.Size = new System.Drawing.Size(120, 20);
            this.lblLastEventInstance.TabIndex = 63;
            this.lblLastEventInstance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastEventInstance.VariableName = "";
            // 
            // lblCLastEventCategory
            // 
            this.lblCLastEventCategory.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCLastEventCategory.AutoWrite = true;
            this.lblCLastEventCategory.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblCLastEventCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLastEventCategory.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCLastEventCategory.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCLastEventCategory.Location = new System.Drawing.Point(284, 248);
            this.lblCLastEventCategory.Name = "lblCLastEventCategory";
            this.lblCLastEventCategory.ShowStatus = false;
            this.lblCLastEventCategory.Size = new System.Drawing.Size(120, 20);
            this.lblCLastEventCategory.TabIndex = 66;
            this.lblCLastEventCategory.Text = "#Category#";
            this.lblCLastEventCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCLastEventCategory.VariableName = "";
            // 
            // lblLastEventCategory
            // 
            this.lblLastEventCategory.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblLastEventCategory.AutoWrite = true;
            this.lblLastEventCategory.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblLastEventCategory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastEventCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastEventCategory.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblLastEventCategory.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblLastEventCategory.Location = new System.Drawing.Point(284, 272);
            this.lblLastEventCategory.Name = "lblLastEventCategory";
            this.lblLastEventCategory.ShowStatus = false;
            this.lblLastEventCategory.Size = new System.Drawing.Size(120, 20);
            this.lblLastEventCategory.TabIndex = 65;
            this.lblLastEventCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastEventCategory.VariableName = "";
            // 
            // lblCLastEventMode
            // 
            this.lblCLastEventMode.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCLastEventMode.AutoWrite = true;
            this.lblCLastEventMode.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblCLastEventMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLastEventMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCLastEventMode.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCLastEventMode.Location = new System.Drawing.Point(156, 248);
            this.lblCLastEventMode.Name = "lblCLastEventMode";
            this.lblCLastEventMode.ShowStatus = false;
            this.lblCLastEventMode.Size = new System.Drawing.Size(120, 20);
            this.lblCLastEventMode.TabIndex = 68;
            this.lblCLastEventMode.Text = "#Mode#";
            this.lblCLastEventMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCLastEventMode.VariableName = "";
            // 
            // lblDeviceStatus
            // 
            this.lblDeviceStatus.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblDeviceStatus.AutoWrite = true;
            this.lblDeviceStatus.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblDeviceStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDeviceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceStatus.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblDeviceStatus.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblDeviceStatus.Location = new System.Drawing.Point(156, 216);
            this.lblDeviceStatus.Name = "lblDeviceStatus";
            this.lblDeviceStatus.ShowStatus = false;
            this.lblDeviceStatus.Size = new System.Drawing.Size(120, 20);
            this.lblDeviceStatus.TabIndex = 72;
            this.lblDeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDeviceStatus.VariableName = "";
            // 
            // lblCLastEventCode
            // 
            this.lblCLastEventCode.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCLastEventCode.AutoWrite = true;
            this.lblCLastEventCode.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblCLastEventCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLastEventCode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCLastEventCode.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCLastEventCode.Location = new System.Drawing.Point(540, 248);
            this.lblCLastEventCode.Name = "lblCLastEventCode";
            this.lblCLastEventCode.ShowStatus = false;
            this.lblCLastEventCode.Size = new System.Drawing.Size(120, 20);
            this.lblCLastEventCode.TabIndex = 70;
            this.lblCLastEventCode.Text = "#Code#";
            this.lblCLastEventCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCLastEventCode.VariableName = "";
            // 
            // lblLastEventCode
            // 
            this.lblLastEventCode.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblLastEventCode.AutoWrite = true;
            this.lblLastEventCode.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblLastEventCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastEventCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastEventCode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblLastEventCode.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblLastEventCode.Location = new System.Drawing.Point(540, 272);
            this.lblLastEventCode.Name = "lblLastEventCode";
            this.lblLastEventCode.ShowStatus = false;
            this.lblLastEventCode.Size = new System.Drawing.Size(120, 20);
            this.lblLastEventCode.TabIndex = 69;
            this.lblLastEventCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastEventCode.VariableName = "";
            // 
            // lblCMenuLastEventCode
            // 
            this.lblCMenuLastEventCode.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCMenuLastEventCode.AutoWrite = true;
            this.lblCMenuLastEventCode.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblCMenuLastEventCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMenuLastEventCode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCMenuLastEventCode.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCMenuLastEventCode.Location = new System.Drawing.Point(28, 272);
            this.lblCMenuLastEventCode.Name = "lblCMenuLastEventCode";
            this.lblCMenuLastEventCode.ShowStatus = false;
            this.lblCMenuLastEventCode.Size = new System.Drawing.Size(120, 20);
            this.lblCMenuLastEventCode.TabIndex = 71;
            this.lblCMenuLastEventCode.Text = "#LastEventCode#";
            this.lblCMenuLastEventCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCMenuLastEventCode.VariableName = "";
            // 
            // lblCDeviceStatus
            // 
            this.lblCDeviceStatus.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCDeviceStatus.AutoWrite = true;
            this.lblCDeviceStatus.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblCDeviceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDeviceStatus.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCDeviceStatus.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCDeviceStatus.Location = new System.Drawing.Point(28, 216);
            this.lblCDeviceStatus.Name = "lblCDeviceStatus";
            this.lblCDeviceStatus.ShowStatus = false;
            this.lblCDeviceStatus.Size = new System.Drawing.Size(120, 20);
            this.lblCDeviceStatus.TabIndex = 73;
            this.lblCDeviceStatus.Text = "#DeviceStatus#";
            this.lblCDeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCDeviceStatus.VariableName = "";
            // 
            // lblMenuDiagnosticFunctions
            // 
            this.lblMenuDiagnosticFunctions.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblMenuDiagnosticFunctions.AutoWrite = true;
            this.lblMenuDiagnosticFunctions.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblMenuDiagnosticFunctions.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuDiagnosticFunctions.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblMenuDiagnosticFunctions.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblMenuDiagnosticFunctions.Location = new System.Drawing.Point(12, 180);
            this.lblMenuDiagnosticFunctions.Name = "lblMenuDiagnosticFunctions";
            this.lblMenuDiagnosticFunctions.ShowStatus = false;
            this.lblMenuDiagnosticFunctions.Size = new System.Drawing.Size(252, 23);
            this.lblMenuDiagnosticFunctions.TabIndex = 6;
            this.lblMenuDiagnosticFunctions.Text = "#DiagnosticFunctions#";
            this.lblMenuDiagnosticFunctions.VariableName = "";
            // 
            // lblLastEventMode
            // 
            this.lblLastEventMode.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblLastEventMode.AutoWrite = true;
            this.lblLastEventMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastEventMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastEventMode.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblLastEventMode.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblLastEventMode.Location = new System.Drawing.Point(156, 272);
            this.lblLastEventMode.Name = "lblLastEventMode";
            this.lblLastEventMode.ShowStatus = false;
            this.lblLastEventMode.Size = new System.Drawing.Size(120, 20);
            this.lblLastEventMode.TabIndex = 83;
            this.lblLastEventMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastEventMode.VariableName = "";
            // 
            // lblCLastEventInstance
            // 
            this.lblCLastEventInstance.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCLastEventInstance.AutoWrite = true;
            this.lblCLastEventInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLastEventInstance.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCLastEventInstance.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCLastEventInstance.Location = new System.Drawing.Point(412, 248);
            this.lblCLastEventInstance.Name = "lblCLastEventInstance";
            this.lblCLastEventInstance.ShowStatus = false;
            this.lblCLastEventInstance.Size = new System.Drawing.Size(120, 20);
            this.lblCLastEventInstance.TabIndex = 82;
            this.lblCLastEventInstance.Text = "#Instance#";
            this.lblCLastEventInstance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCLastEventInstance.VariableName = "";
            // 
            // lblCSwitchSetting
            // 
            this.lblCSwitchSetting.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCSwitchSetting.AutoWrite = true;
            this.lblCSwitchSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchSetting.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCSwitchSetting.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCSwitchSetting.Location = new System.Drawing.Point(492, 348);
            this.lblCSwitchSetting.Name = "lblCSwitchSetting";
            this.lblCSwitchSetting.ShowStatus = false;
            this.lblCSwitchSetting.Size = new System.Drawing.Size(116, 20);
            this.lblCSwitchSetting.TabIndex = 67;
            this.lblCSwitchSetting.Text = "#SwitchSetting#";
            this.lblCSwitchSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCSwitchSetting.VariableName = "";
            // 
            // lblSwitchSetting
            // 
            this.lblSwitchSetting.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblSwitchSetting.AutoWrite = true;
            this.lblSwitchSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSwitchSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchSetting.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblSwitchSetting.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblSwitchSetting.Location = new System.Drawing.Point(488, 376);
            this.lblSwitchSetting.Name = "lblSwitchSetting";
            this.lblSwitchSetting.ShowStatus = false;
            this.lblSwitchSetting.Size = new System.Drawing.Size(120, 20);
            this.lblSwitchSetting.TabIndex = 66;
            this.lblSwitchSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSwitchSetting.VariableName = "";
            // 
            // lblCMenuLocalControl
            // 
            this.lblCMenuLocalControl.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCMenuLocalControl.AutoWrite = true;
            this.lblCMenuLocalControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMenuLocalControl.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCMenuLocalControl.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCMenuLocalControl.Location = new System.Drawing.Point(52, 352);
            this.lblCMenuLocalControl.Name = "lblCMenuLocalControl";
            this.lblCMenuLocalControl.ShowStatus = false;
            this.lblCMenuLocalControl.Size = new System.Drawing.Size(96, 20);
            this.lblCMenuLocalControl.TabIndex = 65;
            this.lblCMenuLocalControl.Text = "#LocalControl#";
            this.lblCMenuLocalControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCMenuLocalControl.VariableName = "";
            // 
            // lblCLocalControl
            // 
            this.lblCLocalControl.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCLocalControl.AutoWrite = true;
            this.lblCLocalControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLocalControl.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCLocalControl.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCLocalControl.Location = new System.Drawing.Point(60, 384);
            this.lblCLocalControl.Name = "lblCLocalControl";
            this.lblCLocalControl.ShowStatus = false;
            this.lblCLocalControl.Size = new System.Drawing.Size(60, 20);
            this.lblCLocalControl.TabIndex = 64;
            this.lblCLocalControl.Text = "#locked#";
            this.lblCLocalControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCLocalControl.VariableName = "";
            // 
            // ledLocalControl
            // 
            this.ledLocalControl.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.ledLocalControl.AutoWrite = true;
            this.ledLocalControl.BackColor = System.Drawing.Color.Transparent;
            this.ledLocalControl.DrawBorder = true;
            this.ledLocalControl.GrayTransparent = false;
            this.ledLocalControl.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.ledLocalControl.Location = new System.Drawing.Point(128, 384);
            this.ledLocalControl.Name = "ledLocalControl";
            this.ledLocalControl.Rectangular = false;
            this.ledLocalControl.ShowStatus = false;
            this.ledLocalControl.Size = new System.Drawing.Size(20, 20);
            this.ledLocalControl.TabIndex = 63;
            this.ledLocalControl.TabStop = false;
            this.ledLocalControl.VariableName = "";
            // 
            // lblCMenuLocalControlStatus
            // 
            this.lblCMenuLocalControlStatus.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCMenuLocalControlStatus.AutoWrite = true;
            this.lblCMenuLocalControlStatus.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMenuLocalControlStatus.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCMenuLocalControlStatus.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCMenuLocalControlStatus.Location = new System.Drawing.Point(12, 328);
            this.lblCMenuLocalControlStatus.Name = "lblCMenuLocalControlStatus";
            this.lblCMenuLocalControlStatus.ShowStatus = false;
            this.lblCMenuLocalControlStatus.Size = new System.Drawing.Size(248, 20);
            this.lblCMenuLocalControlStatus.TabIndex = 84;
            this.lblCMenuLocalControlStatus.Text = "#LocalControlStatus#";
            this.lblCMenuLocalControlStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCMenuLocalControlStatus.VariableName = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Location = new System.Drawing.Point(12, 312);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(776, 4);
            this.groupBox3.TabIndex = 86;
            this.groupBox3.TabStop = false;
            // 
            // lblMenuUpdateControl
            // 
            this.lblMenuUpdateControl.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblMenuUpdateControl.AutoWrite = true;
            this.lblMenuUpdateControl.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblMenuUpdateControl.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuUpdateControl.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblMenuUpdateControl.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblMenuUpdateControl.Location = new System.Drawing.Point(12, 16);
            this.lblMenuUpdateControl.Name = "lblMenuUpdateControl";
            this.lblMenuUpdateControl.ShowStatus = false;
            this.lblMenuUpdateControl.Size = new System.Drawing.Size(252, 23);
            this.lblMenuUpdateControl.TabIndex = 87;
            this.lblMenuUpdateControl.Text = "#UpdateControl#";
            this.lblMenuUpdateControl.VariableName = "";
            // 
            // cmbAutoDiagnosisUpdate
            // 
            this.cmbAutoDiagnosisUpdate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.cmbAutoDiagnosisUpdate.AutoWrite = true;
            this.cmbAutoDiagnosisUpdate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoDiagnosisUpdate.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.cmbAutoDiagnosisUpdate.Location = new System.Drawing.Point(524, 16);
            this.cmbAutoDiagnosisUpdate.Name = "cmbAutoDiagnosisUpdate";
            this.cmbAutoDiagnosisUpdate.Scope = "GLOBAL";
            this.cmbAutoDiagnosisUpdate.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.UseItemVariable;
            this.cmbAutoDiagnosisUpdate.ShowStatus = false;
            this.cmbAutoDiagnosisUpdate.Size = new System.Drawing.Size(96, 21);
            this.cmbAutoDiagnosisUpdate.TabIndex = 88;
            this.cmbAutoDiagnosisUpdate.VariableName = "";
            this.cmbAutoDiagnosisUpdate.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 4);
            this.groupBox1.TabIndex = 89;
            this.groupBox1.TabStop = false;
            // 
            // lblCErrorCount
            // 
            this.lblCErrorCount.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCErrorCount.AutoWrite = true;
            this.lblCErrorCount.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblCErrorCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCErrorCount.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCErrorCount.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCErrorCount.Location = new System.Drawing.Point(500, 192);
            this.lblCErrorCount.Name = "lblCErrorCount";
            this.lblCErrorCount.ShowStatus = false;
            this.lblCErrorCount.Size = new System.Drawing.Size(120, 20);
            this.lblCErrorCount.TabIndex = 93;
            this.lblCErrorCount.Text = "#ErrorCount#";
            this.lblCErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCErrorCount.VariableName = "";
            this.lblCErrorCount.Visible = false;
            // 
            // lblErrorCount
            // 
            this.lblErrorCount.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblErrorCount.AutoWrite = true;
            this.lblErrorCount.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblErrorCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblErrorCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorCount.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblErrorCount.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblErrorCount.Location = new System.Drawing.Point(628, 192);
            this.lblErrorCount.Name = "lblErrorCount";
            this.lblErrorCount.ShowStatus = false;
            this.lblErrorCount.Size = new System.Drawing.Size(120, 20);
            this.lblErrorCount.TabIndex = 95;
            this.lblErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorCount.VariableName = "";
            this.lblErrorCount.Visible = false;
            // 
            // ctrlSwitchSetting
            // 
            this.ctrlSwitchSetting.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.ctrlSwitchSetting.AutoWrite = true;
            this.ctrlSwitchSetting.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlSwitchSetting.Caption = "";
            this.ctrlSwitchSetting.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.ctrlSwitchSetting.Location = new System.Drawing.Point(232, 364);
            this.ctrlSwitchSetting.Name = "ctrlSwitchSetting";
            this.ctrlSwitchSetting.Scope = "GLOBAL";
            this.ctrlSwitchSetting.ShowCaption = true;
            this.ctrlSwitchSetting.ShowStatus = false;
            this.ctrlSwitchSetting.Size = new System.Drawing.Size(216, 80);
            this.ctrlSwitchSetting.TabIndex = 96;
            this.ctrlSwitchSetting.VariableName = "";
            // 
            // lblCDetection
            // 
            this.lblCDetection.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCDetection.AutoWrite = true;
            this.lblCDetection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDetection.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCDetection.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCDetection.Location = new System.Drawing.Point(492, 404);
            this.lblCDetection.Name = "lblCDetection";
            this.lblCDetection.ShowStatus = false;
            this.lblCDetection.Size = new System.Drawing.Size(116, 20);
            this.lblCDetection.TabIndex = 98;
            this.lblCDetection.Text = "#Detection#";
            this.lblCDetection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCDetection.VariableName = "";
            // 
            // lblDetection
            // 
            this.lblDetection.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblDetection.AutoWrite = true;
            this.lblDetection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDetection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetection.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblDetection.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblDetection.Location = new System.Drawing.Point(488, 432);
            this.lblDetection.Name = "lblDetection";
            this.lblDetection.ShowStatus = false;
            this.lblDetection.Size = new System.Drawing.Size(120, 20);
            this.lblDetection.TabIndex = 97;
            this.lblDetection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDetection.VariableName = "";
            // 
            // lblCOutputValueDec
            // 
            this.lblCOutputValueDec.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCOutputValueDec.AutoWrite = true;
            this.lblCOutputValueDec.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblCOutputValueDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputValueDec.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCOutputValueDec.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCOutputValueDec.Location = new System.Drawing.Point(156, 104);
            this.lblCOutputValueDec.Name = "lblCOutputValueDec";
            this.lblCOutputValueDec.ShowStatus = false;
            this.lblCOutputValueDec.Size = new System.Drawing.Size(120, 20);
            this.lblCOutputValueDec.TabIndex = 99;
            this.lblCOutputValueDec.Text = "#Value#";
            this.lblCOutputValueDec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCOutputValueDec.VariableName = "";
            // 
            // lblCOutputValueHex
            // 
            this.lblCOutputValueHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCOutputValueHex.AutoWrite = true;
            this.lblCOutputValueHex.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(218)), ((byte)(225)));
            this.lblCOutputValueHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputValueHex.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCOutputValueHex.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCOutputValueHex.Location = new System.Drawing.Point(284, 104);
            this.lblCOutputValueHex.Name = "lblCOutputValueHex";
            this.lblCOutputValueHex.ShowStatus = false;
            this.lblCOutputValueHex.Size = new System.Drawing.Size(120, 20);
            this.lblCOutputValueHex.TabIndex = 101;
            this.lblCOutputValueHex.Text = "#Value#";
            this.lblCOutputValueHex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCOutputValueHex.VariableName = "";
            // 
            // lblOutputValueHex
            // 
            this.lblOutputValueHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblOutputValueHex.AutoWrite = true;
            this.lblOutputValueHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputValueHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputValueHex.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblOutputValueHex.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblOutputValueHex.Location = new System.Drawing.Point(284, 128);
            this.lblOutputValueHex.Name = "lblOutputValueHex";
            this.lblOutputValueHex.ShowStatus = false;
            this.lblOutputValueHex.Size = new System.Drawing.Size(120, 20);
            this.lblOutputValueHex.TabIndex = 100;
            this.lblOutputValueHex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOutputValueHex.VariableName = "";
            // 
            // DisplayDiagnosis
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.lblCOutputValueHex);
            this.Controls.Add(this.lblOutputValueHex);
            this.Controls.Add(this.lblCOutputValueDec);
            this.Controls.Add(this.lblCDetection);
            this.Controls.Add(this.lblDetection);
            this.Controls.Add(this.ctrlSwitchSetting);
            this.Controls.Add(this.lblErrorCount);
            this.Controls.Add(this.lblCErrorCount);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbAutoDiagnosisUpdate);
            this.Controls.Add(this.lblMenuUpdateControl);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lblCMenuLocalControlStatus);
            this.Controls.Add(this.lblLastEventMode);
            this.Controls.Add(this.lblCLastEventInstance);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblCAutoDiagnosisUpdate);
            this.Controls.Add(this.lblCOutputValue);
            this.Controls.Add(this.lblOutputValue);
            this.Controls.Add(this.btUpdateProcessData);
            this.Controls.Add(this.lblMenuProcessData);
            this.Controls.Add(this.lblCDeviceStatus);
            this.Controls.Add(this.lblDeviceStatus);
            this.Controls.Add(this.lblCMenuLastEventCode);
            this.Controls.Add(this.lblCLastEventCode);
            this.Controls.Add(this.lblCLastEventMode);
            this.Controls.Add(this.lblCLastEventCategory);
            this.Controls.Add(this.lblLastEventCategory);
            this.Controls.Add(this.lblMenuDiagnosticFunctions);
            this.Controls.Add(this.lblCSwitchSetting);
            this.Controls.Add(this.lblSwitchSetting);
            this.Controls.Add(this.lblCMenuLocalControl);
            this.Controls.Add(this.ledLocalControl);
            this.Controls.Add(this.lblCLocalControl);
            this.Controls.Add(this.lblLastEventInstance);
            this.Controls.Add(this.lblLastEventCode);
            this.Name = "DisplayDiagnosis";
            this.Size = new System.Drawing.Size(796, 464);
            this.ResumeLayout(false);

        }
		#endregion

    }
}
