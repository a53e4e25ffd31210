/*
 * Plots one "OUT" curve in a trend-viewer ActiveX chart from observed variables, and can reload
 * samples from .utrend text files; a second, COM-registered control stacks a header above an about
 * display. InitializeControl registers three value observers, and OnUpdate routes their updates:
 * the OUT flag toggles curve visibility and the axis caption, the cycle-time index sets the
 * minimum sample spacing, and each new data string goes to AddDataToTrend. m_LastUpdate is the
 * throttle anchor these paths share, and setting it to MinValue lets the next live sample through.
 * Loading a file sets m_DataFromFile so that the next live data update clears the loaded curve
 * first.
 */
namespace IXVIVEX
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Reflection;


	/// <summary>
	/// Trend displaycontrol. 
	/// </summary>
	[ComVisible(false)]
	public partial class DisplayTrend : IXVIVEX.DTMBaseDisplayControl, CWGuiControls.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback
	{
		/// <summary>
		/// Curve slot 0 is the only curve that AddDataToTrend feeds.
		/// </summary>
		const TRVIEWERLib.enumCurveNumbers CCURVE_OUT = (TRVIEWERLib.enumCurveNumbers)0;
		/// <summary>
		/// Scale 2 is the only axis whose base caption InitChart saves.
		/// </summary>
		const TRVIEWERLib.enumDataScaleNumbers CYAXIS_DISTANCE = (TRVIEWERLib.enumDataScaleNumbers)2;

		/// <summary>
		/// Number of curve slots that UpdateYAxis and ClearTrend walk, from index 0 to 10.
		/// </summary>
		const int CANZCURVES = 11;

		private System.ComponentModel.IContainer components;
		private AxTRVIEWERLib.AxTrend trendData;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Panel pnlTopLeft;
		private CWGuiControls.GenericControl.BaseButton btSave;
		private CWGuiControls.GenericControl.BaseButton btOpen;
		private System.Windows.Forms.ImageList imgButtonsOpenSave;

		private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
		private CWGuiControls.IBaseDisplayManager m_DisplayManager;
		private CWGuiControls.IBaseVariableWriter m_VariableWriter;
		private int m_TrendOUTId;
		private int m_TrendTimeId;
		private int m_TrendDataId;
		/// <summary>
		/// The last data string handled, so a repeated identical value is not plotted twice.
		/// </summary>
		private string m_LastTrendData;
		/// <summary>
		/// True while the chart holds file data; the next live data update clears it first.
		/// </summary>
		private bool m_DataFromFile;
		/// <summary>
		/// Minimum milliseconds between accepted live samples; 0 disables throttling.
		/// </summary>
		private int m_TimeIntervall;
		/// <summary>
		/// Timestamp of the last accepted live sample; MinValue makes the next sample pass the
		/// throttle.
		/// </summary>
		private DateTime m_LastUpdate;
		/// <summary>
		/// Base caption of the distance axis; UpdateYAxis rebuilds from it each time, so curve
		/// names do not pile up.
		/// </summary>
		private string m_YAxisDistCaption;

		private CWGuiControls.GenericControl.BaseComboBox cmbMeasureCyle;
		private CWGuiControls.GenericControl.BaseLabel lblCMeasureCyle;
		private CWGuiControls.GenericControl.BaseCheckBox chkTrendOUT;

		public DisplayTrend() : base()
		{
			m_ComponentManager = null;
			m_DisplayManager = null;
			m_VariableWriter = null;
			m_TrendOUTId = 0;
			m_TrendTimeId = 0;
			m_TrendDataId = 0;
			m_LastTrendData = "";
			m_DataFromFile = false;
			m_TimeIntervall = 0;
			m_LastUpdate = DateTime.MinValue;
			m_YAxisDistCaption = "";
			// Runs before the variable names are set and before InitChart reads from the chart,
			// since both need the child controls created.
			InitializeComponent();

			this.DisplayName = IXVIVEX.DTMBO.VAR.MenuTrend.ToString();
			this.chkTrendOUT.VariableName = IXVIVEX.DTMBO.VAR.TrendOUT.ToString();
			this.btSave.VariableName = IXVIVEX.DTMBO.VAR.TrendSave.ToString();
			this.btOpen.VariableName = IXVIVEX.DTMBO.VAR.TrendLoad.ToString();
			this.lblCMeasureCyle.VariableName = IXVIVEX.DTMBO.VAR.TrendCycleTime.ToString();
			this.cmbMeasureCyle.VariableName = IXVIVEX.DTMBO.VAR.TrendCycleTime.ToString();

			cmbMeasureCyle.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.AllItems;
			InitChart();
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IXVIVEX.DisplayTrend));
			this.trendData = new AxTRVIEWERLib.AxTrend();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.pnlTopLeft = new System.Windows.Forms.Panel();
			this.btOpen = new CWGuiControls.GenericControl.BaseButton();
			this.imgButtonsOpenSave = new System.Windows.Forms.ImageList(this.components);
			this.btSave = new CWGuiControls.GenericControl.BaseButton();
			this.chkTrendOUT = new CWGuiControls.GenericControl.BaseCheckBox();
			this.lblCMeasureCyle = new CWGuiControls.GenericControl.BaseLabel();
			this.cmbMeasureCyle = new CWGuiControls.GenericControl.BaseComboBox();
			((System.ComponentModel.ISupportInitialize)(this.trendData)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.pnlTopLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// trendData
			// 
			this.trendData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trendData.Enabled = true;
			this.trendData.Location = new System.Drawing.Point(0, 20);
			this.trendData.Name = "trendData";
			this.trendData.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("trendData.OcxState")));
			this.trendData.Size = new System.Drawing.Size(766, 486);
			this.trendData.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.pnlTopLeft);
			this.pnlButtons.Controls.Add(this.chkTrendOUT);
			this.pnlButtons.Controls.Add(this.lblCMeasureCyle);
			this.pnlButtons.Controls.Add(this.cmbMeasureCyle);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButtons.Location = new System.Drawing.Point(0, 0);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(766, 20);
			this.pnlButtons.TabIndex = 1;
			// 
			// pnlTopLeft
			// 
			this.pnlTopLeft.Controls.Add(this.btOpen);
			this.pnlTopLeft.Controls.Add(this.btSave);
			this.pnlTopLeft.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlTopLeft.Location = new System.Drawing.Point(726, 0);
			this.pnlTopLeft.Name = "pnlTopLeft";
			this.pnlTopLeft.Size = new System.Drawing.Size(40, 20);
			this.pnlTopLeft.TabIndex = 8;
			// 
			// btOpen
			// 
			this.btOpen.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
			this.btOpen.AutoWrite = true;
			this.btOpen.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btOpen.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btOpen.ImageIndex = 0;
			this.btOpen.ImageList = this.imgButtonsOpenSave;
			this.btOpen.LabelUsage = CWGuiControls.enumSDKLabelUsage.Tooltip;
			this.btOpen.Location = new System.Drawing.Point(20, 0);
			this.btOpen.Name = "btOpen";
			this.btOpen.ShowStatus = false;
			this.btOpen.Size = new System.Drawing.Size(20, 20);
			this.btOpen.TabIndex = 1;
			this.btOpen.UseValidity = true;
			this.btOpen.UseValueColor = false;
			this.btOpen.ValueColor = System.Drawing.Color.Empty;
			this.btOpen.VariableName = "";
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// imgButtonsOpenSave
			// 
			this.imgButtonsOpenSave.ImageSize = new System.Drawing.Size(14, 14);
			this.imgButtonsOpenSave.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtonsOpenSave.ImageStream")));
			this.imgButtonsOpenSave.TransparentColor = System.Drawing.Color.White;
			// 
			// btSave
			// 
			this.btSave.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
			this.btSave.AutoWrite = true;
			this.btSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.btSave.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btSave.ImageIndex = 1;
			this.btSave.ImageList = this.imgButtonsOpenSave;
			this.btSave.LabelUsage = CWGuiControls.enumSDKLabelUsage.Tooltip;
			this.btSave.Location = new System.Drawing.Point(0, 0);
			this.btSave.Name = "btSave";
			this.btSave.ShowStatus = false;
			this.btSave.Size = new System.Drawing.Size(20, 20);
			this.btSave.TabIndex = 0;
			this.btSave.UseValidity = true;
			this.btSave.UseValueColor = false;
			this.btSave.ValueColor = System.Drawing.Color.Empty;
			this.btSave.VariableName = "";
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// chkTrendOUT
			// 
			this.chkTrendOUT.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
			this.chkTrendOUT.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkTrendOUT.AutoWrite = true;
			this.chkTrendOUT.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.chkTrendOUT.Image = ((System.Drawing.Image)(resources.GetObject("chkTrendOUT.Image")));
			this.chkTrendOUT.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTrendOUT.LabelUsage = CWGuiControls.enumSDKLabelUsage.Tooltip;
			this.chkTrendOUT.Location = new System.Drawing.Point(0, 0);
			this.chkTrendOUT.Name = "chkTrendOUT";
			this.chkTrendOUT.ShowStatus = true;
			this.chkTrendOUT.Size = new System.Drawing.Size(44, 20);
			this.chkTrendOUT.TabIndex = 0;
			this.chkTrendOUT.Text = "OUT";
			this.chkTrendOUT.UseValidity = true;
			this.chkTrendOUT.VariableName = "";
			// 
			// lblCMeasureCyle
			// 
			this.lblCMeasureCyle.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
			this.lblCMeasureCyle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblCMeasureCyle.AutoWrite = true;
			this.lblCMeasureCyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.lblCMeasureCyle.LabelType = CWGuiControls.GenericControl.EnumBaseLabelType.Label;
			this.lblCMeasureCyle.LabelUsage = CWGuiControls.enumSDKLabelUsage.None;
			this.lblCMeasureCyle.Location = new System.Drawing.Point(528, 0);
			this.lblCMeasureCyle.Name = "lblCMeasureCyle";
			this.lblCMeasureCyle.ShowStatus = false;
			this.lblCMeasureCyle.Size = new System.Drawing.Size(96, 20);
			this.lblCMeasureCyle.TabIndex = 148;
			this.lblCMeasureCyle.Text = "#MeasureCycle#";
			this.lblCMeasureCyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblCMeasureCyle.UseValidity = true;
			this.lblCMeasureCyle.VariableName = "";
			// 
			// cmbMeasureCyle
			// 
			this.cmbMeasureCyle.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL;
			this.cmbMeasureCyle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmbMeasureCyle.AutoWrite = true;
			this.cmbMeasureCyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.cmbMeasureCyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMeasureCyle.ItemHeight = 13;
			this.cmbMeasureCyle.ItemVariable = "";
			this.cmbMeasureCyle.LabelUsage = CWGuiControls.enumSDKLabelUsage.None;
			this.cmbMeasureCyle.Location = new System.Drawing.Point(624, 0);
			this.cmbMeasureCyle.Name = "cmbMeasureCyle";
			this.cmbMeasureCyle.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.cmbMeasureCyle.Scope = "GLOBAL";
			this.cmbMeasureCyle.ShowEnumItems = CWGuiControls.GenericControl.enumSDKShowEnumItems.None;
			this.cmbMeasureCyle.ShowStatus = false;
			this.cmbMeasureCyle.Size = new System.Drawing.Size(100, 21);
			this.cmbMeasureCyle.TabIndex = 149;
			this.cmbMeasureCyle.TabStop = false;
			this.cmbMeasureCyle.UseValidity = true;
			this.cmbMeasureCyle.VariableName = "";
			// 
			// DisplayTrend
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.Controls.Add(this.trendData);
			this.Controls.Add(this.pnlButtons);
			this.Name = "DisplayTrend";
			this.Size = new System.Drawing.Size(766, 506);
			((System.ComponentModel.ISupportInitialize)(this.trendData)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.pnlTopLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Each observer gets a fresh id from GetNextId, and OnUpdate tells updates apart only by
		/// comparing iVariable with these stored ids, so updates are not routed until this has run.
		/// </summary>
		void CWGuiControls.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, CWGuiControls.IBaseDisplayManager displaymanager, CWGuiControls.IBaseVariableWriter variablewriter)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = variablewriter;

			m_TrendOUTId = CWGuiControls.GenericControl.SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendOUTId.ToString(), new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL , IXVIVEX.DTMBO.VAR.TrendOUT.ToString(), this, m_TrendOUTId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE ));
			m_TrendDataId = CWGuiControls.GenericControl.SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendDataId.ToString(), new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL , IXVIVEX.DTMBO.VAR.TrendData.ToString(), this, m_TrendDataId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE ));
			m_TrendTimeId = CWGuiControls.GenericControl.SDKComponentObserverDesc.GetNextId();
			componentmanager.AddComponent(m_TrendTimeId.ToString(), new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESSTYPE_APPL , IXVIVEX.DTMBO.VAR.TrendCycleTime.ToString(), this, m_TrendTimeId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE ));
		}

		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, System.Object newValue)
		{
			string data;
			switch (enObserver) 
			{
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE :
					if (iVariable == m_TrendOUTId)
					{
						// Any nonzero value shows the curve.
						trendData.set_CurveVisible(CCURVE_OUT, (Convert.ToByte(newValue) == 0 ? false : true ) );
						// The caption is rebuilt after the visibility change so that it lists only
						// the curves now shown.
						UpdateYAxis( trendData.get_CurveRelatedScale(CCURVE_OUT ));
						// Only exactly 1 resets the throttle; other nonzero values show the curve
						// but keep the anchor.
						if (Convert.ToByte(newValue) == 1)
						{
							m_LastUpdate = DateTime.MinValue;
						}
					}
					else if (iVariable == m_TrendTimeId)
					{
						// Maps a cycle index to milliseconds, e.g. 3 gives 10000 and 6 gives
						// 600000; an unknown index gives 0, which accepts every sample.
						switch (Convert.ToInt32(newValue)) 
						{
							case 0: m_TimeIntervall = 250; break;
							case 1: m_TimeIntervall = 500; break;
							case 2: m_TimeIntervall = 1 * 1000; break;
							case 3: m_TimeIntervall = 10 * 1000; break;
							case 4: m_TimeIntervall = 20 * 1000; break;
							case 5: m_TimeIntervall = 60 * 1000; break;
							case 6: m_TimeIntervall = 10 * 60 * 1000; break;
							case 7: m_TimeIntervall = 30 * 60 * 1000; break;
							case 8: m_TimeIntervall = 3200 * 1000; break;
							default: m_TimeIntervall = 0; break;
						}
						// Resetting the anchor lets the next sample be plotted at once under the
						// new interval.
						m_LastUpdate = DateTime.MinValue;
					}
					else if (iVariable == m_TrendDataId)
					{
						data = (string)newValue;
						// The first live update after a file load wipes the loaded curve, so live
						// and file points never mix.
						if (m_DataFromFile)
						{
							m_DataFromFile = false;
							ClearTrend();
						}
						if (data != m_LastTrendData)
						{
							m_LastTrendData = data;
							AddDataToTrend(data, false);
						}
					}
					break;
			}

		}

		private void InitChart()
		{
			m_YAxisDistCaption = trendData.get_YScText(CYAXIS_DISTANCE);
			ClearTrend();
		}
	
		private void UpdateYAxis(TRVIEWERLib.enumDataScaleNumbers axis)
		{
			string sYAxis = "";
			int i;
			bool bFirst = true;

			switch (axis)
			{
				case CYAXIS_DISTANCE:
					sYAxis = m_YAxisDistCaption;
					break;
			}
			for (i = 0; i < CANZCURVES; i++)
			{
				if (trendData.get_CurveVisible(( (TRVIEWERLib.enumCurveNumbers) i)) && trendData.get_CurveRelatedScale(( (TRVIEWERLib.enumCurveNumbers) i) ) == axis )
				{
					if (bFirst)
					{
						sYAxis += " (";
						bFirst = false;
					}
					else
					{
						sYAxis += ", ";
					}
					sYAxis += trendData.get_CurveText(( (TRVIEWERLib.enumCurveNumbers) i) );
				}
			}
			if (!bFirst)
			{
				sYAxis += ")";
			}
			trendData.set_YScText(axis, sYAxis);
		}

		/// <summary>
		/// Parses a line of the form day/month/year hour:minute:second.msec:SET=value, cutting each
		/// field up to its separator with NextString. It returns the chart time of the added point,
		/// or 0 when the line is rejected, and btOpen_Click relies on that 0.
		/// </summary>
		private double AddDataToTrend(string data, bool fromfile)
		{
			double time1 = 0;
			string sYear, sMonth, sDay, sHour, sMinute, sSecond, sMsec;
			string sTrendSet = "";
			DateTime TimeStamp;
			float fDistance = 0;
			TRVIEWERLib.enumCurveNumbers curveIndex = 0;
				
			// Stays at the current time when the date parts do not parse.
			TimeStamp = DateTime.Now;
			// Break the Date-/Time-String down to single Components
			sDay =	DTMCommon.CToolFunctions.NextString(ref data, "/");
			sMonth = DTMCommon.CToolFunctions.NextString(ref data, "/");
			sYear = DTMCommon.CToolFunctions.NextString(ref data, " ");
			sHour = DTMCommon.CToolFunctions.NextString(ref data, ":");
			sMinute = DTMCommon.CToolFunctions.NextString(ref data, ":");
			sSecond = DTMCommon.CToolFunctions.NextString(ref data, ".");
			sMsec = DTMCommon.CToolFunctions.NextString(ref data, ":");
			sTrendSet = DTMCommon.CToolFunctions.NextString(ref data, "=").ToUpper();

			// Convert to DateTime
			if (sTrendSet != "")
			{
				try
				{
					TimeStamp = new DateTime(
						Convert.ToInt32(sYear),	Convert.ToInt32(sMonth), Convert.ToInt32(sDay),
						Convert.ToInt32(sHour),	Convert.ToInt32(sMinute), Convert.ToInt32(sSecond),
						Convert.ToInt32(sMsec));
				}
				catch
				{
					// A bad date part rejects the whole line; an empty sTrendSet marks rejection
					// in every later step.
					sTrendSet = "";
				}
			}
			// Check wether we need this value
			if (!fromfile && m_LastUpdate != TimeStamp)
			{
				// Example: interval 10000 and last accepted sample at 12:00:00; a sample at
				// 12:00:05 is 5000 ms later and is dropped, while one at 12:00:10 passes and
				// becomes the new anchor. File lines skip this check.
				if ( TimeStamp.Subtract(m_LastUpdate).TotalMilliseconds < m_TimeIntervall )
				{
					sTrendSet = "";
				}
				else
				{
					m_LastUpdate = TimeStamp;
				}
			}
			
			if (sTrendSet != "")
			{
				// The name was upper-cased above, so "out" also matches; any other set name
				// rejects the line.
				switch (sTrendSet)
				{
					case "OUT" :
						curveIndex = CCURVE_OUT;
						break;
					default :
						sTrendSet = "";
						break;
				}
			}
			if (sTrendSet != "")
			{
				try
				{
					// The text left after "=" is the value; if it does not parse, the line is
					// dropped.
					fDistance = DTMCommon.CToolFunctions.ToUltraFloat(data);
				}
				catch
				{
					sTrendSet = "";
				}
			}

			if (sTrendSet != "")
			{
				int SetIndex = 0;
				double TimeValue = 0;
				double IDist = 0;

				// The same chart time value is used as the x coordinate and is also the method's
				// return value.
				TimeValue = trendData.MakeTimeValue(
					(short)TimeStamp .Year, 
					(short)TimeStamp .Month,
					(short)TimeStamp .Day, 
					(short)TimeStamp.Hour, 
					(short)TimeStamp.Minute, 
					(short)TimeStamp.Second, 
					(short)TimeStamp.Millisecond);
				
				IDist = fDistance;
				// The x value is appended before the y value, one point each, to the same curve.
				trendData.AddXData(curveIndex, ref TimeValue , 1);
				trendData.AddYData(curveIndex, ref IDist, ref SetIndex, true, 1);
				// Only accepted points reach this call.
				KeepSample(TimeStamp, sTrendSet, data);
				time1 = TimeValue ;
			}
			return time1 ;
		}

		/// <summary>
		/// Deletes the data of all 11 curves and the kept samples, then sets the x range to a
		/// window from now to two minutes later.
		/// </summary>
		private void ClearTrend()
		{
			DateTime scaleTime = DateTime.Now;
			int i;
			
			for (i = 0; i < CANZCURVES; i++)
			{
				trendData.DeleteData(((TRVIEWERLib.enumCurveNumbers) i) );
			}
			m_Samples.Clear();

			trendData.XScActualRangeMin = trendData.MakeTimeValue(
				(short)scaleTime .Year, 
				(short)scaleTime .Month,
				(short)scaleTime .Day, 
				(short)scaleTime .Hour, 
				(short)scaleTime .Minute, 
				(short)scaleTime .Second, 
				(short)scaleTime .Millisecond);

			scaleTime = scaleTime.AddMinutes(2);
			
			trendData.XScActualRangeMax = trendData.MakeTimeValue(
				(short)scaleTime .Year, 
				(short)scaleTime .Month,
				(short)scaleTime .Day, 
				(short)scaleTime .Hour, 
				(short)scaleTime .Minute, 
				(short)scaleTime .Second, 
				(short)scaleTime .Millisecond);
		}

		/// <summary>
		/// Every state except disconnected enables the open button; a disconnect also clears the
		/// chart and the throttle.
		/// </summary>
		internal void OnConnectionStateChange(SDKTYPELIBLib.enumSDKConnectionState newstate)
		{
			bool bEnable = newstate != SDKTYPELIBLib.enumSDKConnectionState.eSDKConnectionState_Disconnected;
			switch (newstate)
			{
				case SDKTYPELIBLib.enumSDKConnectionState.eSDKConnectionState_Disconnected:
					m_LastUpdate = DateTime.MinValue;
					ClearTrend();
					break;
			}
			this.btOpen.Enabled = bEnable;
		}

		/// <summary>
		/// Reads the chosen file line by line into a cleared chart. The times of the first and last
		/// accepted lines become the x range; if no line is accepted, the range stays as ClearTrend
		/// set it.
		/// </summary>
		private void btOpen_Click(object sender, System.EventArgs e)
		{
			// Open file open dialog
			OpenFileDialog openFileDlg = new OpenFileDialog();
			openFileDlg.Filter = "Ultra Trend Files (*.utrend)|*.utrend";
			openFileDlg.FilterIndex = 1 ;
			openFileDlg.DefaultExt = "utrend";
			openFileDlg.CheckFileExists = true ;
			openFileDlg.CheckPathExists = true;
			openFileDlg.RestoreDirectory = true ;

			if(openFileDlg.ShowDialog() == DialogResult.OK)
			{
				double time1 = 0;
				double time2 = 0;
				double tmpTime = 0;
				Stream openFileStream = openFileDlg.OpenFile();
				Cursor.Current = Cursors.WaitCursor;
				if (openFileStream.CanRead)
				{
					string actLine ;
					System.IO.StreamReader reader =	new System.IO.StreamReader(openFileStream);
					// Set before clearing, so that OnUpdate knows to wipe the file data on the
					// next live update.
					m_DataFromFile = true;
					ClearTrend();
					while ((actLine = reader.ReadLine()) != null)
					{
						tmpTime = AddDataToTrend(actLine, true);
						// A return of 0 marks a rejected line and is left out of the range.
						if (tmpTime != 0)
						{
							if (time1 == 0)
							{
								time1 = tmpTime;
							}
							time2 = tmpTime;
						}
					}
					reader.Close();
				}
				openFileStream.Close();
				if (time1 != 0 && time2 != 0)
				{
					trendData.XScActualRangeMin = time1;
					trendData.XScActualRangeMax = time2 ;
				}
				Cursor.Current = Cursors.Default;
			}
		}
	}


	/// <summary>
	/// A COM-visible container that docks a header at the top, the about display in the middle and
	/// a thin panel at the bottom.
	/// </summary>
	[ComVisible(true), ProgId("IxviVex.AboutControl"), Guid("CB7AFCF5-B22E-46a6-B31A-09F246469AE7")]
	public class AboutControl : CWGuiControls.GenericControl.BaseContainerControl 
	{
		#region ComRegister

		/// <summary>
		/// Adds Control, MiscStatus, TypeLib and Version subkeys under the class's CLSID key.
		/// Version is Major.Minor of the assembly, e.g. 2.3.x gives "2.3", and "0.0" is written as
		/// "1.0".
		/// </summary>
		[System.Runtime.InteropServices.ComRegisterFunctionAttribute()]
		static void ComRegister(Type t )
		{
			string subkey = "CLSID\\" + t.GUID.ToString("B");
			// Opened writable, because every subkey below is created under it.
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey( subkey, true);

			try
			{
				rk.CreateSubKey( "Control" ).Close();

				Microsoft.Win32.RegistryKey rkmisc = rk.CreateSubKey("MiscStatus");
				try
				{
					rkmisc.SetValue("", "131457");
				}
				finally
				{
					if ( rkmisc != null )
						rkmisc.Close();
				}
            
				Microsoft.Win32.RegistryKey rktl = rk.CreateSubKey("TypeLib");
				try
				{
					Guid id = System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(t.Assembly);
					rktl.SetValue("",id.ToString("B"));
				}
				finally
				{
					if ( rktl != null )
						rktl.Close();
				}

				Microsoft.Win32.RegistryKey rkver = rk.CreateSubKey("Version");
				try
				{
					string version;
					System.Version V = t.Assembly.GetName().Version;
					version = String.Format("{0}.{1}",V.Major,V.Minor);
					if( version == "0.0" )
						version = "1.0";
					rkver.SetValue( "", version );
				}
				finally
				{
					if ( rkver != null ) 
						rkver.Close();
				}
			}
			finally
			{
				if ( rk != null ) 
					rk.Close();
			}
		}

		/// <summary>
		/// Removes the whole CLSID subtree, including the subkeys ComRegister added.
		/// </summary>
		[System.Runtime.InteropServices.ComUnregisterFunctionAttribute()]
		static void ComUnregister(Type t )
		{
			string subkey;
			subkey = "CLSID\\" + t.GUID.ToString("B" );
			Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree( subkey );
		}
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private IXVIVEX.DTMHeaderControl headerControl;
		private IXVIVEX.DisplayAbout ctrlAbout;
		private System.Windows.Forms.Panel panelBottom;

		public AboutControl() : base(false)
		{
			InitializeComponent();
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

		private void InitializeComponent()
		{
			this.headerControl = new IXVIVEX.DTMHeaderControl();
			this.ctrlAbout = new IXVIVEX.DisplayAbout();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// headerControl
			// 
			this.headerControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerControl.Location = new System.Drawing.Point(0, 0);
			this.headerControl.Name = "headerControl";
			this.headerControl.ShowBorder = false;
			this.headerControl.Size = new System.Drawing.Size(524, 88);
			this.headerControl.TabIndex = 0;
			this.headerControl.TabStop = false;
			// 
			// ctrlAbout
			// 
			this.ctrlAbout.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(218)), ((System.Byte)(225)));
			this.ctrlAbout.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlAbout.DisplayName = "MenuAbout";
			this.ctrlAbout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlAbout.Location = new System.Drawing.Point(0, 88);
			this.ctrlAbout.Name = "ctrlAbout";
			this.ctrlAbout.ShowBorder = true;
			this.ctrlAbout.ShowLogo = false;
			this.ctrlAbout.Size = new System.Drawing.Size(524, 308);
			this.ctrlAbout.TabIndex = 3;
			this.ctrlAbout.TabStop = false;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 392);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(524, 4);
			this.panelBottom.TabIndex = 4;
			// 
			// AboutControl
			// 
			this.Controls.Add(this.ctrlAbout);
			this.Controls.Add(this.headerControl);
			this.Controls.Add(this.panelBottom);
			this.Name = "AboutControl";
			this.Load += new System.EventHandler(this.Control_Load);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Both child controls are made visible when the control loads.
		/// </summary>
		private void Control_Load(object sender, System.EventArgs e)
		{
			this.headerControl .Visible = true;
			this.ctrlAbout .Visible = true;
		}
	}
}
