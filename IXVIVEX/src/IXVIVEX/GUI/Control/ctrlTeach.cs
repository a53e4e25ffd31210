/*
 * Shows four taught values as markers and labels along a horizontal bar, with a highlighted
 * threshold band between values 1 and 2 and connector lines down to the Background and Mark
 * captions. The host must call InitializeControl first; it stores the managers and registers one
 * read observer per teach value with the component manager. Observer callbacks reach OnUpdate on
 * any thread and are marshalled to the UI thread, where DoOnUpdate scales each value from 0..255
 * onto the bar width and moves the matching label and bar marker. It then refreshes the panel,
 * whose Paint handler redraws the lines from the current label positions.
 */
#region using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CWGenericSDKModule;
using CWGuiControls;
using CWGuiControls.GenericControl;
using SDKTYPELIBLib;

#endregion

namespace IXVIVEX.GUI.Control
{
    /// <summary>
    /// Summary description for ctrlTeach.
    /// </summary>
    [ComVisible(false)]
    public class ctrlTeach : System.Windows.Forms.UserControl, IBaseVariableManager, IXPObserverCallback
    {
        #region Designer generated code

        /// <summary>
        /// Marker bar: DoOnUpdate sets marker i through SetBarPos(i, x), where x is relative to the
        /// bar. Its Paint event is routed to the same handler as the panel's.
        /// </summary>
        private IXVIVEX.CtrlBar ctrlTeachBar;
        private System.Windows.Forms.Panel panelBack;
        private CWGuiControls.GenericControl.BaseLabel lblTeachValue3;
        private CWGuiControls.GenericControl.BaseLabel lblTeachValue2;
        private CWGuiControls.GenericControl.BaseLabel lblTeachValue0;
        private CWGuiControls.GenericControl.BaseLabel lblTeachValue1;
        private CWGuiControls.GenericControl.BaseLabel lblCOperateBackground;
        private CWGuiControls.GenericControl.BaseLabel lblCOperateMark;
        /// <summary>
        /// Plain label without variable binding, hidden by default; DoOnUpdate stretches it between
        /// the right edge of value 1 and the left edge of value 2.
        /// </summary>
        private System.Windows.Forms.Label lblThreshold;
        private CWGuiControls.GenericControl.BaseLabel lblCMenuTeachInParameter;
        private CWGuiControls.GenericControl.BaseLabel lblCDetectionRange;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        public ctrlTeach()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must run after InitializeComponent, which sets every VariableName to "", or the
            // bindings would be blanked. Only the four teach labels switch to Value; the caption
            // labels keep LabelType.Label and show their designer texts.
            this.lblTeachValue0.VariableName = DTMBO.VAR.TeachValue0.ToString();
            this.lblTeachValue0.LabelType = EnumBaseLabelType.Value;
            this.lblTeachValue1.VariableName = DTMBO.VAR.TeachValue1.ToString();
            this.lblTeachValue1.LabelType = EnumBaseLabelType.Value;
            this.lblTeachValue2.VariableName = DTMBO.VAR.TeachValue2.ToString();
            this.lblTeachValue2.LabelType = EnumBaseLabelType.Value;
            this.lblTeachValue3.VariableName = DTMBO.VAR.TeachValue3.ToString();
            this.lblTeachValue3.LabelType = EnumBaseLabelType.Value;
            this.lblCOperateMark.VariableName = DTMBO.VAR.OperateMark.ToString();
            this.lblCOperateBackground.VariableName = DTMBO.VAR.OperateBackground.ToString();
            this.lblCMenuTeachInParameter.VariableName = DTMBO.VAR.MenuTeachInParameter.ToString();
            this.ctrlTeachBar.VariableName = DTMBO.VAR.OperateEmitterColor.ToString();
            this.lblCDetectionRange.VariableName = DTMBO.VAR.MenuDetectionRange.ToString();

            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released; late observer callbacks are filtered by the
            // IsDisposed checks in OnUpdate and DoOnUpdate.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTeachBar = new IXVIVEX.CtrlBar();
            this.panelBack = new System.Windows.Forms.Panel();
            this.lblCMenuTeachInParameter = new CWGuiControls.GenericControl.BaseLabel();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.lblCOperateBackground = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCOperateMark = new CWGuiControls.GenericControl.BaseLabel();
            this.lblTeachValue3 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblTeachValue2 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblTeachValue0 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblTeachValue1 = new CWGuiControls.GenericControl.BaseLabel();
            this.lblCDetectionRange = new CWGuiControls.GenericControl.BaseLabel();
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTeachBar
            // 
            this.ctrlTeachBar.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.ctrlTeachBar.AutoWrite = true;
            this.ctrlTeachBar.BackColor = System.Drawing.Color.Transparent;
            this.ctrlTeachBar.DrawBorder = true;
            this.ctrlTeachBar.FixColor = 0;
            this.ctrlTeachBar.GrayTransparent = true;
            this.ctrlTeachBar.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.ctrlTeachBar.Location = new System.Drawing.Point(40, 116);
            this.ctrlTeachBar.Name = "ctrlTeachBar";
            this.ctrlTeachBar.ShowStatus = false;
            this.ctrlTeachBar.Size = new System.Drawing.Size(340, 48);
            this.ctrlTeachBar.TabIndex = 69;
            this.ctrlTeachBar.UseValidity = true;
            this.ctrlTeachBar.VariableName = "";
            this.ctrlTeachBar.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBack_Paint);
            // 
            // panelBack
            // 
            this.panelBack.BackColor = System.Drawing.Color.White;
            this.panelBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBack.Controls.Add(this.lblCDetectionRange);
            this.panelBack.Controls.Add(this.lblCMenuTeachInParameter);
            this.panelBack.Controls.Add(this.lblThreshold);
            this.panelBack.Controls.Add(this.lblCOperateBackground);
            this.panelBack.Controls.Add(this.lblCOperateMark);
            this.panelBack.Controls.Add(this.lblTeachValue3);
            this.panelBack.Controls.Add(this.lblTeachValue2);
            this.panelBack.Controls.Add(this.lblTeachValue0);
            this.panelBack.Controls.Add(this.lblTeachValue1);
            this.panelBack.Controls.Add(this.ctrlTeachBar);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(424, 280);
            this.panelBack.TabIndex = 70;
            this.panelBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBack_Paint);
            // 
            // lblCMenuTeachInParameter
            // 
            this.lblCMenuTeachInParameter.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCMenuTeachInParameter.AutoWrite = true;
            this.lblCMenuTeachInParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMenuTeachInParameter.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCMenuTeachInParameter.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCMenuTeachInParameter.Location = new System.Drawing.Point(104, 16);
            this.lblCMenuTeachInParameter.Name = "lblCMenuTeachInParameter";
            this.lblCMenuTeachInParameter.ShowStatus = false;
            this.lblCMenuTeachInParameter.Size = new System.Drawing.Size(208, 20);
            this.lblCMenuTeachInParameter.TabIndex = 77;
            this.lblCMenuTeachInParameter.Text = "#TeachInParameter#";
            this.lblCMenuTeachInParameter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCMenuTeachInParameter.UseValidity = true;
            this.lblCMenuTeachInParameter.VariableName = "";
            // 
            // lblThreshold
            // 
            this.lblThreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblThreshold.Location = new System.Drawing.Point(180, 116);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(36, 48);
            this.lblThreshold.TabIndex = 76;
            this.lblThreshold.Visible = false;
            // 
            // lblCOperateBackground
            // 
            this.lblCOperateBackground.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCOperateBackground.AutoWrite = true;
            this.lblCOperateBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCOperateBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCOperateBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOperateBackground.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCOperateBackground.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCOperateBackground.Location = new System.Drawing.Point(40, 188);
            this.lblCOperateBackground.Name = "lblCOperateBackground";
            this.lblCOperateBackground.ShowStatus = false;
            this.lblCOperateBackground.Size = new System.Drawing.Size(88, 20);
            this.lblCOperateBackground.TabIndex = 75;
            this.lblCOperateBackground.Text = "#Background#";
            this.lblCOperateBackground.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCOperateBackground.UseValidity = true;
            this.lblCOperateBackground.VariableName = "";
            // 
            // lblCOperateMark
            // 
            this.lblCOperateMark.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCOperateMark.AutoWrite = true;
            this.lblCOperateMark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCOperateMark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCOperateMark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOperateMark.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCOperateMark.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCOperateMark.Location = new System.Drawing.Point(292, 188);
            this.lblCOperateMark.Name = "lblCOperateMark";
            this.lblCOperateMark.ShowStatus = false;
            this.lblCOperateMark.Size = new System.Drawing.Size(88, 20);
            this.lblCOperateMark.TabIndex = 74;
            this.lblCOperateMark.Text = "#Mark#";
            this.lblCOperateMark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCOperateMark.UseValidity = true;
            this.lblCOperateMark.VariableName = "";
            // 
            // lblTeachValue3
            // 
            this.lblTeachValue3.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblTeachValue3.AutoWrite = true;
            this.lblTeachValue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTeachValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeachValue3.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblTeachValue3.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblTeachValue3.Location = new System.Drawing.Point(380, 88);
            this.lblTeachValue3.Name = "lblTeachValue3";
            this.lblTeachValue3.ShowStatus = false;
            this.lblTeachValue3.Size = new System.Drawing.Size(40, 20);
            this.lblTeachValue3.TabIndex = 73;
            this.lblTeachValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTeachValue3.UseValidity = true;
            this.lblTeachValue3.VariableName = "";
            // 
            // lblTeachValue2
            // 
            this.lblTeachValue2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblTeachValue2.AutoWrite = true;
            this.lblTeachValue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTeachValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeachValue2.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblTeachValue2.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblTeachValue2.Location = new System.Drawing.Point(168, 52);
            this.lblTeachValue2.Name = "lblTeachValue2";
            this.lblTeachValue2.ShowStatus = false;
            this.lblTeachValue2.Size = new System.Drawing.Size(40, 20);
            this.lblTeachValue2.TabIndex = 72;
            this.lblTeachValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTeachValue2.UseValidity = true;
            this.lblTeachValue2.VariableName = "";
            // 
            // lblTeachValue0
            // 
            this.lblTeachValue0.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblTeachValue0.AutoWrite = true;
            this.lblTeachValue0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTeachValue0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeachValue0.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblTeachValue0.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblTeachValue0.Location = new System.Drawing.Point(0, 88);
            this.lblTeachValue0.Name = "lblTeachValue0";
            this.lblTeachValue0.ShowStatus = false;
            this.lblTeachValue0.Size = new System.Drawing.Size(40, 20);
            this.lblTeachValue0.TabIndex = 70;
            this.lblTeachValue0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTeachValue0.UseValidity = true;
            this.lblTeachValue0.VariableName = "";
            // 
            // lblTeachValue1
            // 
            this.lblTeachValue1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblTeachValue1.AutoWrite = true;
            this.lblTeachValue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTeachValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeachValue1.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblTeachValue1.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblTeachValue1.Location = new System.Drawing.Point(52, 52);
            this.lblTeachValue1.Name = "lblTeachValue1";
            this.lblTeachValue1.ShowStatus = false;
            this.lblTeachValue1.Size = new System.Drawing.Size(40, 20);
            this.lblTeachValue1.TabIndex = 71;
            this.lblTeachValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTeachValue1.UseValidity = true;
            this.lblTeachValue1.VariableName = "";
            // 
            // lblCDetectionRange
            // 
            this.lblCDetectionRange.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_READ;
            this.lblCDetectionRange.AutoWrite = true;
            this.lblCDetectionRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDetectionRange.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
            this.lblCDetectionRange.LabelUsage = CWGuiControls.enumSDKLabelUsage.Text;
            this.lblCDetectionRange.Location = new System.Drawing.Point(104, 228);
            this.lblCDetectionRange.Name = "lblCDetectionRange";
            this.lblCDetectionRange.ShowStatus = false;
            this.lblCDetectionRange.Size = new System.Drawing.Size(208, 20);
            this.lblCDetectionRange.TabIndex = 78;
            this.lblCDetectionRange.Text = "#DetectionRange#";
            this.lblCDetectionRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCDetectionRange.UseValidity = true;
            this.lblCDetectionRange.VariableName = "";
            // 
            // ctrlTeach
            // 
            this.Controls.Add(this.panelBack);
            this.Name = "ctrlTeach";
            this.Size = new System.Drawing.Size(424, 280);
            this.panelBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Members

        /// <summary>
        /// Set once by the first InitializeControl call and kept for the control's lifetime.
        /// </summary>
        private IXPComponentManager m_ComponentManager = null;
        private IBaseDisplayManager m_DisplayManager = null;
        private IBaseVariableWriter m_VariableWriter = null;

        /// <summary>
        /// Observer ids from GetNextId, used both as component keys and to tell in DoOnUpdate which
        /// teach value an update belongs to.
        /// </summary>
        private int m_SDKVariableId0 = 0;
        private int m_SDKVariableId1 = 0;
        private int m_SDKVariableId2 = 0;
        private int m_SDKVariableId3 = 0;

        #endregion

        #region IBaseVariableManager Members

        /// <summary>
        /// The null check makes repeated calls no-ops, so observers are registered only once even
        /// if the host initializes again.
        /// </summary>
        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter)
        {
            if (m_ComponentManager == null)
            {
                this.m_ComponentManager = componentmanager;
                this.m_DisplayManager = displaymanager;
                this.m_VariableWriter = variablewriter;

                // Variables anmelden
                m_SDKVariableId0 = SDKComponentObserverDesc.GetNextId();
                // Each observer watches the value attribute of one teach variable with read access
                // and reports back to this control under its id.
                m_ComponentManager.AddComponent(m_SDKVariableId0.ToString(), new CWSingleObserver(enumSDKAccessType.SDKACCESSTYPE_READ, DTMBO.VAR.TeachValue0.ToString(), this, m_SDKVariableId0, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE));
                
                m_SDKVariableId1 = SDKComponentObserverDesc.GetNextId();
                m_ComponentManager.AddComponent(m_SDKVariableId1.ToString(), new CWSingleObserver(enumSDKAccessType.SDKACCESSTYPE_READ, DTMBO.VAR.TeachValue1.ToString(), this, m_SDKVariableId1, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE));

                m_SDKVariableId2 = SDKComponentObserverDesc.GetNextId();
                m_ComponentManager.AddComponent(m_SDKVariableId2.ToString(), new CWSingleObserver(enumSDKAccessType.SDKACCESSTYPE_READ, DTMBO.VAR.TeachValue2.ToString(), this, m_SDKVariableId2, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE));

                m_SDKVariableId3 = SDKComponentObserverDesc.GetNextId();
                m_ComponentManager.AddComponent(m_SDKVariableId3.ToString(), new CWSingleObserver(enumSDKAccessType.SDKACCESSTYPE_READ, DTMBO.VAR.TeachValue3.ToString(), this, m_SDKVariableId3, enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE));
            }
        }

        /// <summary>
        /// No batching is needed because every update is applied immediately in DoOnUpdate.
        /// </summary>
        void IBaseVariableManager.Lock()
        {
            // nothing to do

        }

        void IBaseVariableManager.Unlock()
        {
            // nothing to do
        }
        #endregion

        #region IXPObserverCallback Members

        // Prototype of the asynchronous callback function
        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

        // Implementation of the asynchronous callback function
        private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // Only value notifications are handled. Any other observer attribute leaves the
            // display unchanged, and so does a queued update that runs after disposal.
            float fValue = 0f;
            // Set only for values 1 and 2, the two ends of the threshold band, so updates to 0 or
            // 3 skip resizing it.
            bool change = false;
            if (this.IsDisposed)
                return;
            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE:
                    // A null value converts to 0; a value that is not numeric throws here.
                    fValue = Convert.ToSingle(newValue);
                    change = false;
                    if( iVariable == m_SDKVariableId0)
                    {
                        // Value 0's label sits left of its marker. Example: value 128 on the
                        // 340-wide bar gives 170 (170.67 truncated); the marker goes to 169, which
                        // is the label's right edge because the bar starts at panel x 40 and the
                        // label is 40 wide.
                        this.lblTeachValue0.Left = (int)((fValue / 255.0f) * this.ctrlTeachBar.Width);
                        this.ctrlTeachBar.SetBarPos(0, lblTeachValue0.Left-1);
                    }
                    else if( iVariable == m_SDKVariableId1)
                    {
                        this.lblTeachValue1.Left = (int)((fValue / 255.0f) * this.ctrlTeachBar.Width);
                        this.ctrlTeachBar.SetBarPos(1, lblTeachValue1.Left-1);
                        change = true;
                    }
                    else if( iVariable == m_SDKVariableId2)
                    {
                        // Values 2 and 3 put the label to the right of the marker, so the label
                        // width (40, equal to the bar's left offset) is added. Example: 255 gives
                        // Left 380 and marker 340, the bar's right end.
                        this.lblTeachValue2.Left = (int)(lblTeachValue2.Width + (fValue / 255.0f) * this.ctrlTeachBar.Width);
                        this.ctrlTeachBar.SetBarPos(2, lblTeachValue2.Left-lblTeachValue2.Width);
                        change = true;
                    }
                    else if( iVariable == m_SDKVariableId3)
                    {
                        this.lblTeachValue3.Left = (int)(lblTeachValue3.Width + (fValue / 255.0f) * this.ctrlTeachBar.Width);
                        this.ctrlTeachBar.SetBarPos(3, lblTeachValue3.Left-lblTeachValue3.Width);
                    }

                    if( change)
                    {
                        // The band is shown only while both ends are visible. Example: value 1
                        // label at 100 and value 2 label at 200 give a band from 139 with width
                        // 62.
                        this.lblThreshold.Visible = this.lblTeachValue1.Visible && this.lblTeachValue2.Visible;
                        this.lblThreshold.Left = lblTeachValue1.Left + lblTeachValue1.Width - 1;
                        this.lblThreshold.Width = lblTeachValue2.Left - lblThreshold.Left + 1;
                        this.lblThreshold.Refresh();
                    }

                    // Repaints the connector lines, which DrawLines derives from the label
                    // positions just changed.
                    this.panelBack.Refresh();
                    
                    break;
            }
        }

        // Make the callback function asynchronous to avoid deadlock situations
		void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // The control might be disposing while this callback is called.
            // Maybe the application should unsubscribe from the component manager in the Dispose() method.
            // Since we cannot do this safely here, we just ignore the callback when we know the control is being disposed.
            if (!this.IsDisposed)
            {
                // Do not process the callback when the control is being disposed
                if (this.InvokeRequired == true)
                {
                    // Observer callbacks can come from another thread, and the labels may only be
                    // touched on the UI thread. BeginInvoke queues the update without blocking.
                    // The queued call checks IsDisposed again when it runs.
                    this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
                }
                else
                {
                    // Already on the UI thread, so the update is applied synchronously.
                    DoOnUpdate(iVariable, enObserver, newValue);
                }
            }
        }
        #endregion

        /// <summary>
        /// Handles Paint for both panelBack and ctrlTeachBar, so DrawLines runs with whichever
        /// control's Graphics is raising the event.
        /// </summary>
        private void panelBack_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Scale X,Y axis
            DrawLines(e.Graphics);
        }

        private void DrawLines(Graphics gr)
        {
            int x, labelX;
            // Every connector line ends or starts at the bottom edge of the bar.
            int barBottom = this.ctrlTeachBar.Top + this.ctrlTeachBar.Height;
            // The pen is created per paint and disposed at the end of the method.
            Pen pen = new Pen(Color.Black);
            // Outer verticals: the left edge of Background and the right edge of Mark, each
            // running from its caption up to the bar bottom.
            x = lblCOperateBackground.Left;
            gr.DrawLine(pen, x, lblCOperateBackground.Top, x, barBottom);
            x = lblCOperateMark.Left + lblCOperateMark.Width - 1;
            gr.DrawLine(pen, x, lblCOperateMark.Top, x, barBottom);
            // Each visible teach label gets a vertical line from its bottom edge at the marker x,
            // stopping one pixel above the bar bottom.
            if( this.lblTeachValue0.Visible)
            {
                x = lblTeachValue0.Left + lblTeachValue0.Width - 1;
                gr.DrawLine(pen, x, lblTeachValue0.Top + lblTeachValue0.Height, x, barBottom-1);
            }
            if( this.lblTeachValue1.Visible)
            {
                x = lblTeachValue1.Left + lblTeachValue1.Width - 1;
                gr.DrawLine(pen, x, lblTeachValue1.Top + lblTeachValue1.Height, x, barBottom-1);
                // A diagonal from value 1's marker at the bar bottom to the top right corner of
                // Background, closing the region between the outer edge and value 1.
                labelX = lblCOperateBackground.Left + lblCOperateBackground.Width - 1;
                gr.DrawLine(pen, x, barBottom, labelX, lblCOperateBackground.Top);
            }
            if( this.lblTeachValue2.Visible)
            {
                x = lblTeachValue2.Left;
                gr.DrawLine(pen, x, lblTeachValue2.Top + lblTeachValue2.Height, x, barBottom-1);
                // The mirrored diagonal from value 2's marker to the top left corner of Mark.
                labelX = lblCOperateMark.Left;
                gr.DrawLine(pen, x, barBottom, labelX, lblCOperateMark.Top);
            }
            if( this.lblTeachValue3.Visible)
            {
                x = lblTeachValue3.Left;
                gr.DrawLine(pen, x, lblTeachValue3.Top + lblTeachValue3.Height, x, barBottom-1);
            }
            pen.Dispose();
            pen = null;
        }
    }
}
