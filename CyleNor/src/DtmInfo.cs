/*
 * Builds the XML texts a DTM hands to the frame: a catalogue entry holding DTM and device-type
 * headers, an instance parameter header, and the list of offered functions. Each builder owns its
 * own XmlDocument; InfoXml writes the header attributes, language and bus-category elements that
 * these builders share. A DeviceTypeInfo is built on its own and copied into the catalogue by
 * AddDeviceType. XmlSeeker works the other way and queries an XML text from the frame with
 * namespace prefixes bound.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using CWBaseDefinitions;

namespace CyleNor
{
    /// <summary>Writes the elements the information classes hand to the frame.</summary>
    internal class InfoXml
    {
        /// <summary>
        /// The date is written as year-month-day (for example 2024-03-05), and the access level is
        /// written as its enum name.
        /// </summary>
        internal static XmlElement Header(XmlDocument doc, string element, string name, string vendor, DTMACCESS access, string version, DateTime date)
        {
            XmlElement e = doc.CreateElement(element);
            e.SetAttribute("Name", name);
            e.SetAttribute("Vendor", vendor);
            e.SetAttribute("Access", access.ToString());
            e.SetAttribute("Version", version);
            e.SetAttribute("Date", date.ToString("yyyy-MM-dd"));
            return e;
        }

        internal static void AddLanguage(XmlElement parent, LANGUAGE_ID language)
        {
            XmlElement e = parent.OwnerDocument.CreateElement("Language");
            // The language enum is written as its numeric value, not as its name.
            e.SetAttribute("LCID", ((int)language).ToString());
            parent.AppendChild(e);
        }

        internal static void AddBusCategory(XmlElement parent, string guid, string name, COMMTYPE type)
        {
            XmlElement e = parent.OwnerDocument.CreateElement("BusCategory");
            e.SetAttribute("Guid", guid);
            e.SetAttribute("Name", name);
            e.SetAttribute("Type", type.ToString());
            parent.AppendChild(e);
        }
    }

    /// <summary>The DTM's catalogue entry: the DTM and the device types it serves.</summary>
    public class InformationInfo
    {
        private XmlDocument m_Doc = new XmlDocument();

        /// <summary>
        /// Must be called before AddDeviceType and ToXml, since those work on the root element this
        /// creates; a second call would try to add a second root.
        /// </summary>
        public void Initialize(string dtmName, string vendor, DTMACCESS access, string version, DateTime date)
        {
            m_Doc.AppendChild(InfoXml.Header(m_Doc, "DtmInformation", dtmName, vendor, access, version, date));
        }

        public void AddDeviceType(DeviceTypeInfo deviceType)
        {
            // ImportNode makes a deep copy, so a device type must be complete (icon, languages,
            // bus categories) before it is added; changes made afterwards do not reach the
            // catalogue.
            m_Doc.DocumentElement.AppendChild(m_Doc.ImportNode(deviceType.Element, true));
        }

        public string ToXml()
        {
            return m_Doc.OuterXml;
        }
    }

    /// <summary>One device type of the catalogue.</summary>
    public class DeviceTypeInfo
    {
        private XmlDocument m_Doc = new XmlDocument();

        public DeviceTypeInfo(string deviceName, string company, string description, string hardwareVersion, string softwareVersion, DTMACCESS access, string version, DateTime date)
        {
            XmlElement e = InfoXml.Header(m_Doc, "DtmDeviceType", deviceName, company, access, version, date);
            e.SetAttribute("Description", description);
            e.SetAttribute("HardwareVersion", hardwareVersion);
            e.SetAttribute("SoftwareVersion", softwareVersion);
            m_Doc.AppendChild(e);
        }

        public void AddBusCategory(string guid, string name, COMMTYPE type)
        {
            InfoXml.AddBusCategory(m_Doc.DocumentElement, guid, name, type);
        }

        public void AddLanguage(LANGUAGE_ID language)
        {
            InfoXml.AddLanguage(m_Doc.DocumentElement, language);
        }

        /// <summary>Embeds the icon file, base64 coded; a missing file leaves the icon out.</summary>
        public void SetIcon(string path)
        {
            // Each call with an existing file appends another Icon element holding the whole file.
            if (File.Exists(path))
            {
                XmlElement e = m_Doc.CreateElement("Icon");
                e.InnerText = Convert.ToBase64String(File.ReadAllBytes(path));
                m_Doc.DocumentElement.AppendChild(e);
            }
        }

        internal XmlElement Element
        {
            get { return m_Doc.DocumentElement; }
        }
    }

    /// <summary>The parameter header of a DTM instance.</summary>
    public class ParameterInfo
    {
        private XmlDocument m_Doc = new XmlDocument();

        /// <summary>
        /// Must precede the other members, which all work on the root element created here, Tag
        /// included.
        /// </summary>
        public void Initialize(string deviceName, string vendor, DTMACCESS access, string version, DateTime date)
        {
            m_Doc.AppendChild(InfoXml.Header(m_Doc, "DtmParameter", deviceName, vendor, access, version, date));
        }

        public void AddLanguage(LANGUAGE_ID language)
        {
            InfoXml.AddLanguage(m_Doc.DocumentElement, language);
        }

        public void AddBusCategory(string guid, string name, COMMTYPE type)
        {
            InfoXml.AddBusCategory(m_Doc.DocumentElement, guid, name, type);
        }

        public string Tag
        {
            set { m_Doc.DocumentElement.SetAttribute("Tag", value); }
        }

        public string ToXml()
        {
            return m_Doc.OuterXml;
        }
    }

    /// <summary>
    /// The functions a DTM offers. A function with a ProgId opens that view; one without
    /// arrives as a function request.
    /// </summary>
    public class FunctionInfo
    {
        private XmlDocument m_Doc = new XmlDocument();

        public FunctionInfo()
        {
            m_Doc.AppendChild(m_Doc.CreateElement("Functions"));
        }

        public void AddStandardFunction(APPLIDS applicationId, string description, string bitmap, FUNCTIONID standardFunction, LEVEL level, string progId)
        {
            AddStandardFunction(applicationId, description, bitmap, standardFunction, level, FEATURE.NONE, progId);
        }

        /// <summary>The function id is the application id.</summary>
        public void AddStandardFunction(APPLIDS applicationId, string description, string bitmap, FUNCTIONID standardFunction, LEVEL level, FEATURE feature, string progId)
        {
            // A standard function takes its enum name as its text and the application id as its
            // Id; for example, an application id with value 5 is written as Id="5".
            Add(standardFunction.ToString(), description, bitmap, (int)applicationId, level, feature, progId).SetAttribute("Standard", "true");
        }

        public void AddUserFunction(string text, string description, string bitmap, int functionId, LEVEL level, FEATURE feature, string progId)
        {
            Add(text, description, bitmap, functionId, level, feature, progId);
        }

        public string ToXml()
        {
            return m_Doc.OuterXml;
        }

        /// <summary>
        /// Each call appends a new Function element; two calls with the same id give two elements.
        /// </summary>
        private XmlElement Add(string text, string description, string bitmap, int functionId, LEVEL level, FEATURE feature, string progId)
        {
            XmlElement e = m_Doc.CreateElement("Function");
            e.SetAttribute("Id", functionId.ToString());
            e.SetAttribute("Text", text);
            e.SetAttribute("Description", description);
            e.SetAttribute("Bitmap", bitmap);
            e.SetAttribute("Level", level.ToString());
            e.SetAttribute("Feature", feature.ToString());
            e.SetAttribute("ProgId", progId);
            m_Doc.DocumentElement.AppendChild(e);
            return e;
        }
    }

    /// <summary>
    /// XPath over an FDT XML document: prefix x is the document's default namespace, fdt the
    /// FDT data-type namespace.
    /// </summary>
    public class XmlSeeker
    {
        public const string FDT_DATATYPES_NAMESPACE = "x-schema:FDTDataTypesSchema.xml";

        private XmlDocument m_Doc = new XmlDocument();
        private XmlNamespaceManager m_Namespaces;

        public XmlSeeker(string xml)
        {
            // A text that is not well-formed XML makes LoadXml throw here.
            m_Doc.LoadXml(xml);
            m_Namespaces = new XmlNamespaceManager(m_Doc.NameTable);
            // XPath matches unprefixed names only outside any namespace, so elements in the
            // document's default namespace must be written with x:, as in x:Root/x:Item.
            m_Namespaces.AddNamespace("x", m_Doc.DocumentElement.NamespaceURI);
            m_Namespaces.AddNamespace("fdt", FDT_DATATYPES_NAMESPACE);
        }

        /// <summary>The first node found, or null.</summary>
        public XmlNode SelectSingleNode(string xpath)
        {
            return m_Doc.SelectSingleNode(xpath, m_Namespaces);
        }
    }

    /// <summary>Licence handle of a DTM instance.</summary>
    public class License
    {
        public License()
        {
        }
    }
}
