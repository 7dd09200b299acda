/*
 * NUnitCategory holds a category's name, writable flag and resource tag, and moves them to and
 * from an XML element using the property names that Initialize and CurrentConfigurationAsXML
 * share. NUnit keeps only the Name string of a category when it builds the category's base unit.
 */
using System;
using System.Xml.Linq;
using System.ComponentModel;

using ValdeFen.Common;
using static ValdeFen.Common.Config;

namespace ValdeFen.ApplStructure
{
	/// <summary>
	/// A new unit category enables definition of new measurement units.
	/// </summary>
	public class NUnitCategory : GlobalizedObject
	{
		private bool m_bIsWritable;
		private string m_szName;
		private string m_szTag;

		/// <summary>
		/// IsWritable starts false and the tag starts empty until Initialize or the setters change
		/// them.
		/// </summary>
		public NUnitCategory(string szName)
		{
			m_szName = szName;
			m_szTag = string.Empty;
		}

		#region Public methods

		public void Initialize(XElement xConfig)
		{
			// Every exception is swallowed, so a failure leaves the fields read before it changed
			// and the rest unchanged, with no error reported.
			try
			{
				m_szName = Config.GetStringXMLProperty(xConfig, "Name");
				m_bIsWritable = Config.GetBoolXMLProperty(xConfig, "IsWritable");
				// When no Tag attribute exists, the tag keeps its previous value, which is empty
				// after construction.
				if (xConfig.Attribute("Tag") != null)
				{
					m_szTag = Config.GetStringXMLProperty(xConfig, "Tag");
				}
			}
			catch(Exception)
			{
			}
		}

		public static XElement DefaultConfig()
		{
			XElement xRoot = new XElement("Category");

			Config.AddXmlStringProperty(xRoot, "Name", "");
			Config.AddXmlBoolProperty(xRoot, "IsWritable", false);
			Config.AddXmlStringProperty(xRoot, "Tag", "");
			
			return xRoot;
		}

		public XElement CurrentConfigurationAsXML()
		{
			// Starts from the DefaultConfig template, so the output uses the same property names
			// Initialize reads.
			XElement xConfigXML = NUnitCategory.DefaultConfig();
			
			Config.AddXmlStringProperty(xConfigXML, "Name", m_szName);
			Config.AddXmlBoolProperty(xConfigXML, "IsWritable", m_bIsWritable);
			Config.AddXmlStringProperty(xConfigXML, "Tag", m_szTag);

			return xConfigXML;
		}
		#endregion

		#region Public properites

		[Browsable(false)]
		public bool IsWritable
		{
			get{ return m_bIsWritable; }
			set{ m_bIsWritable = value; }
		}

		[Browsable(false)]
		public string Name
		{
			get{ return m_szName; }
			set{ m_szName = value; }
		}

		[Browsable(false)]
		public string ResourceTag
		{
			get{ return m_szTag; }
			set{ m_szTag = value; }
		}
		#endregion
	}
}
