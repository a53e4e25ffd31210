/*
 * Builds a device service page as a user control with three stacked sections: test functions with
 * two combo boxes and two reset buttons, device version values, and IO-Link device information.
 * InitializeComponent creates and places every control. The constructor then binds each control to
 * a device variable by name and picks what each value label shows. Reading and writing go through
 * those bindings, since no event handlers are attached here. Dispose releases the components
 * container before the base control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CWGuiControls.GenericControl;
using System.Runtime.InteropServices;
using SDKTYPELIBLib;
using C1.Win.C1FlexGrid;
using IXVIVEX.GUI.Control;
namespace IXVIVEX
{
    /// <summary>
    /// Hidden from COM, even though the class derives from the DTM server's display control.
    /// </summary>
    [ComVisible(false)]
    public class DisplayService : DTMBaseDisplayControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Each group box is 4 pixels tall and anchored left, top and right, so it works as a
        /// horizontal divider that widens with the page. This one sits at y 192, between the
        /// test-function and device-version sections.
        /// </summary>
        private GroupBox groupBox2;
        /// <summary>
        /// The three section headings use 14.25 pt bold Arial. The constructor binds them to menu
        /// variables but keeps the designer's Label type, unlike the value labels.
        /// </summary>
        private BaseLabel lblMenuTestFunction;
        private BaseLabel lblCSensorOperation;
        /// <summary>
        /// The designer sets both combos to a drop-down list with read access type and GLOBAL
        /// scope, and the constructor changes none of these.
        /// </summary>
        private BaseComboBox cmbSensorOperation;
        private BaseLabel lblCMenuLocatorIndication;
        private BaseButton btApplicationReset;
        private BaseButton btFactorySetting;
        private BaseComboBox cmbLocatorIndication;
        private BaseLabel lblCApplication;
        private BaseLabel lblCFactory;
        private BaseLabel lblCFirmwareVersion;
        private BaseLabel lblFirmwareVersion;
        private BaseLabel lblMenuDeviceVersion;
        private BaseLabel lblCHardwareVersion;
        private BaseLabel lblHardwareVersion;
        /// <summary>
        /// This is the second divider, at y 300, between the device-version and IO-Link sections.
        /// </summary>
        private GroupBox groupBox1;
        private BaseLabel lblCIOLinkProtocolVersion;
        private BaseLabel lblIOLinkProtocolVersion;
        private BaseLabel lblMenuIOLinkParameter;
        private BaseLabel lblCIOLinkCycleTime;
        private BaseLabel lblIOLinkCycleTime;
        private BaseLabel lblCIOLinkDataInput;
        private BaseLabel lblIOLinkDataInput;
        private BaseLabel lblCIOLinkDataOutput;
        private BaseLabel lblIOLinkDataOutput;
        private BaseLabel lblCIOLinkSIOSupport;
        /// <summary>
        /// The sensor graphic sits to the right of the test-function section at x 416. Nothing in
        /// this class binds it to a variable or sets it at runtime.
        /// </summary>
        private CtrlSensorFront ctrlSensorFront;
        private BaseLabel lblIOLinkSIOSupport;

        /// <summary>
        /// Builds the service page. Designer layout comes first, then runtime bindings and display
        /// modes that replace the designer defaults.
        /// </summary>
        public DisplayService()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            // without logo
            this.ShowLogo = false;

            //Set displayed text in general tab
            this.DisplayName = DTMBO.VAR.MenuService.ToString();

            // Each binding key is the enum member's name from ToString, so renaming a DTMBO.VAR
            // member changes the variable this control binds to. These assignments must stay after
            // InitializeComponent, which sets every VariableName to an empty string.
            this.lblMenuTestFunction.VariableName = DTMBO.VAR.MenuTestFunction.ToString();
            // The caption label and the combo share one variable name, so both follow the same
            // device variable.
            this.lblCSensorOperation.VariableName = DTMBO.VAR.SensorOperation.ToString();
            this.cmbSensorOperation.VariableName = DTMBO.VAR.SensorOperation.ToString();
            // The constructor sets this after InitializeComponent, so it overrides the designer's
            // Description setting and the combo lists enum values instead.
            this.cmbSensorOperation.ShowEnumItems = enumSDKShowEnumItems.AllItems;

            // The locator indication row is bound after sensor operation, but its designer
            // location (y 48) places it above the sensor operation row (y 76).
            this.lblCMenuLocatorIndication.VariableName = DTMBO.VAR.LocatorIndication.ToString();
            this.cmbLocatorIndication.VariableName = DTMBO.VAR.LocatorIndication.ToString();
            // This overrides the designer's Description setting in the same way as the sensor
            // operation combo.
            this.cmbLocatorIndication.ShowEnumItems = enumSDKShowEnumItems.AllItems;


            this.lblCApplication.VariableName = DTMBO.VAR.MenuApplicationReset.ToString();
            // The reset buttons are bound only by variable name; no click handler or confirmation
            // is attached.
            this.btApplicationReset.VariableName = DTMBO.VAR.ApplicationReset.ToString();
            this.lblCFactory.VariableName = DTMBO.VAR.MenuFactorySetting.ToString();
            this.btFactorySetting.VariableName = DTMBO.VAR.FactorySetting.ToString();


            // The device-version heading keeps the designer's Label type, so only the two value
            // labels below are switched to Value.
            this.lblMenuDeviceVersion.VariableName = DTMBO.VAR.MenuDeviceVersion.ToString();

            // Caption and value labels share one variable. LabelType decides what each shows: the
            // caption keeps the designer's Text type, and the value label is switched to Value.
            this.lblCFirmwareVersion.VariableName = DTMBO.VAR.FirmwareVersion.ToString();
            this.lblFirmwareVersion.VariableName = DTMBO.VAR.FirmwareVersion.ToString();
            // The designer gives every value label LabelType Label. This line changes it to Value,
            // so it must also stay after InitializeComponent.
            this.lblFirmwareVersion.LabelType = EnumBaseLabelType.Value;

            this.lblCHardwareVersion.VariableName = DTMBO.VAR.HardwareVersion.ToString();
            this.lblHardwareVersion.VariableName = DTMBO.VAR.HardwareVersion.ToString();
            this.lblHardwareVersion.LabelType = EnumBaseLabelType.Value;

            // The IO-Link heading is bound to the device-info menu variable, whose name differs
            // from the field name.
            this.lblMenuIOLinkParameter.VariableName = DTMBO.VAR.MenuIOLinkDeviceInfo.ToString();
            this.lblCIOLinkProtocolVersion.VariableName = DTMBO.VAR.IOLinkProtocolVersion.ToString();
            this.lblIOLinkProtocolVersion.VariableName = DTMBO.VAR.IOLinkProtocolVersion.ToString();
            this.lblIOLinkProtocolVersion.LabelType = EnumBaseLabelType.Value;

            // IOLinkMinCylceTime is used with the spelling it has in DTMBO.VAR. The bound key is
            // whatever ToString returns, so changing this spelling here alone would bind to a
            // different variable name.
            this.lblCIOLinkCycleTime.VariableName = DTMBO.VAR.IOLinkMinCylceTime.ToString();
            this.lblIOLinkCycleTime.VariableName = DTMBO.VAR.IOLinkMinCylceTime.ToString();
            this.lblIOLinkCycleTime.LabelType = EnumBaseLabelType.Value;

            this.lblCIOLinkDataInput.VariableName = DTMBO.VAR.IOLinkDataInput.ToString();
            this.lblIOLinkDataInput.VariableName = DTMBO.VAR.IOLinkDataInput.ToString();
            this.lblIOLinkDataInput.LabelType = EnumBaseLabelType.Value;

            this.lblCIOLinkDataOutput.VariableName = DTMBO.VAR.IOLinkDataOutput.ToString();
            this.lblIOLinkDataOutput.VariableName = DTMBO.VAR.IOLinkDataOutput.ToString();
            this.lblIOLinkDataOutput.LabelType = EnumBaseLabelType.Value;

            this.lblCIOLinkSIOSupport.VariableName = DTMBO.VAR.IOLinkSIOSupport.ToString();
            this.lblIOLinkSIOSupport.VariableName = DTMBO.VAR.IOLinkSIOSupport.ToString();
            // SIO support is shown by its enum description, while the other IO-Link values use
            // Value.
            this.lblIOLinkSIOSupport.LabelType = EnumBaseLabelType.ValueEnum;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose. The finalizer path
            // skips them.
            if (disposing)
            {
                // components is never assigned and stays null, so this check is required.
                if (components != null)
                {
                    // Disposing the container disposes the components added to it. The controls in
                    // Controls are not in this container.
                    components.Dispose();
                }
            }
            // Always called, so the base control releases its own resources on both paths.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblMenuTestFunction = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCSensorOperation = new CWGuiControls.GenericControl.BaseLabel();
            this.cmbSensorOperation = new CWGuiControls.GenericControl.BaseComboBox();
            this.lblCMenuLocatorIndication = new CWGuiControls.GenericControl.BaseLabel();
            this.btApplicationReset = new CWGuiControls.GenericControl.BaseButton();
            this.btFactorySetting = new CWGuiControls.GenericControl.BaseButton();
            this.cmbLocatorIndication = new CWGuiControls.GenericControl.BaseComboBox();
            this.lblCApplication = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCFactory = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCFirmwareVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.lblFirmwareVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.lblMenuDeviceVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCHardwareVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.lblHardwareVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCIOLinkProtocolVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.lblIOLinkProtocolVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.lblMenuIOLinkParameter = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCIOLinkCycleTime = new CWGuiControls.GenericControl.BaseLabel();
            this.lblIOLinkCycleTime = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCIOLinkDataInput = new CWGuiControls.GenericControl.BaseLabel();
            this.lblIOLinkDataInput = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCIOLinkDataOutput = new CWGuiControls.GenericControl.BaseLabel();
            this.lblIOLinkDataOutput = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCIOLinkSIOSupport = new CWGuiControls.GenericControl.BaseLabel();
            this.lblIOLinkSIOSupport = new CWGuiControls.GenericControl.BaseLabel();
            this.ctrlSensorFront = new CtrlSensorFront();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox2.Location = new System.Drawing.Point(4, 192);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(769, 4);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            // 
            // lblMenuTestFunction
            // 
            this.lblMenuTestFunction.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblMenuTestFunction.AutoWrite = true;
            this.lblMenuTestFunction.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMenuTestFunction.LabelType = EnumBaseLabelType.Label;
            this.lblMenuTestFunction.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblMenuTestFunction.Location = new System.Drawing.Point(12, 12);
            this.lblMenuTestFunction.Name = "lblMenuTestFunction";
            this.lblMenuTestFunction.ShowStatus = false;
            this.lblMenuTestFunction.Size = new System.Drawing.Size(252, 23);
            this.lblMenuTestFunction.TabIndex = 82;
            this.lblMenuTestFunction.Text = "#TestFunction#";
            this.lblMenuTestFunction.VariableName = "";
            // 
            // lblCSensorOperation
            // 
            this.lblCSensorOperation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCSensorOperation.AutoWrite = true;
            this.lblCSensorOperation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCSensorOperation.LabelType = EnumBaseLabelType.Label;
            this.lblCSensorOperation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCSensorOperation.Location = new System.Drawing.Point(32, 80);
            this.lblCSensorOperation.Name = "lblCSensorOperation";
            this.lblCSensorOperation.ShowStatus = false;
            this.lblCSensorOperation.Size = new System.Drawing.Size(176, 20);
            this.lblCSensorOperation.TabIndex = 83;
            this.lblCSensorOperation.Text = "#SensorOperation#";
            this.lblCSensorOperation.TextAlign = ContentAlignment.MiddleRight;
            this.lblCSensorOperation.VariableName = "";
            // 
            // cmbSensorOperation
            // 
            this.cmbSensorOperation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.cmbSensorOperation.AutoWrite = true;
            this.cmbSensorOperation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSensorOperation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.cmbSensorOperation.Location = new System.Drawing.Point(216, 76);
            this.cmbSensorOperation.Name = "cmbSensorOperation";
            this.cmbSensorOperation.Scope = "GLOBAL";
            this.cmbSensorOperation.ShowEnumItems = enumSDKShowEnumItems.AllItems;
            this.cmbSensorOperation.ShowStatus = false;
            this.cmbSensorOperation.Size = new System.Drawing.Size(140, 21);
            this.cmbSensorOperation.TabIndex = 84;
            this.cmbSensorOperation.VariableName = "";
            // 
            // lblCMenuLocatorIndication
            // 
            this.lblCMenuLocatorIndication.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCMenuLocatorIndication.AutoWrite = true;
            this.lblCMenuLocatorIndication.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCMenuLocatorIndication.LabelType = EnumBaseLabelType.Label;
            this.lblCMenuLocatorIndication.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCMenuLocatorIndication.Location = new System.Drawing.Point(32, 52);
            this.lblCMenuLocatorIndication.Name = "lblCMenuLocatorIndication";
            this.lblCMenuLocatorIndication.ShowStatus = false;
            this.lblCMenuLocatorIndication.Size = new System.Drawing.Size(176, 20);
            this.lblCMenuLocatorIndication.TabIndex = 85;
            this.lblCMenuLocatorIndication.Text = "#LocatorIndication#";
            this.lblCMenuLocatorIndication.TextAlign = ContentAlignment.MiddleRight;
            this.lblCMenuLocatorIndication.VariableName = "";
            // 
            // btApplicationReset
            // 
            this.btApplicationReset.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.btApplicationReset.AutoWrite = true;
            this.btApplicationReset.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.btApplicationReset.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.btApplicationReset.Location = new System.Drawing.Point(216, 116);
            this.btApplicationReset.Name = "btApplicationReset";
            this.btApplicationReset.ShowStatus = false;
            this.btApplicationReset.Size = new System.Drawing.Size(140, 21);
            this.btApplicationReset.TabIndex = 88;
            this.btApplicationReset.Text = "#ApplicationReset#";
            this.btApplicationReset.UseValueColor = false;
            this.btApplicationReset.ValueColor = SystemColors.Control;
            this.btApplicationReset.VariableName = "";
            // 
            // btFactorySetting
            // 
            this.btFactorySetting.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.btFactorySetting.AutoWrite = true;
            this.btFactorySetting.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.btFactorySetting.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.btFactorySetting.Location = new System.Drawing.Point(216, 148);
            this.btFactorySetting.Name = "btFactorySetting";
            this.btFactorySetting.ShowStatus = false;
            this.btFactorySetting.Size = new System.Drawing.Size(140, 21);
            this.btFactorySetting.TabIndex = 89;
            this.btFactorySetting.Text = "#FactorySetting#";
            this.btFactorySetting.UseValueColor = false;
            this.btFactorySetting.ValueColor = SystemColors.Control;
            this.btFactorySetting.VariableName = "";
            // 
            // cmbLocatorIndication
            // 
            this.cmbLocatorIndication.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.cmbLocatorIndication.AutoWrite = true;
            this.cmbLocatorIndication.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLocatorIndication.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.cmbLocatorIndication.Location = new System.Drawing.Point(216, 48);
            this.cmbLocatorIndication.Name = "cmbLocatorIndication";
            this.cmbLocatorIndication.Scope = "GLOBAL";
            this.cmbLocatorIndication.ShowEnumItems = enumSDKShowEnumItems.AllItems;
            this.cmbLocatorIndication.ShowStatus = false;
            this.cmbLocatorIndication.Size = new System.Drawing.Size(140, 21);
            this.cmbLocatorIndication.TabIndex = 90;
            this.cmbLocatorIndication.VariableName = "";
            // 
            // lblCApplication
            // 
            this.lblCApplication.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCApplication.AutoWrite = true;
            this.lblCApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCApplication.LabelType = EnumBaseLabelType.Label;
            this.lblCApplication.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCApplication.Location = new System.Drawing.Point(32, 116);
            this.lblCApplication.Name = "lblCApplication";
            this.lblCApplication.ShowStatus = false;
            this.lblCApplication.Size = new System.Drawing.Size(176, 20);
            this.lblCApplication.TabIndex = 91;
            this.lblCApplication.Text = "#Application#";
            this.lblCApplication.TextAlign = ContentAlignment.MiddleRight;
            this.lblCApplication.VariableName = "";
            // 
            // lblCFactory
            // 
            this.lblCFactory.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCFactory.AutoWrite = true;
            this.lblCFactory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCFactory.LabelType = EnumBaseLabelType.Label;
            this.lblCFactory.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCFactory.Location = new System.Drawing.Point(32, 148);
            this.lblCFactory.Name = "lblCFactory";
            this.lblCFactory.ShowStatus = false;
            this.lblCFactory.Size = new System.Drawing.Size(176, 20);
            this.lblCFactory.TabIndex = 92;
            this.lblCFactory.Text = "#Factory#";
            this.lblCFactory.TextAlign = ContentAlignment.MiddleRight;
            this.lblCFactory.VariableName = "";
            // 
            // lblCFirmwareVersion
            // 
            this.lblCFirmwareVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCFirmwareVersion.AutoWrite = true;
            this.lblCFirmwareVersion.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblCFirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCFirmwareVersion.LabelType = EnumBaseLabelType.Label;
            this.lblCFirmwareVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCFirmwareVersion.Location = new System.Drawing.Point(32, 240);
            this.lblCFirmwareVersion.Name = "lblCFirmwareVersion";
            this.lblCFirmwareVersion.ShowStatus = false;
            this.lblCFirmwareVersion.Size = new System.Drawing.Size(176, 20);
            this.lblCFirmwareVersion.TabIndex = 95;
            this.lblCFirmwareVersion.Text = "#Firmware#";
            this.lblCFirmwareVersion.TextAlign = ContentAlignment.MiddleRight;
            this.lblCFirmwareVersion.VariableName = "";
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblFirmwareVersion.AutoWrite = true;
            this.lblFirmwareVersion.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblFirmwareVersion.BorderStyle = BorderStyle.Fixed3D;
            this.lblFirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFirmwareVersion.LabelType = EnumBaseLabelType.Label;
            this.lblFirmwareVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblFirmwareVersion.Location = new System.Drawing.Point(216, 240);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.ShowStatus = false;
            this.lblFirmwareVersion.Size = new System.Drawing.Size(120, 20);
            this.lblFirmwareVersion.TabIndex = 94;
            this.lblFirmwareVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFirmwareVersion.VariableName = "";
            // 
            // lblMenuDeviceVersion
            // 
            this.lblMenuDeviceVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblMenuDeviceVersion.AutoWrite = true;
            this.lblMenuDeviceVersion.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblMenuDeviceVersion.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMenuDeviceVersion.LabelType = EnumBaseLabelType.Label;
            this.lblMenuDeviceVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblMenuDeviceVersion.Location = new System.Drawing.Point(16, 204);
            this.lblMenuDeviceVersion.Name = "lblMenuDeviceVersion";
            this.lblMenuDeviceVersion.ShowStatus = false;
            this.lblMenuDeviceVersion.Size = new System.Drawing.Size(252, 23);
            this.lblMenuDeviceVersion.TabIndex = 93;
            this.lblMenuDeviceVersion.Text = "#DeviceVersion#";
            this.lblMenuDeviceVersion.VariableName = "";
            // 
            // lblCHardwareVersion
            // 
            this.lblCHardwareVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCHardwareVersion.AutoWrite = true;
            this.lblCHardwareVersion.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblCHardwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCHardwareVersion.LabelType = EnumBaseLabelType.Label;
            this.lblCHardwareVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCHardwareVersion.Location = new System.Drawing.Point(32, 268);
            this.lblCHardwareVersion.Name = "lblCHardwareVersion";
            this.lblCHardwareVersion.ShowStatus = false;
            this.lblCHardwareVersion.Size = new System.Drawing.Size(176, 20);
            this.lblCHardwareVersion.TabIndex = 97;
            this.lblCHardwareVersion.Text = "#Hardware#";
            this.lblCHardwareVersion.TextAlign = ContentAlignment.MiddleRight;
            this.lblCHardwareVersion.VariableName = "";
            // 
            // lblHardwareVersion
            // 
            this.lblHardwareVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblHardwareVersion.AutoWrite = true;
            this.lblHardwareVersion.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblHardwareVersion.BorderStyle = BorderStyle.Fixed3D;
            this.lblHardwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblHardwareVersion.LabelType = EnumBaseLabelType.Label;
            this.lblHardwareVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblHardwareVersion.Location = new System.Drawing.Point(216, 268);
            this.lblHardwareVersion.Name = "lblHardwareVersion";
            this.lblHardwareVersion.ShowStatus = false;
            this.lblHardwareVersion.Size = new System.Drawing.Size(120, 20);
            this.lblHardwareVersion.TabIndex = 96;
            this.lblHardwareVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.lblHardwareVersion.VariableName = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox1.Location = new System.Drawing.Point(4, 300);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(769, 4);
            this.groupBox1.TabIndex = 98;
            this.groupBox1.TabStop = false;
            // 
            // lblCIOLinkProtocolVersion
            // 
            this.lblCIOLinkProtocolVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCIOLinkProtocolVersion.AutoWrite = true;
            this.lblCIOLinkProtocolVersion.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblCIOLinkProtocolVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCIOLinkProtocolVersion.LabelType = EnumBaseLabelType.Label;
            this.lblCIOLinkProtocolVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCIOLinkProtocolVersion.Location = new System.Drawing.Point(32, 348);
            this.lblCIOLinkProtocolVersion.Name = "lblCIOLinkProtocolVersion";
            this.lblCIOLinkProtocolVersion.ShowStatus = false;
            this.lblCIOLinkProtocolVersion.Size = new System.Drawing.Size(176, 20);
            this.lblCIOLinkProtocolVersion.TabIndex = 101;
            this.lblCIOLinkProtocolVersion.Text = "#ProtocolVersion#";
            this.lblCIOLinkProtocolVersion.TextAlign = ContentAlignment.MiddleRight;
            this.lblCIOLinkProtocolVersion.VariableName = "";
            // 
            // lblIOLinkProtocolVersion
            // 
            this.lblIOLinkProtocolVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblIOLinkProtocolVersion.AutoWrite = true;
            this.lblIOLinkProtocolVersion.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblIOLinkProtocolVersion.BorderStyle = BorderStyle.Fixed3D;
            this.lblIOLinkProtocolVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblIOLinkProtocolVersion.LabelType = EnumBaseLabelType.Label;
            this.lblIOLinkProtocolVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblIOLinkProtocolVersion.Location = new System.Drawing.Point(216, 348);
            this.lblIOLinkProtocolVersion.Name = "lblIOLinkProtocolVersion";
            this.lblIOLinkProtocolVersion.ShowStatus = false;
            this.lblIOLinkProtocolVersion.Size = new System.Drawing.Size(120, 20);
            this.lblIOLinkProtocolVersion.TabIndex = 100;
            this.lblIOLinkProtocolVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.lblIOLinkProtocolVersion.VariableName = "";
            // 
            // lblMenuIOLinkParameter
            // 
            this.lblMenuIOLinkParameter.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblMenuIOLinkParameter.AutoWrite = true;
            this.lblMenuIOLinkParameter.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblMenuIOLinkParameter.Font = new System.Drawing.Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMenuIOLinkParameter.LabelType = EnumBaseLabelType.Label;
            this.lblMenuIOLinkParameter.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblMenuIOLinkParameter.Location = new System.Drawing.Point(16, 312);
            this.lblMenuIOLinkParameter.Name = "lblMenuIOLinkParameter";
            this.lblMenuIOLinkParameter.ShowStatus = false;
            this.lblMenuIOLinkParameter.Size = new System.Drawing.Size(440, 23);
            this.lblMenuIOLinkParameter.TabIndex = 99;
            this.lblMenuIOLinkParameter.Text = "#MenuIOLinkParameter#";
            this.lblMenuIOLinkParameter.VariableName = "";
            // 
            // lblCIOLinkCycleTime
            // 
            this.lblCIOLinkCycleTime.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCIOLinkCycleTime.AutoWrite = true;
            this.lblCIOLinkCycleTime.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblCIOLinkCycleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCIOLinkCycleTime.LabelType = EnumBaseLabelType.Label;
            this.lblCIOLinkCycleTime.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCIOLinkCycleTime.Location = new System.Drawing.Point(32, 376);
            this.lblCIOLinkCycleTime.Name = "lblCIOLinkCycleTime";
            this.lblCIOLinkCycleTime.ShowStatus = false;
            this.lblCIOLinkCycleTime.Size = new System.Drawing.Size(176, 20);
            this.lblCIOLinkCycleTime.TabIndex = 103;
            this.lblCIOLinkCycleTime.Text = "#CycleTime#";
            this.lblCIOLinkCycleTime.TextAlign = ContentAlignment.MiddleRight;
            this.lblCIOLinkCycleTime.VariableName = "";
            // 
            // lblIOLinkCycleTime
            // 
            this.lblIOLinkCycleTime.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblIOLinkCycleTime.AutoWrite = true;
            this.lblIOLinkCycleTime.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblIOLinkCycleTime.BorderStyle = BorderStyle.Fixed3D;
            this.lblIOLinkCycleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblIOLinkCycleTime.LabelType = EnumBaseLabelType.Label;
            this.lblIOLinkCycleTime.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblIOLinkCycleTime.Location = new System.Drawing.Point(216, 376);
            this.lblIOLinkCycleTime.Name = "lblIOLinkCycleTime";
            this.lblIOLinkCycleTime.ShowStatus = false;
            this.lblIOLinkCycleTime.Size = new System.Drawing.Size(120, 20);
            this.lblIOLinkCycleTime.TabIndex = 102;
            this.lblIOLinkCycleTime.TextAlign = ContentAlignment.MiddleCenter;
            this.lblIOLinkCycleTime.VariableName = "";
            // 
            // lblCIOLinkDataInput
            // 
            this.lblCIOLinkDataInput.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCIOLinkDataInput.AutoWrite = true;
            this.lblCIOLinkDataInput.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblCIOLinkDataInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCIOLinkDataInput.LabelType = EnumBaseLabelType.Label;
            this.lblCIOLinkDataInput.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCIOLinkDataInput.Location = new System.Drawing.Point(32, 404);
            this.lblCIOLinkDataInput.Name = "lblCIOLinkDataInput";
            this.lblCIOLinkDataInput.ShowStatus = false;
            this.lblCIOLinkDataInput.Size = new System.Drawing.Size(176, 20);
            this.lblCIOLinkDataInput.TabIndex = 105;
            this.lblCIOLinkDataInput.Text = "#DataInput#";
            this.lblCIOLinkDataInput.TextAlign = ContentAlignment.MiddleRight;
            this.lblCIOLinkDataInput.VariableName = "";
            // 
            // lblIOLinkDataInput
            // 
            this.lblIOLinkDataInput.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblIOLinkDataInput.AutoWrite = true;
            this.lblIOLinkDataInput.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblIOLinkDataInput.BorderStyle = BorderStyle.Fixed3D;
            this.lblIOLinkDataInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblIOLinkDataInput.LabelType = EnumBaseLabelType.Label;
            this.lblIOLinkDataInput.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblIOLinkDataInput.Location = new System.Drawing.Point(216, 404);
            this.lblIOLinkDataInput.Name = "lblIOLinkDataInput";
            this.lblIOLinkDataInput.ShowStatus = false;
            this.lblIOLinkDataInput.Size = new System.Drawing.Size(120, 20);
            this.lblIOLinkDataInput.TabIndex = 104;
            this.lblIOLinkDataInput.TextAlign = ContentAlignment.MiddleCenter;
            this.lblIOLinkDataInput.VariableName = "";
            // 
            // lblCIOLinkDataOutput
            // 
            this.lblCIOLinkDataOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCIOLinkDataOutput.AutoWrite = true;
            this.lblCIOLinkDataOutput.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblCIOLinkDataOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCIOLinkDataOutput.LabelType = EnumBaseLabelType.Label;
            this.lblCIOLinkDataOutput.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCIOLinkDataOutput.Location = new System.Drawing.Point(32, 432);
            this.lblCIOLinkDataOutput.Name = "lblCIOLinkDataOutput";
            this.lblCIOLinkDataOutput.ShowStatus = false;
            this.lblCIOLinkDataOutput.Size = new System.Drawing.Size(176, 20);
            this.lblCIOLinkDataOutput.TabIndex = 107;
            this.lblCIOLinkDataOutput.Text = "#DataOutput#";
            this.lblCIOLinkDataOutput.TextAlign = ContentAlignment.MiddleRight;
            this.lblCIOLinkDataOutput.VariableName = "";
            // 
            // lblIOLinkDataOutput
            // 
            this.lblIOLinkDataOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblIOLinkDataOutput.AutoWrite = true;
            this.lblIOLinkDataOutput.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblIOLinkDataOutput.BorderStyle = BorderStyle.Fixed3D;
            this.lblIOLinkDataOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblIOLinkDataOutput.LabelType = EnumBaseLabelType.Label;
            this.lblIOLinkDataOutput.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblIOLinkDataOutput.Location = new System.Drawing.Point(216, 432);
            this.lblIOLinkDataOutput.Name = "lblIOLinkDataOutput";
            this.lblIOLinkDataOutput.ShowStatus = false;
            this.lblIOLinkDataOutput.Size = new System.Drawing.Size(120, 20);
            this.lblIOLinkDataOutput.TabIndex = 106;
            this.lblIOLinkDataOutput.TextAlign = ContentAlignment.MiddleCenter;
            this.lblIOLinkDataOutput.VariableName = "";
            // 
            // lblCIOLinkSIOSupport
            // 
            this.lblCIOLinkSIOSupport.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCIOLinkSIOSupport.AutoWrite = true;
            this.lblCIOLinkSIOSupport.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblCIOLinkSIOSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCIOLinkSIOSupport.LabelType = EnumBaseLabelType.Label;
            this.lblCIOLinkSIOSupport.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCIOLinkSIOSupport.Location = new System.Drawing.Point(32, 460);
            this.lblCIOLinkSIOSupport.Name = "lblCIOLinkSIOSupport";
            this.lblCIOLinkSIOSupport.ShowStatus = false;
            this.lblCIOLinkSIOSupport.Size = new System.Drawing.Size(176, 20);
            this.lblCIOLinkSIOSupport.TabIndex = 109;
            this.lblCIOLinkSIOSupport.Text = "#SIOSupport#";
            this.lblCIOLinkSIOSupport.TextAlign = ContentAlignment.MiddleRight;
            this.lblCIOLinkSIOSupport.VariableName = "";
            // 
            // lblIOLinkSIOSupport
            // 
            this.lblIOLinkSIOSupport.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblIOLinkSIOSupport.AutoWrite = true;
            this.lblIOLinkSIOSupport.BackColor = Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
            this.lblIOLinkSIOSupport.BorderStyle = BorderStyle.Fixed3D;
            this.lblIOLinkSIOSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblIOLinkSIOSupport.LabelType = EnumBaseLabelType.Label;
            this.lblIOLinkSIOSupport.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblIOLinkSIOSupport.Location = new System.Drawing.Point(216, 460);
            this.lblIOLinkSIOSupport.Name = "lblIOLinkSIOSupport";
            this.lblIOLinkSIOSupport.ShowStatus = false;
            this.lblIOLinkSIOSupport.Size = new System.Drawing.Size(120, 20);
            this.lblIOLinkSIOSupport.TabIndex = 108;
            this.lblIOLinkSIOSupport.TextAlign = ContentAlignment.MiddleCenter;
            this.lblIOLinkSIOSupport.VariableName = "";
            // 
            // ctrlSensorFront
            // 
            this.ctrlSensorFront.Location = new System.Drawing.Point(416, 16);
            this.ctrlSensorFront.Name = "ctrlSensorFront";
            this.ctrlSensorFront.Size = new System.Drawing.Size(52, 164);
            this.ctrlSensorFront.TabIndex = 110;
            // 
            // DisplayService
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlSensorFront);
            this.Controls.Add(this.lblCIOLinkSIOSupport);
            this.Controls.Add(this.lblIOLinkSIOSupport);
            this.Controls.Add(this.lblCIOLinkDataOutput);
            this.Controls.Add(this.lblIOLinkDataOutput);
            this.Controls.Add(this.lblCIOLinkDataInput);
            this.Controls.Add(this.lblIOLinkDataInput);
            this.Controls.Add(this.lblCIOLinkCycleTime);
            this.Controls.Add(this.lblIOLinkCycleTime);
            this.Controls.Add(this.lblCIOLinkProtocolVersion);
            this.Controls.Add(this.lblIOLinkProtocolVersion);
            this.Controls.Add(this.lblMenuIOLinkParameter);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblCHardwareVersion);
            this.Controls.Add(this.lblHardwareVersion);
            this.Controls.Add(this.lblCFirmwareVersion);
            this.Controls.Add(this.lblFirmwareVersion);
            this.Controls.Add(this.lblMenuDeviceVersion);
            this.Controls.Add(this.lblCFactory);
            this.Controls.Add(this.lblCApplication);
            this.Controls.Add(this.cmbLocatorIndication);
            this.Controls.Add(this.btFactorySetting);
            this.Controls.Add(this.btApplicationReset);
            this.Controls.Add(this.lblCMenuLocatorIndication);
            this.Controls.Add(this.cmbSensorOperation);
            this.Controls.Add(this.lblCSensorOperation);
            this.Controls.Add(this.lblMenuTestFunction);
            this.Controls.Add(this.groupBox2);
            this.Name = "DisplayService";
            this.Size = new System.Drawing.Size(785, 478);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
