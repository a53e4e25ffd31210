/*
 * Holds the DTM's fixed identity and lookup values: device names and id bytes, ISDU indices and
 * sub-indices, LED color codes, resource message keys, user-function ids, COM ids of the GUI
 * controls and the allowed input characters. GetDTMInfo assembles the identity values into a
 * DeviceTypeInfo. GetVersion fills the version fields from the executing assembly when the type is
 * initialized.
 */
using System;
using System.Windows.Forms;
using CyleNor;
using CWBaseDefinitions;
using System.Runtime.InteropServices;
namespace DTMCommon
{
	/// <summary>
	/// Values used as attribute arguments must be compile-time constants, so the COM ids are const;
	/// colors and the version strings are static readonly because they are computed at runtime.
	/// </summary>
	[ComVisible(false)]
		internal class DTMConsts
	{



		#region DEVICEDEFS
		// General Device Info
		public const string CCLASSID		= "76926E49-2054-4AC7-912F-D70182FB98F2";	// GUID from dll
		public const string CPROGID        	= "IxviVex"; 						// Progid from COM interface
		public const string CDEV_MODULE     = "DK12";							// Module name IOLINK | PACTWARE
		public const string CREGBASE       = @"SOFTWARE\SELBERO\DORDEVEL+QUADALIO\DTMS\IxviVex";
		public static readonly string CDEV_ICON = "IXVIVEX.ico";
		public const string CDEV_COMPANY   = "DORDEVEL+QUADALIO GmbH";		
		public static readonly DateTime CDEV_DATE = new DateTime(2004,1,1);

		/// <summary>
		/// Both fields come from the same GetVersion call on the same assembly, so they always hold
		/// equal text.
		/// </summary>
		public static readonly string CDEVDTM_VERSION = GetVersion();//different versions for PW and Devcom2000
		public static readonly string CDEV_VERSION    = GetVersion();


		/// <summary>
		/// Each id byte is kept separately; joining the two vendor bytes high-first with
		/// Bit.MakeWord gives 0x0001.
		/// </summary>
		public const byte CDEV_VENDORID1	= 0x00;
		public const byte CDEV_VENDORID2	= 0x01;
		public const byte CDEV_DEVICEID1	= 0x10;
		public const byte CDEV_DEVICEID2	= 0x01;
		public const byte CDEV_DEVICEID3	= 0x00;

		/// <summary>
		/// FromArgb with three arguments yields an opaque color with alpha 255.
		/// </summary>
		public static readonly System.Drawing.Color CCOLOR_TOBEWRITTEN = System.Drawing.Color.FromArgb(195, 196, 224);
		public static readonly System.Drawing.Color CCOLOR_DEFBACKCOLOR = System.Drawing.SystemColors.ControlDark;
		public static readonly System.Drawing.Color CCOLOR_PFCOLOR = System.Drawing.Color.FromArgb(0, 64, 128);
		#endregion



		#region ISDUINDICES
		// Parameter Index
		public const ushort CINDEX_STANDARD = 0x00;
		public const ushort CINDEX_SYSTEMCOMMAND = 0x02;
		public const ushort CINDEX_VENDOR = 0x10;
		public const ushort CINDEX_PRODUCTNAME = 0x12;
		public const ushort CINDEX_PRODUCTID = 0x13;
		public const ushort CINDEX_PRODUCTTEXT = 0x14;
		public const ushort CINDEX_SERIALNUMBER = 0x15;
		public const ushort CINDEX_HARDWAREVERSION = 0x16;
		public const ushort CINDEX_FIRMWAREVERSION = 0x17;
		public const ushort CINDEX_APPLICATIONSPECIFICNAME = 0x18;
		/// <summary>
		/// The DEVICE_INDICES enum repeats 0x20, 0x21, 0x24, 0x28, 0x68, 0x70 and 0x73 as its own
		/// literals, so changing a value here does not carry over to it.
		/// </summary>
		public const ushort CINDEX_ERRORCOUNT = 0x20;
		public const ushort CINDEX_LASTEVENT = 0x21;
		public const ushort CINDEX_DEVICESTATUS = 0x24;
		public const ushort CINDEX_PROCESSDATA   = 0x28;
		public const ushort CINDEX_THRESHOLDON = 0x50;
		public const ushort CINDEX_THRESHOLDOFF = 0x51;
		public const ushort CINDEX_EMITTERCOLOR = 0x55;
		public const ushort CINDEX_TEACHMODE= 0x68;
		public const ushort CINDEX_TEACHRESULT= 0x69;
		public const ushort CINDEX_TEACHVALUEMARK= 0x6a;
		public const ushort CINDEX_TEACHVALUEBACKGROUND= 0x6b;
		public const ushort CINDEX_OUTPUTMODE= 0x70;
		public const ushort CINDEX_LOCALOPERATION= 0x71;
		public const ushort CINDEX_OPERATIONCONTROL= 0x72;
		public const ushort CINDEX_LOCALCONTROLSTATE= 0x73;
		public const ushort CINDEX_LOCATORINDICATIONCONTROL= 0x7F;
		public const ushort CINDEX_USERTAG1 = 0xC0;
		public const ushort CINDEX_USERTAG2 = 0xC1;

		// Parameter SubIndex
		public const byte CSUBINDEX_IOLINKMINCYLCETIME = 0x02;
		public const byte CSUBINDEX_IOLINKPROTOCOLVERSION = 0x04;
		public const byte CSUBINDEX_IOLINKDATAINPUT = 0x05;
		public const byte CSUBINDEX_IOLINKDATAOUTPUT = 0x06;

		public const byte CSUBINDEX_VENDOR_ID1 = 0x07;
		public const byte CSUBINDEX_VENDOR_ID2 = 0x08;
		public const byte CSUBINDEX_DEVICE_ID1 = 0x09;
		public const byte CSUBINDEX_DEVICE_ID2 = 0x0A;
		public const byte CSUBINDEX_DEVICE_ID3 = 0x0B;
		public const byte CSUBINDEX_FUNCTION_ID1 = 0x0C;
		public const byte CSUBINDEX_FUNCTION_ID2 = 0x0D;

		// possible colors of luminescent LEDs compare CINDEX_EMITTERCOLOR
		public const int CLECCOLOR_GRAY = 0;
		public const int CLECCOLOR_YELLOW = 1;
		public const int CLECCOLOR_GREEN = 2;
		public const int CLECCOLOR_BLUE = 3;
		public const int CLECCOLOR_WHITE = 4;
		public const int CLECCOLOR_RED = 5;
		/// <summary>
		/// Blinking codes are a base color plus flag bits: 129 = CLECCOLOR_FLASH (128) + yellow
		/// (1), and 193 = 128 + CLECCOLOR_FLASH_MODE1 (64) + 1. ANDing with CLECCOLOR_COLOR (15)
		/// recovers the base color, so 194 &amp; 15 = 2, green.
		/// </summary>
		public const int CLECCOLOR_YELLOW_BLINK = 129;
		public const int CLECCOLOR_GREEN_BLINK = 130;
		public const int CLECCOLOR_YELLOW_BLINK1 = 193;
		public const int CLECCOLOR_GREEN_BLINK1 = 194;

		#endregion
		/// <summary>
		/// Both flags sit above the four color bits, so they never overlap codes 0 to 5.
		/// </summary>
		public const int CLECCOLOR_FLASH = 128;
		public const int CLECCOLOR_FLASH_MODE1 = 64;
		// mask for colors of base LEDs
		public const int CLECCOLOR_COLOR = 15;


		//MESSAGE STRINGS
		public const string CMSG_COMMUNICATIONERROR = "MsgCommunicationError";
		/// <summary>
		/// If one of these keys is passed to CToolFunctions.ShowErrorMessage and the resource lacks
		/// the entry, the user sees the key wrapped in '#', such as "#MsgReadError#".
		/// </summary>
		public const string CMSG_READERROR = "MsgReadError";
		public const string CMSG_WRITEERROR = "MsgWriteError";
		public const string CMSG_SETPORTERROR = "MsgSetPortError";
		public const string CMSG_OPENPORTERROR = "MsgOpenPortError";
		public const string CMSG_RESETTODEFAULTS = "MsgResetToDefaults";
		public const string CMSG_RESETDEVICE = "MsgResetDevice";
		public const string CMSG_STORECONFIGURATION = "MsgStoreConfiguration";
		public const string CMSG_RESTORECONFIGURATION = "MsgRestoreConfiguration";

		// GUI/Function IDs
		public const int CFUNCID_CONFIGURATION = 100;
		public const int CFUNCID_PARAMETER = 105;
		/// <summary>
		/// FUNCTION.ABOUT and FUNCTION.SERVICE repeat 110 and 160 as literals, so changing
		/// CFUNCID_ABOUT or CFUNCID_SERVICE leaves the enum unchanged.
		/// </summary>
		public const int CFUNCID_ABOUT = 110;
		public const int CFUNCID_DISTANCE = 120;
		public const int CFUNCID_TREND = 125;
		public const int CFUNCID_DIAGNOSIS = 130;
		public const int CFUNCID_EXPORT = 140;
		public const int  CFUNCID_MONITOR = 150;
		public const int CFUNCID_SERVICE = 160;
		public const int  CFUNCID_HELP = 190;

		public const string CGUIEMBED_GENERAL = "PFIGUI.EHGenericDtmGui";
		public const string CGUI_PROGID_PARAMETER = "IxviVex.ParameterControl";
		public const string CGUI_CLASSID_PARAMETER  = "305AECCE-E3B5-44DF-A69F-0CE7A7086028";
		public const string CGUI_PROGID_ABOUT = "IxviVex.AboutControl";
		public const string CGUI_CLASSID_ABOUT = "CB7AFCF5-B22E-46A6-B31A-09F246469AE7";
		/// <summary>
		/// TrendControl uses this pair in its Guid and ProgId attributes, and its ComRegister and
		/// ComUnregister write and delete the CLSID key taken from that Guid; changing the class id
		/// moves that key.
		/// </summary>
		public const string CGUI_PROGID_TREND  = "IxviVex.TrendControl";
		public const string CGUI_CLASSID_TREND  = "5B4856A8-BBC4-4DD8-9B6A-200EF9D7849F";
		public const string CGUI_PROGID_DIAGNOSIS  = "IxviVex.DiagnosisControl";
		public const string CGUI_CLASSID_DIAGNOSIS  = "B7523A06-37EC-4DEB-94B2-7C2A6B47BD91";
		public const string CGUI_PROGID_SERVICE  = "IxviVex.ServiceControl";
		public const string CGUI_CLASSID_SERVICE  = "4CDC5F87-BA4C-4598-A2AB-6B8A3DF35782";
		public const string CGUIBASE_GENRAL = "CWBaseDTMGuiContainer.CWGuiContainer2";





		//valid chars
		public static readonly string CVALIDDECCHARS = "0123456789.,";
		/// <summary>
		/// CVALIDDECCHARS admits both '.' and ',' as a separator, and neither set contains '-'.
		/// </summary>
		public static readonly string CVALIDINTCHARS = "0123456789";






		internal static DeviceTypeInfo GetDTMInfo(string devname, string datapath)
		{			

			// The three empty strings, read-write access, CDEVDTM_VERSION and CDEV_DATE fill the
			// remaining constructor fields, and a new object is built on every call.
			DeviceTypeInfo info = new DeviceTypeInfo(devname, CDEV_COMPANY, "" , "", "",
				DTMACCESS.READWRITE, CDEVDTM_VERSION, CDEV_DATE);

			// One IO-Link bus category over a serial link, followed by neutral and German
			// languages.
			info.AddBusCategory("2C4CD8B8-D509-4ECB-94A7-019F12569C8B", "IO-LINK", COMMTYPE.SERIAL);

			info.AddLanguage(LANGUAGE_ID.Neutral);
			info.AddLanguage(LANGUAGE_ID.German);
	
			// datapath "res" gives "res\IXVIVEX.ico"; a datapath that already ends in a backslash
			// gets a second one.
			info.SetIcon(datapath + "\\" + CDEV_ICON);
			return info;
		}

        private static string GetVersion()
        {
            System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Version ver = currentAssembly.GetName().Version;
            return (ver.Major.ToString()+ "."+ver.Minor.ToString()+ "."+ver.Revision.ToString());
        }

	}
}
