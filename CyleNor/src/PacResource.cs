using System.Collections;
using System.IO;
using System.Xml;

namespace CyleNor
{
    /// <summary>
    /// Texts of the DTM in the current language, read from the resource file in the DTM's data
    /// folder:
    /// &lt;RESOURCES&gt;&lt;LANG ID="1033"&gt;&lt;ENTRY NAME="MenuHelp"&gt;Help...&lt;/ENTRY&gt;
    /// &lt;SCOPE ID="GLOBAL"&gt;&lt;ENTRY NAME="..."&gt;...&lt;/ENTRY&gt;&lt;/SCOPE&gt;&lt;/LANG&gt;&lt;/RESOURCES&gt;.
    /// LANG/@ID is the LCID. ENTRY elements directly under LANG have no scope. A text that is
    /// missing in the current language is "".
    /// </summary>
    public class PacResource
    {
        private Hashtable m_Texts = new Hashtable();
        private int m_LanguageId = 1033;

        /// <summary>A missing or unreadable file gives no texts.</summary>
        public PacResource(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(fileName);
            }
            catch (XmlException)
            {
                return;
            }
            foreach (XmlElement lang in doc.SelectNodes("/RESOURCES/LANG"))
            {
                string lcid = lang.GetAttribute("ID");
                foreach (XmlElement entry in lang.SelectNodes("ENTRY"))
                {
                    m_Texts[Key(lcid, "", entry.GetAttribute("NAME"))] = entry.InnerText;
                }
                foreach (XmlElement entry in lang.SelectNodes("SCOPE/ENTRY"))
                {
                    string scope = ((XmlElement)entry.ParentNode).GetAttribute("ID");
                    m_Texts[Key(lcid, scope, entry.GetAttribute("NAME"))] = entry.InnerText;
                }
            }
        }

        /// <summary>LCID of the language the texts are given in.</summary>
        public int LanguageId
        {
            get { return m_LanguageId; }
            set { m_LanguageId = value; }
        }

        public string GetResourceLabel(string entryName)
        {
            return GetResourceLabel("", entryName);
        }

        public string GetResourceLabel(string scope, string entryName)
        {
            string text = (string)m_Texts[Key(m_LanguageId.ToString(), scope, entryName)];
            return text == null ? "" : text;
        }

        private static string Key(string lcid, string scope, string entryName)
        {
            return lcid + "|" + scope + "|" + entryName;
        }
    }
}
