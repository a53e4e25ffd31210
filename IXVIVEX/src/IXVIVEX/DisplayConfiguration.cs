/*
 * Shows a configuration screen with a bold heading and two editable parameters, output polarity
 * and local operation, each as a caption label beside a drop-down list. InitializeComponent
 * creates and places the controls with empty variable names. The constructor then binds each pair
 * to one DTMBO.VAR member name, so both controls of a pair refer to the same parameter.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CyleNor;
using SDKTYPELIBLib;
using CWGuiControls.GenericControl;

namespace IXVIVEX
{
    [ComVisible(false)]
    public class DisplayConfiguration : DTMBaseDisplayControl
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Bold heading whose font and placeholder Text come from the designer.
        /// </summary>
        private BaseLabel lblMenuConfigurationParameter;
        private BaseLabel lblCOutputPolarity;
        private BaseLabel lblCLocalOperation;
        /// <summary>
        /// The designer sets DropDownList style, so users can only pick listed entries, along with
        /// Scope GLOBAL and all enum items shown.
        /// </summary>
        private BaseComboBox cmbOutputPolarity;
        private BaseComboBox cmbLocalOperation;


        public DisplayConfiguration()
        {
            // Bindings must follow InitializeComponent, which clears VariableName on every
            // control.
            this.InitializeComponent();
            base.ShowLogo = false;
            base.DisplayName = DTMBO.VAR.MenuConfiguration.ToString();
            
            // Heading and screen name are both bound to the same menu variable.
            this.lblMenuConfigurationParameter.VariableName = DTMBO.VAR.MenuConfiguration.ToString();

            this.lblCOutputPolarity.VariableName = DTMBO.VAR.OutputPolarity.ToString();
            // Each caption and drop-down pair shares one variable name, so the label names the
            // parameter and the list edits it.
            this.cmbOutputPolarity.VariableName = DTMBO.VAR.OutputPolarity.ToString();

            // The local operation pair uses the same caption and drop-down binding as output
            // polarity.
            this.lblCLocalOperation.VariableName = DTMBO.VAR.LocalOperation.ToString();
            this.cmbLocalOperation.VariableName = DTMBO.VAR.LocalOperation.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer adds none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.lblMenuConfigurationParameter = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCOutputPolarity = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCLocalOperation = new CWGuiControls.GenericControl.BaseLabel();
            this.cmbOutputPolarity = new CWGuiControls.GenericControl.BaseComboBox();
            this.cmbLocalOperation = new CWGuiControls.GenericControl.BaseComboBox();
            this.SuspendLayout();
            // 
            // lblMenuConfigurationParameter
            // 
            this.lblMenuConfigurationParameter.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblMenuConfigurationParameter.AutoWrite = true;
            this.lblMenuConfigurationParameter.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuConfigurationParameter.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblMenuConfigurationParameter.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblMenuConfigurationParameter.Location = new System.Drawing.Point(8, 8);
            this.lblMenuConfigurationParameter.Name = "lblMenuConfigurationParameter";
            this.lblMenuConfigurationParameter.ShowStatus = false;
            this.lblMenuConfigurationParameter.Size = new System.Drawing.Size(308, 23);
            this.lblMenuConfigurationParameter.TabIndex = 6;
            this.lblMenuConfigurationParameter.Text = "#MenuConfigurationParameter#";
            this.lblMenuConfigurationParameter.VariableName = "";
            // 
            // lblCOutputPolarity
            // 
            this.lblCOutputPolarity.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCOutputPolarity.AutoWrite = true;
            this.lblCOutputPolarity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputPolarity.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCOutputPolarity.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCOutputPolarity.Location = new System.Drawing.Point(44, 56);
            this.lblCOutputPolarity.Name = "lblCOutputPolarity";
            this.lblCOutputPolarity.ShowStatus = false;
            this.lblCOutputPolarity.Size = new System.Drawing.Size(100, 20);
            this.lblCOutputPolarity.TabIndex = 43;
            this.lblCOutputPolarity.Text = "#OutputPolarity#";
            this.lblCOutputPolarity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCOutputPolarity.VariableName = "";
            // 
            // lblCLocalOperation
            // 
            this.lblCLocalOperation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.lblCLocalOperation.AutoWrite = true;
            this.lblCLocalOperation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLocalOperation.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCLocalOperation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCLocalOperation.Location = new System.Drawing.Point(44, 88);
            this.lblCLocalOperation.Name = "lblCLocalOperation";
            this.lblCLocalOperation.ShowStatus = false;
            this.lblCLocalOperation.Size = new System.Drawing.Size(100, 20);
            this.lblCLocalOperation.TabIndex = 64;
            this.lblCLocalOperation.Text = "#LocalOperation#";
            this.lblCLocalOperation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCLocalOperation.VariableName = "";
            // 
            // cmbOutputPolarity
            // 
            this.cmbOutputPolarity.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.cmbOutputPolarity.AutoWrite = true;
            this.cmbOutputPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputPolarity.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.cmbOutputPolarity.Location = new System.Drawing.Point(152, 56);
            this.cmbOutputPolarity.Name = "cmbOutputPolarity";
            this.cmbOutputPolarity.Scope = "GLOBAL";
            this.cmbOutputPolarity.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.AllItems;
            this.cmbOutputPolarity.ShowStatus = false;
            this.cmbOutputPolarity.Size = new System.Drawing.Size(140, 21);
            this.cmbOutputPolarity.TabIndex = 85;
            this.cmbOutputPolarity.VariableName = "";
            // 
            // cmbLocalOperation
            // 
            this.cmbLocalOperation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
            this.cmbLocalOperation.AutoWrite = true;
            this.cmbLocalOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalOperation.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.cmbLocalOperation.Location = new System.Drawing.Point(152, 88);
            this.cmbLocalOperation.Name = "cmbLocalOperation";
            this.cmbLocalOperation.Scope = "GLOBAL";
            this.cmbLocalOperation.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.AllItems;
            this.cmbLocalOperation.ShowStatus = false;
            this.cmbLocalOperation.Size = new System.Drawing.Size(140, 21);
            this.cmbLocalOperation.TabIndex = 86;
            this.cmbLocalOperation.VariableName = "";
            // 
            // DisplayConfiguration
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.cmbLocalOperation);
            this.Controls.Add(this.cmbOutputPolarity);
            this.Controls.Add(this.lblCLocalOperation);
            this.Controls.Add(this.lblCOutputPolarity);
            this.Controls.Add(this.lblMenuConfigurationParameter);
            this.Name = "DisplayConfiguration";
            this.Size = new System.Drawing.Size(564, 500);
            this.ResumeLayout(false);

        }
    }
}
