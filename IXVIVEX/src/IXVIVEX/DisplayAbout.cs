/*
 * Builds an about screen on DTMBaseDisplayControl with a bold heading, three caption and value
 * label pairs for device group, DTM version and build date, two fixed text lines and a link label.
 * InitializeComponent lays out and styles every control with empty variable names. The constructor
 * then binds each label to a DTMBO.VAR member name and switches the right-hand label of each pair
 * to Value.
 */
using System.Windows.Forms;
using SDKTYPELIBLib;
using CWGuiControls.GenericControl;
using System.Runtime.InteropServices;
using CyleNor;

namespace IXVIVEX
{
    /// <summary>
    /// About 
    /// </summary>
    [ComVisible(false)]
    public class DisplayAbout : DTMBaseDisplayControl
    {
        /// <summary>
        /// Fixed text lines that keep their designer Text and are never given a variable name.
        /// </summary>
        private BaseLabel baseLabel1;
        private BaseLabel baseLabel2;
        private BaseLabel lblCDevice;
        private BaseLabel lblDevice;
        private BaseLabel lblCDtmVersion;
        private BaseLabel lblDtmVersion;
        private BaseLabel lblCBuildDate;
        private BaseLabel lblBuildDate;
        /// <summary>
        /// A plain WinForms link label, outside the variable binding used by the other controls.
        /// </summary>
        private LinkLabel linkLabel1;
        private BaseLabel lblMenuDtmInformation;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Binding runs after InitializeComponent, because the designer code sets every
        /// VariableName to empty and would overwrite anything set earlier.
        /// </summary>
        public DisplayAbout()
        {
            this.InitializeComponent();
            // Names come from enum ToString, so renaming a DTMBO.VAR member changes the bound
            // string.
            base.DisplayName = DTMBO.VAR.MenuAbout.ToString();

            // The heading keeps the LabelType Label that the designer sets.
            this.lblMenuDtmInformation.VariableName = DTMBO.VAR.MenuDtmInformation.ToString();
            this.lblCDevice.VariableName = DTMBO.VAR.DeviceGroup.ToString();
            // Caption and value label share one variable name; LabelType Value makes the value
            // label show the value while its partner shows the caption.
            this.lblDevice.VariableName = DTMBO.VAR.DeviceGroup.ToString();
            this.lblDevice.LabelType = EnumBaseLabelType.Value;
            this.lblCDtmVersion.VariableName = DTMBO.VAR.DtmVersion.ToString();
            this.lblDtmVersion.VariableName = DTMBO.VAR.DtmVersion.ToString();
            this.lblDtmVersion.LabelType = EnumBaseLabelType.Value;
            // The build date follows the same pattern: the caption stays a Label and the value
            // label is switched below.
            this.lblCBuildDate.VariableName = DTMBO.VAR.DtmBuildDate.ToString();
            this.lblBuildDate.VariableName = DTMBO.VAR.DtmBuildDate.ToString();
            this.lblBuildDate.LabelType = EnumBaseLabelType.Value;
            
            // Set last, after all bindings, so the display starts without a logo.
            base.ShowLogo = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components, so the check
            // avoids a null dereference.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.baseLabel1 = new CWGuiControls.GenericControl.BaseLabel();
            this.baseLabel2 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblMenuDtmInformation = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCDevice = new CWGuiControls.GenericControl.BaseLabel();
            this.lblDevice = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCDtmVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.lblDtmVersion = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCBuildDate = new CWGuiControls.GenericControl.BaseLabel();
            this.lblBuildDate = new CWGuiControls.GenericControl.BaseLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // baseLabel1
            // 
            this.baseLabel1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.baseLabel1.AutoWrite = true;
            this.baseLabel1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.baseLabel1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.baseLabel1.Location = new System.Drawing.Point(156, 160);
            this.baseLabel1.Name = "baseLabel1";
            this.baseLabel1.ShowStatus = false;
            this.baseLabel1.Size = new System.Drawing.Size(268, 20);
            this.baseLabel1.TabIndex = 12;
            this.baseLabel1.Text = "© 2009 Example Devices GmbH";
            this.baseLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.baseLabel1.UseValidity = true;
            this.baseLabel1.VariableName = "";
            // 
            // baseLabel2
            // 
            this.baseLabel2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.baseLabel2.AutoWrite = true;
            this.baseLabel2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.baseLabel2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.baseLabel2.Location = new System.Drawing.Point(156, 184);
            this.baseLabel2.Name = "baseLabel2";
            this.baseLabel2.ShowStatus = false;
            this.baseLabel2.Size = new System.Drawing.Size(268, 20);
            this.baseLabel2.TabIndex = 13;
            this.baseLabel2.Text = "Service: +00-000-000-0000";
            this.baseLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.baseLabel2.UseValidity = true;
            this.baseLabel2.VariableName = "";
            // 
            // lblMenuDtmInformation
            // 
            this.lblMenuDtmInformation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblMenuDtmInformation.AutoWrite = true;
            this.lblMenuDtmInformation.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuDtmInformation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblMenuDtmInformation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblMenuDtmInformation.Location = new System.Drawing.Point(12, 8);
            this.lblMenuDtmInformation.Name = "lblMenuDtmInformation";
            this.lblMenuDtmInformation.ShowStatus = false;
            this.lblMenuDtmInformation.Size = new System.Drawing.Size(252, 23);
            this.lblMenuDtmInformation.TabIndex = 83;
            this.lblMenuDtmInformation.Text = "#DtmInformatio#";
            this.lblMenuDtmInformation.UseValidity = true;
            this.lblMenuDtmInformation.VariableName = "";
            // 
            // lblCDevice
            // 
            this.lblCDevice.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCDevice.AutoWrite = true;
            this.lblCDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.lblCDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDevice.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCDevice.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCDevice.Location = new System.Drawing.Point(28, 40);
            this.lblCDevice.Name = "lblCDevice";
            this.lblCDevice.ShowStatus = false;
            this.lblCDevice.Size = new System.Drawing.Size(120, 20);
            this.lblCDevice.TabIndex = 85;
            this.lblCDevice.Text = "#Device#";
            this.lblCDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCDevice.UseValidity = true;
            this.lblCDevice.VariableName = "";
            // 
            // lblDevice
            // 
            this.lblDevice.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblDevice.AutoWrite = true;
            this.lblDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.lblDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevice.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblDevice.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblDevice.Location = new System.Drawing.Point(156, 40);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.ShowStatus = false;
            this.lblDevice.Size = new System.Drawing.Size(120, 20);
            this.lblDevice.TabIndex = 84;
            this.lblDevice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblDevice.UseValidity = true;
            this.lblDevice.VariableName = "";
            // 
            // lblCDtmVersion
            // 
            this.lblCDtmVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCDtmVersion.AutoWrite = true;
            this.lblCDtmVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.lblCDtmVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDtmVersion.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCDtmVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCDtmVersion.Location = new System.Drawing.Point(28, 68);
            this.lblCDtmVersion.Name = "lblCDtmVersion";
            this.lblCDtmVersion.ShowStatus = false;
            this.lblCDtmVersion.Size = new System.Drawing.Size(120, 20);
            this.lblCDtmVersion.TabIndex = 87;
            this.lblCDtmVersion.Text = "#DtmVersion#";
            this.lblCDtmVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCDtmVersion.UseValidity = true;
            this.lblCDtmVersion.VariableName = "";
            // 
            // lblDtmVersion
            // 
            this.lblDtmVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblDtmVersion.AutoWrite = true;
            this.lblDtmVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.lblDtmVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDtmVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDtmVersion.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblDtmVersion.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblDtmVersion.Location = new System.Drawing.Point(156, 68);
            this.lblDtmVersion.Name = "lblDtmVersion";
            this.lblDtmVersion.ShowStatus = false;
            this.lblDtmVersion.Size = new System.Drawing.Size(120, 20);
            this.lblDtmVersion.TabIndex = 86;
            this.lblDtmVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblDtmVersion.UseValidity = true;
            this.lblDtmVersion.VariableName = "";
            // 
            // lblCBuildDate
            // 
            this.lblCBuildDate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCBuildDate.AutoWrite = true;
            this.lblCBuildDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.lblCBuildDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCBuildDate.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCBuildDate.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCBuildDate.Location = new System.Drawing.Point(28, 96);
            this.lblCBuildDate.Name = "lblCBuildDate";
            this.lblCBuildDate.ShowStatus = false;
            this.lblCBuildDate.Size = new System.Drawing.Size(120, 20);
            this.lblCBuildDate.TabIndex = 89;
            this.lblCBuildDate.Text = "#BuildDate#";
            this.lblCBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCBuildDate.UseValidity = true;
            this.lblCBuildDate.VariableName = "";
            // 
            // lblBuildDate
            // 
            this.lblBuildDate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblBuildDate.AutoWrite = true;
            this.lblBuildDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.lblBuildDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBuildDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuildDate.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblBuildDate.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblBuildDate.Location = new System.Drawing.Point(156, 96);
            this.lblBuildDate.Name = "lblBuildDate";
            this.lblBuildDate.ShowStatus = false;
            this.lblBuildDate.Size = new System.Drawing.Size(120, 20);
            this.lblBuildDate.TabIndex = 88;
            this.lblBuildDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblBuildDate.UseValidity = true;
            this.lblBuildDate.VariableName = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(156, 208);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(268, 23);
            this.linkLabel1.TabIndex = 90;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.devicemaker.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DisplayAbout
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lblCBuildDate);
            this.Controls.Add(this.lblBuildDate);
            this.Controls.Add(this.lblCDtmVersion);
            this.Controls.Add(this.lblDtmVersion);
            this.Controls.Add(this.lblCDevice);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.lblMenuDtmInformation);
            this.Controls.Add(this.baseLabel2);
            this.Controls.Add(this.baseLabel1);
            this.Name = "DisplayAbout";
            this.Size = new System.Drawing.Size(516, 316);
            this.ResumeLayout(false);

        }
    }
}
