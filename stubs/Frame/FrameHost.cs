// Stand-in for the FDT frame application: the host's part and no more. It loads the DTM by its
// ProgId, drives its life cycle, sets the simulated device as the communication channel, runs
// one typed command per frame operation and prints what comes back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CWBaseDefinitions;
using CWGUICONTAINER;
using CyleNor;
using XPComponent.CustomSDK1Manager;

namespace FrameStandIn
{
    public class FrameHost : IDtmEvents
    {
        public const string DTM_PROGID = "IxviVex.ModDtmMain";
        public const string COMMUNICATION_REFERENCE = "IOLink-Port1";

        private TextWriter m_Output;
        private SimulatedDevice m_Device;
        private CWBaseDTM m_Dtm = null;
        private FDT_STATE m_State = FDT_STATE.UNDEFINED;
        private bool m_BlockFinished = false;
        private int m_InvokeCount = 0;
        private List<PFIOLINKGUIContainer> m_Views = new List<PFIOLINKGUIContainer>();

        public FrameHost(SimulatedDevice device, TextWriter output)
        {
            m_Device = device;
            m_Output = output;
        }

        public CWBaseDTM Dtm
        {
            get { return m_Dtm; }
        }

        public SimulatedDevice Device
        {
            get { return m_Device; }
        }

        public FDT_STATE State
        {
            get { return m_State; }
        }

        /// <summary>The containers of the open function views, the last opened last.</summary>
        public List<PFIOLINKGUIContainer> Views
        {
            get { return m_Views; }
        }

        /// <summary>
        /// Registers the installed components (the assemblies beside the frame), creates the DTM
        /// and gives it a new instance of its first device type.
        /// </summary>
        public void Start()
        {
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                m_Output.WriteLine("error: exception in the message loop: " + e.Exception);
            };
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try
                {
                    Assembly.LoadFrom(file);
                }
                catch (BadImageFormatException)
                {
                }
            }
            CreateDtm();
            XmlDocument info = new XmlDocument();
            info.LoadXml(m_Dtm.GetInformation());
            XmlElement deviceType = (XmlElement)info.SelectSingleNode("/DtmInformation/DtmDeviceType");
            if (deviceType == null || !m_Dtm.InitNew(deviceType.GetAttribute("Name")))
            {
                m_Output.WriteLine("error: the DTM offers no device type it can create");
                return;
            }
            m_Dtm.Config();
        }

        private void CreateDtm()
        {
            m_Dtm = (CWBaseDTM)ProgIdActivator.CreateInstance(DTM_PROGID);
            m_Dtm.Environment("FrameStandIn/" + COMMUNICATION_REFERENCE, this);
        }

        /// <summary>Runs one command line; false after quit.</summary>
        public bool Execute(string line)
        {
            string[] words = line.Trim().Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                return true;
            }
            string arg = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                return Run(words[0].ToLowerInvariant(), arg);
            }
            catch (Exception ex)
            {
                m_Output.WriteLine("error: " + ex.Message);
                return true;
            }
        }

        private bool Run(string command, string arg)
        {
            switch (command)
            {
                case "information":
                    m_Output.WriteLine(m_Dtm.GetInformation());
                    break;
                case "parameters":
                    m_Output.WriteLine(m_Dtm.GetParameters());
                    break;
                case "functions":
                    m_Output.WriteLine(m_Dtm.GetFunctions());
                    break;
                case "connect":
                    m_Dtm.SetCommunication(m_Device, COMMUNICATION_REFERENCE);
                    Wait(delegate { return m_State == FDT_STATE.CONNECTED || m_State == FDT_STATE.ALL_COMM_CLOSED; });
                    break;
                case "disconnect":
                    m_Dtm.Disconnect();
                    Wait(delegate { return m_State == FDT_STATE.ALL_COMM_CLOSED; });
                    break;
                case "upload":
                case "download":
                    m_BlockFinished = false;
                    if (command == "upload" ? m_Dtm.Upload() : m_Dtm.Download())
                    {
                        Wait(delegate { return m_BlockFinished; });
                    }
                    else
                    {
                        m_Output.WriteLine(command + " refused: not connected");
                    }
                    break;
                case "invoke":
                    m_InvokeCount++;
                    m_Output.WriteLine("invoke " + arg + ": " + m_Dtm.InvokeFunctionRequest("invoke" + m_InvokeCount, Convert.ToInt32(arg), ""));
                    break;
                case "documentation":
                    string doc = m_Dtm.GetDocumentation(Convert.ToInt32(arg));
                    m_Output.WriteLine(doc == null ? "documentation " + arg + ": false" : doc);
                    break;
                case "setparameters":
                    m_Output.WriteLine("setparameters: " + m_Dtm.SetParameters("", File.ReadAllText(arg)));
                    break;
                case "save":
                    File.WriteAllText(arg, m_Dtm.SaveToXml());
                    m_Output.WriteLine("saved " + arg);
                    break;
                case "load":
                    Load(File.ReadAllText(arg));
                    break;
                case "open":
                    Open(Convert.ToInt32(arg));
                    break;
                case "close":
                    if (m_Views.Count > 0)
                    {
                        m_Views[m_Views.Count - 1].CloseView();
                    }
                    break;
                case "language":
                    m_Dtm.SetLanguage(Convert.ToInt32(arg));
                    break;
                case "device":
                    DeviceCommand(arg);
                    break;
                case "wait":
                    Wait(delegate { return false; }, Convert.ToInt32(arg));
                    break;
                case "quit":
                    Quit();
                    return false;
                default:
                    m_Output.WriteLine("unknown command: " + command);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Shows the view of a function in a window, inside the container the DTM names; the
        /// window closes with the view.
        /// </summary>
        private void Open(int functionId)
        {
            XmlDocument functions = new XmlDocument();
            functions.LoadXml(m_Dtm.GetFunctions());
            XmlElement function = (XmlElement)functions.SelectSingleNode("/Functions/Function[@Id='" + functionId + "']");
            if (function == null || function.GetAttribute("ProgId") == "")
            {
                m_Output.WriteLine("function " + functionId + " has no view");
                return;
            }
            PFIOLINKGUIContainer container = (PFIOLINKGUIContainer)ProgIdActivator.CreateInstance(m_Dtm.ActiveX.ContainerProgId);
            Form window = new Form();
            window.Text = function.GetAttribute("Text");
            window.ClientSize = m_Dtm.ActiveX.ContainerSize;
            container.Dock = DockStyle.Fill;
            window.Controls.Add(container);
            container.Open(m_Dtm, functionId, function.GetAttribute("ProgId"));
            container.ViewClosed += delegate
            {
                m_Views.Remove(container);
                window.Close();
                m_Output.WriteLine("view closed: " + functionId);
            };
            window.FormClosing += delegate { container.CloseView(); };
            m_Views.Add(container);
            window.Show();
            Application.DoEvents();
            m_Output.WriteLine("view opened: " + functionId + " " + function.GetAttribute("ProgId"));
        }

        /// <summary>A saved instance comes back in a new DTM: the current one is released.</summary>
        private void Load(string xml)
        {
            m_Dtm.ReleaseDtm();
            m_State = FDT_STATE.UNDEFINED;
            CreateDtm();
            m_Output.WriteLine("load: " + m_Dtm.LoadFromXml(xml));
            m_Dtm.Config();
        }

        /// <summary>"device index" prints the simulated device's bytes, "device index hex" stores new ones.</summary>
        private void DeviceCommand(string arg)
        {
            string[] parts = arg.Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            int index = Convert.ToInt32(parts[0]);
            if (parts.Length > 1)
            {
                m_Device[index] = CWIoLinkCommunication.IOLinkXMLConverter.FromHex(parts[1].Replace(" ", ""));
            }
            byte[] data = m_Device[index];
            m_Output.WriteLine("device " + index + ": " + (data == null ? "-" : CWIoLinkCommunication.IOLinkXMLConverter.ToHex(data)));
        }

        public void Quit()
        {
            if (m_Dtm != null)
            {
                m_Dtm.ReleaseDtm();
                m_Dtm = null;
            }
        }

        /// <summary>Keeps the message loop running until the condition holds or the time is up.</summary>
        public static bool Wait(Func<bool> until, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        #region IDtmEvents

        void IDtmEvents.OnErrorMessage(string text)
        {
            m_Output.WriteLine("error message: " + text);
        }

        void IDtmEvents.OnInvokedFunctionFinished(string invokeId, bool result)
        {
            m_Output.WriteLine("function " + invokeId + " finished: " + result);
        }

        void IDtmEvents.OnParameterChanged(string tag)
        {
            m_Output.WriteLine("parameter changed: tag " + tag);
        }

        void IDtmEvents.OnFunctionChanged()
        {
            m_Output.WriteLine("functions changed: " + m_Dtm.GetFunctions());
        }

        void IDtmEvents.OnStateChanged(FDT_STATE state)
        {
            m_State = state;
            m_Output.WriteLine("state: " + state);
        }

        void IDtmEvents.OnUploadFinished(bool success)
        {
            m_BlockFinished = true;
            m_Output.WriteLine("upload finished: " + success);
        }

        void IDtmEvents.OnDownloadFinished(bool success)
        {
            m_BlockFinished = true;
            m_Output.WriteLine("download finished: " + success);
        }

        #endregion
    }
}
