/*
 * Keeps one parse string with an example text, a system-configuration flag and a ParseStringType,
 * and moves them to and from a ParseString XML element through the Config helpers.
 * InitializeViaXML fills an existing instance, GetClassConfigurationAsXML writes one out, and Copy
 * duplicates the four values. The Browsable attributes decide which properties a property grid
 * lists.
 */
using System;
using System.Xml.Linq;
using System.ComponentModel;
using ValdeFen.Common;

namespace ValdeFen.ApplStructure
{
    public class ParseStringClass
    {
        private string m_szParseString;
        private string m_szExample;
        private Config.ParseStringType m_nType;
        private bool m_bIsSystemConfig;

        /// <summary>
        /// Only the parse string and example are set here; the type keeps its enum default and the
        /// flag stays false until InitializeViaXML or a setter changes them.
        /// </summary>
        public ParseStringClass(string szParseString)
        {
            m_szParseString = szParseString;
            m_szExample = string.Empty;
        }

        public void InitializeViaXML(XElement xParseConfig)
        {
            if (xParseConfig.Name == "ParseString")
            {
                m_szParseString = xParseConfig.Value;
                m_bIsSystemConfig = Config.GetBoolXMLProperty(xParseConfig, "IsSystemConfig");
                m_szExample = Config.GetStringXMLProperty(xParseConfig, "Example");
                // Needs a Type attribute naming a ParseStringType member: a missing attribute
                // makes the Value access throw and an unknown name makes Enum.Parse throw, after
                // the three fields above were already overwritten.
                m_nType = (Config.ParseStringType)Enum.Parse(typeof(Config.ParseStringType), xParseConfig.Attribute("Type").Value);
            }
        }

        public XElement GetClassConfigurationAsXML()
        {
            XElement xParseString = new XElement("ParseString", m_szParseString);
            Config.AddXmlStringProperty(xParseString, "Example", m_szExample);
            Config.AddXmlBoolProperty(xParseString, "IsSystemConfig", m_bIsSystemConfig);
            Config.AddXmlStringProperty(xParseString, "Type", m_nType.ToString());
            return xParseString;
        }

        public ParseStringClass Copy()
        {
            return new ParseStringClass(m_szParseString) { ExampleString = ExampleString, IsSystemConfiguration = IsSystemConfiguration, ParseType = ParseType };
        }

        [Browsable(false)]
        public string ParseString
        {
            get { return m_szParseString; }
            set { m_szParseString = value; }
        }

        [Browsable(true)]
        public string ExampleString
        {
            get { return m_szExample; }
            set { m_szExample = value; }
        }

        [Browsable(true)]
        public bool IsSystemConfiguration
        {
            get { return m_bIsSystemConfig; }
            set { m_bIsSystemConfig = value; }
        }

        [Browsable(true)]
        public Config.ParseStringType ParseType
        {
            get { return m_nType; }
            set { m_nType = value; }
        }

        [Browsable(true)]
        public string CombinedString
        {
            // With ParseString "abc" and example "v1" this gives "abc (v1)"; an empty example
            // still yields "abc ()".
            get { return string.Format("{0} ({1})", m_szParseString, m_szExample); }
        }
    }
}
