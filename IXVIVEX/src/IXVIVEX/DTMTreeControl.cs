/*
 * Builds a navigation tree in a C1FlexGrid in which each row holds a visible display title and a
 * hidden SDK variable name. The constructor adds seven rows in fixed order (one top node, then six
 * at Level 1) and registers each variable name so that OnLabelUpdate can later replace the
 * matching row's title. On initialisation the first row's name is passed to
 * DisplayManager.ShowDisplay, and after that the name of whichever row the user selects is passed.
 * Resizing keeps the sensor picture centred horizontally.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using C1.Win.C1FlexGrid;
using CWGuiControls.GenericControl;
using SDKTYPELIBLib;

namespace IXVIVEX
{
	/// <summary>
	/// Summary description for Tree.
	/// </summary>
	[ComVisible(false)]
	public class DTMTreeControl : BaseControl
	{
		private PictureBox picSensor;
		private Panel panelTop;
		private C1FlexGrid treeData;
		private Panel panelBottom;

		// Definition of Columns
		// TITLE: Title of display
		// MENU:  TO store variablenames of displays in SDK
		private const string CCOL_TITLE = "TITLE";
		/// <summary>
		/// Rows are indexed by these names, so they must match the column names in ColumnInfo; that
		/// string also hides MENU.
		/// </summary>
		private const string CCOL_MENU = "MENU";

		private System.ComponentModel.Container components = null;
		
		public DTMTreeControl()
		{
			InitializeComponent();
			// InitializeComponent sets Rows.Count and Rows.Fixed to 0, so each newly added row has
			// index iRow.
			int iRow = 0;
			// Delegate for handling name changes of labels
			OnLabelUpdateDelegate fupdatelabel = new OnLabelUpdateDelegate(OnLabelUpdate);

			//1st Row should be "Identification"
			treeData.Rows.Add();
			// This title is shown until a label update arrives for the row's variable name.
			treeData[iRow, CCOL_TITLE] = "#Identification#";
			treeData[iRow, CCOL_MENU] = DTMBO.VAR.MenuIdentification.ToString();
			treeData.Rows[iRow].IsNode = true;
			AddSDKLabelObserver(DTMBO.VAR.MenuIdentification.ToString(),fupdatelabel);
			iRow++;
			//2nd Row should be "Parameter"
			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Parameter#";
			treeData[iRow, CCOL_MENU] = DTMBO.VAR.MenuParameter.ToString();
			treeData.Rows[iRow].IsNode = true;
			// Level 1 puts this row under the first row, whose level is not set here.
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(DTMBO.VAR.MenuParameter.ToString(),fupdatelabel);
			iRow++;
			//3rd Row should be "Configuration"
			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Configuration#";
			treeData[iRow, CCOL_MENU] = DTMBO.VAR.MenuConfiguration.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(DTMBO.VAR.MenuConfiguration.ToString(),fupdatelabel);
			iRow++;
			//4th Row should be "Diagnosis"
			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#Diagnosis#";
			treeData[iRow, CCOL_MENU] = DTMBO.VAR.MenuDiagnosis.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(DTMBO.VAR.MenuDiagnosis.ToString(),fupdatelabel);
			iRow++;
			//5th Row should be "Service"
			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#SensorService#";
			treeData[iRow, CCOL_MENU] = DTMBO.VAR.MenuService.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(DTMBO.VAR.MenuService.ToString(),fupdatelabel);
			iRow++;
			//6th Row should be "SensorMeasurement"
			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#SensorMeasurement#";
			// The SensorMeasurement row uses MenuTrend, so label updates for MenuTrend rename this
			// row.
			treeData[iRow, CCOL_MENU] = DTMBO.VAR.MenuTrend.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(DTMBO.VAR.MenuTrend.ToString(),fupdatelabel);
			iRow++;
			//7th Row should be "About"
			treeData.Rows.Add();
			treeData[iRow, CCOL_TITLE] = "#SensorAbout#";
			treeData[iRow, CCOL_MENU] = DTMBO.VAR.MenuAbout.ToString();
			treeData.Rows[iRow].IsNode = true;
			treeData.Rows[iRow].Node.Level = 1;
			AddSDKLabelObserver(DTMBO.VAR.MenuAbout.ToString(),fupdatelabel);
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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DTMTreeControl));
			this.panelTop = new System.Windows.Forms.Panel();
			this.picSensor = new System.Windows.Forms.PictureBox();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.treeData = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.panelTop.SuspendLayout();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeData)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTop.Controls.Add(this.picSensor);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(468, 144);
			this.panelTop.TabIndex = 3;
			// 
			// picSensor
			// 
			this.picSensor.Image = ((System.Drawing.Image)(resources.GetObject("picSensor.Image")));
			this.picSensor.Location = new System.Drawing.Point(16, 4);
			this.picSensor.Name = "picSensor";
			this.picSensor.Size = new System.Drawing.Size(88, 132);
			this.picSensor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picSensor.TabIndex = 2;
			this.picSensor.TabStop = false;
			// 
			// panelBottom
			// 
			this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom.Controls.Add(this.treeData);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.Location = new System.Drawing.Point(0, 144);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(468, 532);
			this.panelBottom.TabIndex = 4;
			// 
			// treeData
			// 
			this.treeData.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.treeData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.treeData.ColumnInfo = "2,0,0,0,0,85,Columns:0{Name:\"TITLE\";AllowEditing:False;}\t1{Name:\"MENU\";Visible:F" +
				"alse;DataType:System.String;TextAlign:LeftCenter;}\t";
			this.treeData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeData.ExtendLastCol = true;
			this.treeData.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.treeData.Location = new System.Drawing.Point(0, 0);
			this.treeData.Name = "treeData";
			this.treeData.Rows.Count = 0;
			this.treeData.Rows.DefaultSize = 17;
			this.treeData.Rows.Fixed = 0;
			this.treeData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.treeData.ShowSort = false;
			this.treeData.Size = new System.Drawing.Size(466, 530);
			this.treeData.StyleInfo = @"Normal{Display:Stack;Font:Microsoft Sans Serif, 8.25pt;BackColor:213, 218, 225;Border:Flat,0,213, 218, 225,Both;}	Alternate{}	Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,0,ControlDark,Both;}	Highlight{BackColor:Highlight;ForeColor:HighlightText;}	Focus{}	Editor{}	Search{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	NewRow{}	EmptyArea{BackColor:213, 218, 225;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	";
			this.treeData.TabIndex = 0;
			this.treeData.Tree.Column = 0;
			this.treeData.Tree.Indent = 16;
			this.treeData.Tree.NodeImageCollapsed = ((System.Drawing.Image)(resources.GetObject("treeData.Tree.NodeImageCollapsed")));
			this.treeData.Tree.NodeImageExpanded = ((System.Drawing.Image)(resources.GetObject("treeData.Tree.NodeImageExpanded")));
			this.treeData.RowColChange += new System.EventHandler(this.treeData_RowColChange);
			// 
			// DTMTreeControl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Name = "DTMTreeControl";
			this.Size = new System.Drawing.Size(468, 676);
			this.Resize += new System.EventHandler(this.TreeControl_Resize);
			this.panelTop.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void OnInitialised()
		{
			// On first start make sure that we load the identification menu
			if (DisplayManager != null && treeData.Rows.Count > 0)
			{
				// Row 0 holds MenuIdentification, so that display is the one shown first; nothing
				// is shown if DisplayManager is null.
				DisplayManager.ShowDisplay((string)treeData[0, CCOL_MENU]);
			}
			base.OnInitialised ();
		}

		// Check for incoming label changes 
		private void OnLabelUpdate(string variablename, string label)
		{
			// search for menuitem and rename them
			for (int iRow = 0; iRow < treeData.Rows.Count; iRow++)
			{
				// The match is by string equality. Only the first matching row is renamed because
				// of the break, and a variable name that matches no row changes nothing.
				if ((string)treeData[iRow, CCOL_MENU] == variablename)
				{
					treeData[iRow, CCOL_TITLE] = label;
					break;
				}
			}
		}

		// If some row is selected load related control
		private void treeData_RowColChange(object sender, EventArgs e)
		{
			// RowSel is negative when no row is selected, so nothing is shown in that case.
			if (treeData.RowSel >= 0 && DisplayManager != null)
			{
				DisplayManager.ShowDisplay((string)treeData[treeData.RowSel, CCOL_MENU]);
			}
		}

		// Resize -> Resize Picture
		private void TreeControl_Resize(object sender, EventArgs e)
		{
			try
			{
				// For example, with a width of 468 and a picture width of 88, Left is (468 - 88) /
				// 2 = 190. Any exception is swallowed.
				picSensor.Left = (this.Width - picSensor.Width) / 2;
			}
			catch{}
		}
	}
}
