/*
 * Serves as the COM-visible DTM entry object that the host creates for this device family. The
 * constructor configures the GUI container, loads the device description list, creates the
 * communication and business-object modules and hands them to the base class. It also starts a
 * label module through the SDK manager and subscribes to language changes. The other overrides
 * describe parameters, functions and device types, send invoked functions to export or help, copy
 * the FDT tag into the business object and release the created modules. Localised strings come
 * from the resource table, with fallbacks wrapped in '#' when a label is missing.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

using CWBaseDefinitions;
using CyleNor;
using CWGuiControls;
using Microsoft.Win32;
using XPComponent.CustomSDK1Manager;
using DTMCommon;

namespace IXVIVEX
{
	[ProgId("IxviVex.ModDtmMain"),
	GuidAttribute("76926E49-2054-4AC7-912F-D70182FB98F2"),
	ComVisible(true)]
	public class ModDtmMain : CWDeviceDTM
    {
        private DTMComm m_Communication = null;
        private DTMBO m_BO = null;
        private License m_LicenseManager = null;
        private int m_LanguageId = 0;
        /// <summary>
        /// Created in the constructor from DtmDataPath and disposed and cleared in
        /// ReleaseComponents.
        /// </summary>
        private CDeviceDesriptionList m_DeviceDescriptionList = null;

        /// <summary>
        /// Runs during COM registration and adds three component category subkeys under this
        /// class's Implemented Categories key. The CLSID in the path must match the Guid attribute,
        /// and the key must already exist, since OpenSubKey returns null otherwise.
        /// </summary>
        [ComRegisterFunction()]
        public static void RegisterClass( string key )
        {
            RegistryKey k =
                Registry.ClassesRoot.OpenSubKey(
                "CLSID\\{76926E49-2054-4AC7-912F-D70182FB98F2}\\Implemented Categories", true );

            k.CreateSubKey( "{036D1490-387B-11D4-86E1-00E0987270B9}" );
            k.CreateSubKey( "{036D1493-387B-11D4-86E1-00E0987270B9}" );
            k.CreateSubKey( "{036D1495-387B-11D4-86E1-00E0987270B9}" );
            k.Close();
        }
        
        /// <summary>
        /// Removes the same three subkeys; RegistryKey.DeleteSubKey throws ArgumentException if one
        /// is already gone.
        /// </summary>
        [ComUnregisterFunction()]
        public static void UnregisterClass( string key )
        {
            RegistryKey k =
                Registry.ClassesRoot.OpenSubKey(
                "CLSID\\{76926E49-2054-4AC7-912F-D70182FB98F2}\\Implemented Categories", true );

            k.DeleteSubKey( "{036D1490-387B-11D4-86E1-00E0987270B9}" );
            k.DeleteSubKey( "{036D1493-387B-11D4-86E1-00E0987270B9}" );
            k.DeleteSubKey( "{036D1495-387B-11D4-86E1-00E0987270B9}" );
            k.Close();
        }
		#region constructor / destructor / initialize

        public ModDtmMain()
		{
			Tracer.TraceIn();

            Configuration.ExportMode = default(CWBaseDefinitions.EXPORT);
            Configuration.ContainerProgId = "CWGUICONTAINER.PFIOLINKGUIContainer";
            Configuration.ContainerGuid = "F5234A82-8B6C-4BBD-AEB2-F27A82BFBFDC";
            Configuration.ContainerWidth = 604;
            Configuration.ContainerHeight = 524;

            // An empty list only produces a message box, and construction continues.
            m_DeviceDescriptionList = new CDeviceDesriptionList(Tracer,DtmDataPath);
            if (m_DeviceDescriptionList.Count <= 0)
               MessageBox.Show("Devicelist could not be initialized!");
            m_Communication = new DTMComm(Tracer);
            m_BO = new DTMBO();

            // Hands the communication and business-object instances to the base class; a false
            // return is likewise only reported.
            if (!InitializeComponents(m_Communication, m_BO))
                MessageBox.Show("Environment could not be initialized!");
            m_LicenseManager = new License();

            // The component is registered under "SDKManager" and read back; the label module is
            // started only if it implements ICompModuleProvider.
            Components.AddComponent("SDKManager", new XPCustomManager());
            IComponent comp = Components.GetComponent("SDKManager");
            ICompModuleProvider modprov = null;
            if (comp is ICompModuleProvider)
            {
                modprov = (ICompModuleProvider)comp;
                modprov.StartModule("LabelModule", "PFUSDKLabelModule.PFULabelModule", "", 0);
            }

            // LanguageChanged rebuilds the function list so menu labels follow the new language.
            Delegates.DelegateLanguageChanged += new DelegateLanguageChanged(LanguageChanged);

            Tracer.TraceOut();
		}

	
	
        /// <summary>
        /// Resolves and fills the text through GetLangStringMsg before raising the error event.
        /// </summary>
        internal void ErrorMessage(string resname, string filltext)
        {
            string errtxt = GetLangStringMsg(resname, filltext);
            Events.OnErrorMessage(errtxt);
        }
        /// <summary>
        /// Looks the label up in the resources; when it is empty, a built-in text is used and
        /// wrapped in '#'. Each '|'-separated piece of filltext then replaces %s1, %s2, ... in
        /// turn. Example: "MsgCommunicationError" with no resource and filltext "timeout" gives
        /// "#Communication error timeout#". The loop ends only once NextString has emptied
        /// filltext.
        /// </summary>
        internal string GetLangStringMsg(string resname, string filltext)
        {
            string long_text = "";
            string s;
            int i = 0;

            long_text = Resource.GetResourceLabel(resname);

            if (long_text == "")
            {
                switch (resname)
                {
                    case "MsgCommunicationError":
                        long_text = "Communication error %s1";
                        break;
                    default:
                        long_text = "Unknown message: " + resname;
                        break;
                }

                long_text= "#" + long_text + "#";
            }

            while (filltext != "")
            {
                i++;
                s = CToolFunctions.NextString(ref filltext, "|");
                long_text = long_text.Replace("%s" + i.ToString().Trim(), s);
            }
            return long_text;
        }
        /// <summary>
        /// A missing label falls back to deftext wrapped in '#', for example "#Service#".
        /// </summary>
        internal string GetLangString(string resname, string deftext)
        {
            string long_text = "";

            long_text = Resource.GetResourceLabel(resname);

            if (long_text == "")
            {
                long_text = "#" + deftext + "#";
            }

            return long_text;
        }

        internal CDeviceDesriptionList DeviceDescriptionList
        {
            get { return m_DeviceDescriptionList; }
        }

		/// <summary>
		/// Announces English and German, the IO-Link bus category and the current tag from the
		/// NORMAL dataset, and always returns true.
		/// </summary>
		protected override bool CalculateParameters(ref ParameterInfo ParameterInfo)
		{
			bool Val = false;

			Tracer.TraceIn();
			ParameterInfo.Initialize(DtmDeviceName, "Sample Instruments GmbH", DTMAccessType,
				                     DTMConsts.CDEV_VERSION, DTMConsts.CDEV_DATE);
			
			ParameterInfo.AddLanguage(LANGUAGE_ID.EN);
			ParameterInfo.AddLanguage(LANGUAGE_ID.DE);

            ParameterInfo.AddBusCategory("2C4CD8B8-D509-4ECB-94A7-019F12569C8B", "IO-LINK", default(COMMTYPE));

            ParameterInfo.Tag = BOModule.GetObject(DATASET.NORMAL, (int)DTMBO.VAR.Tag).String;
            Val = true;

			Tracer.TraceOut();
			return Val;
		}

		/// <summary>
		/// The lock bitmap is read from the DTM data path under a fixed file name.
		/// </summary>
		protected override void OnConfigured()
		{
			Tracer.TraceIn();
			ActiveX.SetLockBGColor(DTMConsts.CCOLOR_DEFBACKCOLOR.R, DTMConsts.CCOLOR_DEFBACKCOLOR.G, DTMConsts.CCOLOR_DEFBACKCOLOR.B);
			ActiveX.SetLockBitmap(DtmDataPath + "\\ONLINEWINDOWENG.BMP", false);
			Tracer.TraceOut();
		}

		/// <summary>
		/// Registers three standard controls by ProgID and three user functions with localised menu
		/// texts. The Help entry has no control ProgID; HandleIDtm_InvokeFunctionRequest handles
		/// its id, CFUNCID_HELP, instead. Always returns true.
		/// </summary>
		protected override bool CalculateFunctions(ref FunctionInfo FuncInfo) 
		{
			bool Val = false;
			
			Tracer.TraceIn();

			FuncInfo.AddStandardFunction(APPLIDS.PARAMCONTROL, "", "", FUNCTIONID.OBJECTPROPERTIES, LEVEL.CUSTOM,  "IxviVex.ParameterControl");
			FuncInfo.AddStandardFunction(APPLIDS.TRENDCONTROL, "", "", FUNCTIONID.TRENDVIEW, LEVEL.CUSTOM,  "IxviVex.TrendControl");
			FuncInfo.AddStandardFunction(APPLIDS.DIAGCONTROL, "", "", FUNCTIONID.DIAGNOSTICS, LEVEL.CUSTOM,
				                         FEATURE.ONLINE, "IxviVex.DiagnosisControl");

            FuncInfo.AddUserFunction(GetLangString(DTMBO.VAR.MenuService.ToString(), "Service"),"" ,"",
                                     (int)FUNCTION.SERVICE, LEVEL.CUSTOM, FEATURE.ONLINE,
                                     "IxviVex.ServiceControl");
            FuncInfo.AddUserFunction(GetLangString(DTMBO.VAR.MenuHelp.ToString(), "Help..."), "", "",
                                     DTMConsts.CFUNCID_HELP, LEVEL.CUSTOM, default(FEATURE),
                                     "");
            FuncInfo.AddUserFunction(GetLangString(DTMBO.VAR.MenuAbout.ToString(), "About ..."), "", "",
                                     (int)FUNCTION.ABOUT, LEVEL.CUSTOM, FEATURE.ONLINE, 
                                     "IxviVex.AboutControl");
			Val = true;

			Tracer.TraceOut();
			return Val;
		}

        /// <summary>
        /// The business object is notified only after the base class has loaded the data.
        /// </summary>
        protected override void Handle_LoadPersistentData(System.Collections.Hashtable xmlres)
        {
            Tracer.TraceIn();

            base.Handle_LoadPersistentData(xmlres);

            m_BO.OnPersistentDataLoaded();

            Tracer.TraceOut();
        }
        /// <summary>
        /// Returns true for any device name.
        /// </summary>
        protected override bool CheckLicense(string DtmDeviceName)
        {
            bool ok = false;
            Tracer.TraceIn();
            ok = true;
            Tracer.TraceOut();
            return ok;
        }

        protected override void UncheckLicense()
        {
            Tracer.TraceIn();
            Tracer.TraceOut();
        }

        /// <summary>
        /// References are dropped and the device list is disposed before base.ReleaseComponents
        /// runs.
        /// </summary>
        protected override bool ReleaseComponents()
        {
            m_Communication = null;
            m_BO = null;
            m_LicenseManager = null;
            if (m_DeviceDescriptionList != null)
            {
                m_DeviceDescriptionList.Dispose();
                m_DeviceDescriptionList = null;
            }
            return base.ReleaseComponents();
        }
		#endregion
    
        /// <summary>
        /// Export runs synchronously, but its result is reported through OnInvokedFunctionFinished
        /// as well as returned. Help only returns its result, and any other id returns false.
        /// </summary>
        protected override bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall)
        {
            bool Val = false;
            Tracer.TraceIn();
            

            bool bAsync = false;
            string s = "";
            CExportImportDeviceData deviceData = null;

            switch (functionId)
            {
                case DTMConsts.CFUNCID_EXPORT://export
                    deviceData = new CExportImportDeviceData(Tracer,this);
                    Val = deviceData.ExportToFile();
                    deviceData = null;
                    bAsync = true;
                    break;
                case DTMConsts.CFUNCID_HELP:
                    // $(LCID) becomes the language id in uppercase hex, for example 1031 gives
                    // "407". If that file is missing, the default help file is used without a
                    // further existence check.
                    s = ((DTMBO)BOModule).HelpFile.Replace("$(LCID)", LanguageId.ToString("X"));
                    if (!File.Exists(s))
                    {
                        s = ((DTMBO)BOModule).DefHelpFile.Replace("$(LCID)", LanguageId.ToString("X"));
                    }
                    Val = CToolFunctions.RunShellExecute(s);
                    break;
            }

            if (bAsync)
            {
                Events.OnInvokedFunctionFinished(invokeId, Val);
            }
            Tracer.TraceOut();
            return Val;
        }

        protected override void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo)
        {
            Tracer.TraceIn();


            string[] names = null;
            DtmInfo.Initialize("DK12", "Sample Instruments GmbH", DTMAccessType, DTMConsts.CDEV_VERSION, DTMConsts.CDEV_DATE);


            // Adds one device type per name; a null list adds none.
            names = m_DeviceDescriptionList.GetDeviceNameList();
            if (names != null)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    DtmInfo.AddDeviceType(DTMConsts.GetDTMInfo(names[i], DtmDataPath));
                }
            }
            Tracer.TraceOut();

        }


        /// <summary>
        /// Only CFUNCID_PARAMETER produces documentation; for other ids the ref argument is left
        /// unchanged and false is returned.
        /// </summary>
        protected override bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId,
                                                                   ref string strXMLFDTDocumentation)
        {
            bool ok = false;
            Tracer.TraceIn();

            string s="";
            switch (functionId)
            {
                case DTMConsts.CFUNCID_PARAMETER:
                    s = "modEHStandardmodule_PrintParameter";
                    break;
            }
            if (s != "")
            {
                strXMLFDTDocumentation = CreateDocumentation(DtmDeviceName, s, DATASET.NORMAL);
                ok = true;
            }
            Tracer.TraceOut();
            return ok;
        }
        protected override bool HandleIDtmParameter_SetParameters(string parameterPath, string FdtXmlDocument)
        {
            bool Val = false;
            Tracer.TraceIn();

            XmlSeeker xml = new XmlSeeker(FdtXmlDocument);
            System.Xml.XmlNode n = null;

            // When the FDT document has a tag attribute, it is stored in the business object and
            // marked MODIFIED before the base class processes the rest of the document.
            n = xml.SelectSingleNode("//x:FDT/x:DtmDevice/@fdt:tag");
            if (n != null)
            {
                CWGenericDataType o = m_BO.GetObject(DATASET.NORMAL, (int)DTMBO.VAR.Tag);
                o.Value = n.InnerText;
                o.Status = OBJECT_STATUS.MODIFIED;
            }
            Val = base.HandleIDtmParameter_SetParameters(parameterPath, FdtXmlDocument);
            Tracer.TraceOut();
            return Val;
        }

        /// <summary>
        /// Stores the new id and recalculates the function list so menu texts from GetLangString
        /// follow the language.
        /// </summary>
        private void LanguageChanged(int languageId)
        {
            Tracer.TraceIn();
            m_LanguageId = languageId;
            RecalculateFunctions(true);
            Tracer.TraceOut();
        }
     }
}
