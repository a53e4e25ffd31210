/*
 * Loads the device catalogue from DEVICELIST.XML in a given directory into a table of device
 * descriptions keyed by name. CDeviceDesriptionList builds the path, parses the XML, and creates
 * one CDeviceDesription per DEVICE element under the first DEVICES element. It passes its own
 * directory to each description, which turns the file attributes into full paths. Loading happens
 * once, in the constructor.
 */
namespace IXVIVEX
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Xml;
    using System.Runtime.InteropServices;
    using CyleNor;

    [ComVisibleAttribute(false)]
    internal class CDeviceDesription : DTMBaseClass
    {
        #region Life cycle

        /// <summary>
        /// Each attribute is optional, and a missing one leaves its field at the empty-string
        /// default. datapath is prepended as it is, so it must already end in a separator: datapath
        /// "C:\dev\" with HelpFile="a.chm" gives HelpFilename "C:\dev\a.chm".
        /// </summary>
        public CDeviceDesription(CWTracer tracer, XmlElement deviceelement, string datapath) : base(tracer)
        {
            if (deviceelement.HasAttribute("Name"))
            {
                m_DeviceName = deviceelement.GetAttribute("Name");
            }

            if (deviceelement.HasAttribute("DeviceId"))
            {
                m_DeviceId = deviceelement.GetAttribute("DeviceId");
            }

            if (deviceelement.HasAttribute("DefValues"))
            {
                m_DefFilename = deviceelement.GetAttribute("DefValues");
                // An empty attribute stays empty rather than becoming the bare directory, so
                // callers can test for "" to see that no file was given. The same holds for the
                // file attributes below.
                if (m_DefFilename != "")
                {
                    m_DefFilename = datapath + m_DefFilename;
                }
            }

            if (deviceelement.HasAttribute("RangeValues"))
            {
                m_RangeFilename = deviceelement.GetAttribute("RangeValues");
                if (m_RangeFilename != "")
                {
                    m_RangeFilename = datapath + m_RangeFilename;
                }
            }

            if (deviceelement.HasAttribute("HelpFile"))
            {
                m_HelpFilename = deviceelement.GetAttribute("HelpFile");
                if (m_HelpFilename != "")
                {
                    m_HelpFilename = datapath + m_HelpFilename;
                }
            }

            if (deviceelement.HasAttribute("DefaultHelpFile"))
            {
                m_DefHelpFilename = deviceelement.GetAttribute("DefaultHelpFile");
                if (m_DefHelpFilename != "")
                {
                    m_DefHelpFilename = datapath + m_DefHelpFilename;
                }
            }
        }

        #endregion


        #region Dispose

        /// <summary>
        /// Only strings are held, so there is nothing to release; returning true lets the base
        /// class suppress finalization.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            return true;
        }

        #endregion


        #region Accessor

        internal string DeviceName
        {
            get { return m_DeviceName; }
        }

        internal string DeviceId
        {
            get { return m_DeviceId; }
        }

        internal string DefFilename
        {
            get { return m_DefFilename; }
        }

        internal string RangeFilename
        {
            get { return m_RangeFilename; }
        }

        internal string HelpFilename
        {
            get { return m_HelpFilename; }
        }

        internal string DefHelpFilename
        {
            get { return m_DefHelpFilename; }
        }

        #endregion


        #region member variables

        string m_DeviceName = "";
        string m_DeviceId = "";
        string m_DefFilename = "";
        string m_RangeFilename = "";
        string m_HelpFilename = "";
        string m_DefHelpFilename = "";

        #endregion
    }

    [ComVisibleAttribute(false)]
    internal class CDeviceDesriptionList : DTMBaseClass
    {
        #region Constant

        const string CDEVICELISTFILE = "DEVICELIST.XML";

        #endregion


        #region Life cycle

        /// <summary>
        /// The table is filled here and never reloaded. A missing or unparsable file gives an empty
        /// list instead of an exception from the load step.
        /// </summary>
        public CDeviceDesriptionList(CWTracer tracer, string devicelistdir) : base(tracer)
        {
            LoadDeviceList(devicelistdir);
        }

        #endregion


        #region Dispose

        /// <summary>
        /// On explicit disposal the table is cleared before it is dropped; from the finalizer it is
        /// only dropped. If Clear throws, false is returned and the table is kept, though the base
        /// class still marks the object disposed.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            bool done = false;

            if (disposing)
            {
                try
                {
                    m_DeviceList.Clear();
                    done = true;
                }
                catch
                {
                    //
                }
            }
            else
            {
                done = true;
            }

            if (done)
            {
                m_DeviceList = null;
            }

            return done;
        }

        #endregion


        #region Public interface
        
        /// <summary>
        /// Names come from the Hashtable keys, so they follow the table's enumeration order, not
        /// the file order. Returns null after disposal and an empty array when no device was
        /// loaded.
        /// </summary>
        internal string[] GetDeviceNameList()
        {
            string[] namelist = null;
                
            if (!IsDisposed)
            {
                int i = 0;

                namelist = new string[m_DeviceList.Count];
                foreach (string s in m_DeviceList.Keys)
                {
                    namelist[i++] = s;
                }
            }

            return namelist;
        }

        /// <summary>
        /// Lookup uses the exact Name attribute with the Hashtable's default case-sensitive
        /// comparison. An unknown name or a disposed list gives null.
        /// </summary>
        internal CDeviceDesription GetDescriptionByName(string devicename)
        {
            CDeviceDesription description = null;

            if (!IsDisposed)
            {
                if (m_DeviceList.Contains(devicename))
                {
                    description = m_DeviceList[devicename] as CDeviceDesription;
                }
            }

            return description;
        }

        internal int Count
        {
            get
            {
                if (!IsDisposed)
                {
                    return m_DeviceList.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion
       

        #region Private functions

        void LoadDeviceList(string devicelistdir)
        {
            string filepath = "";

            // The table exists before any check, so the other members find a table even when the
            // file is missing.
            m_DeviceList = new Hashtable();

            // Build valid path
            if (devicelistdir.Length > 0  &&  !devicelistdir.EndsWith("\\"))
            {
                // A backslash is added only to a non-empty directory. "C:\dev" becomes "C:\dev\",
                // while "" stays empty, and the file is then looked up relative to the current
                // directory.
                devicelistdir += "\\";
            }
            filepath = devicelistdir + CDEVICELISTFILE;

            if (File.Exists(filepath))
            {
                XmlDocument doc = new XmlDocument();
                XmlElement listnode = null;
                CDeviceDesription des = null;

                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched during loading.
                doc.XmlResolver = null;

                try
                {
                    doc.Load(filepath);
                }
                catch (Exception ex)
                {
                    // A parse error is traced and leaves doc null, which skips the rest and leaves
                    // the list empty.
                    doc = null;
                    Tracer.Exception(TRACE_MODULE.CMS_UNDEFINED, ex);
                }

                if (doc != null)
                {
                    // > DEVICES
                    listnode = (XmlElement)doc.DocumentElement.SelectSingleNode("//DEVICES");
                    // "//DEVICES" selects the first DEVICES element anywhere in the document;
                    // without one, nothing is loaded.
                    if (listnode != null)
                    {
                        // > > DEVICE
                        foreach (XmlNode des_node in listnode.ChildNodes)
                        {
                            XmlElement des_element = des_node as XmlElement;
                            if (des_element != null  &&  des_element.Name == "DEVICE")
                            {
                                des = new CDeviceDesription(Tracer, des_element, devicelistdir);
                                // Devices without a Name are dropped. For a repeated name only the
                                // first entry is kept, so later duplicates in the file are
                                // ignored.
                                if (des.DeviceName != "")
                                {
                                    if (!this.m_DeviceList.ContainsKey(des.DeviceName))
                                    {
                                        this.m_DeviceList.Add(des.DeviceName, des);
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        #endregion


        #region member variables

        Hashtable m_DeviceList = null;

        #endregion
    }
}
