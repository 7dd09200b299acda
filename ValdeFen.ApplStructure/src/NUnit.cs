/*
 * NUnit maps values between an internal base value and a displayed value with the linear rule
 * display = base * factor + constant, and uses the inverse rule to convert back. A unit can be
 * built in three ways: from an XML element, as a derived unit that takes its decimal places and
 * category from an existing unit, or as the base and central unit of a category.
 * CurrentConfigurationAsXML writes the same property names that Initialize reads, so Copy
 * round-trips a unit through XML. Numerator and denominator are kept only as display names and are
 * looked up through ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits on every read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;

using ValdeFen.Common;
using static ValdeFen.Common.Config;

namespace ValdeFen.ApplStructure
{
	/// <summary>
	/// Dynamic unit class for measurement units.
	/// </summary>
	public class NUnit : GlobalizedObject
	{
		public NUnit(XElement xConfig)
		{
			if (m_cszName != null)
				m_cszName.Clear();

			// Initialize appends each ParseName entry to this list instead of replacing it, so the
			// list must exist and be empty before the call.
			m_cszName = new List<string>();

			this.Initialize(xConfig);
		}

		/// <summary>
		/// With factor 1 and the default constant 0, GetVisualValue and GetBaseValue return their
		/// input unchanged. The display tag, category, numerator and denominator all stay null.
		/// </summary>
		public NUnit(string szUnitName)
		{
			m_cszName = new List<string> { szUnitName };
			m_fFactor = 1;
		}

		/// <summary>
		/// Builds a non-base unit that takes its decimal places and category from objBaseUnit, so
		/// objBaseUnit must not be null. Factor 1 and constant 0 make it convert exactly like its
		/// base unit until Factor or Constant are changed.
		/// </summary>
		public NUnit(string szUnitName, string szUnitDisplayName, NUnit objBaseUnit)
		{
			if (m_cszName != null)
				m_cszName.Clear();

			m_cszName = new List<string>();

			m_bIsBase = false;
			m_bIsCentralUnit = false;
			m_fConstant = 0;
			m_fFactor = 1;
			m_nDecimalPlaces = objBaseUnit.DecimalPlaces;
			m_szCategory = objBaseUnit.Category;
			m_cszName.Add(szUnitName);
			m_szUnitTag = szUnitDisplayName;
			m_bIsWritable = true;
			m_fBaseValue = 0;
			m_nAccuType = AccumulationType.AC_TYPE_NONE;
			m_szDenominator = "ND";
			m_szNumerator = "ND";
		}

		/// <summary>
		/// Builds the base and central unit of a category with 2 decimal places. Only the
		/// category's Name is kept, not a reference to the category object.
		/// </summary>
		public NUnit(string szUnitName, string szUnitDisplayName, NUnitCategory objCategory)
		{
			if (m_cszName != null)
				m_cszName.Clear();

			m_cszName = new List<string>();

			m_bIsBase = true;
			m_bIsCentralUnit = true;
			m_fConstant = 0;
			m_fFactor = 1;
			m_nDecimalPlaces = 2;
			m_szCategory = objCategory.Name;
			m_cszName.Add(szUnitName);
			m_szUnitTag = szUnitDisplayName;
			m_bIsWritable = true;
			m_fBaseValue = 0;
			m_nAccuType = AccumulationType.AC_TYPE_NONE;
			m_szDenominator = "ND";
			m_szNumerator = "ND";
		}

		public void Initialize(XElement xConfig)
		{
			try
			{
				if (xConfig.Elements("ParseName") != null)
				{
					// Each ParseName child adds one name. Calling Initialize twice on the same
					// unit therefore adds the names again and leaves duplicates.
					foreach (XElement xProp in xConfig.Elements("ParseName"))
					{
						m_cszName.Add(Config.GetStringXMLProperty(xProp, "Name"));
					}
				}

				m_szUnitTag = Config.GetStringXMLProperty(xConfig, "DisplayName");
				m_nDecimalPlaces = (short)Config.GetInt32XMLProperty(xConfig, "DecimalPlaces");
				m_fFactor = Config.GetDoubleXMLProperty(xConfig, "Factor");
				m_fConstant = Config.GetDoubleXMLProperty(xConfig, "Constant");
				m_bIsBase = Config.GetBoolXMLProperty(xConfig, "IsBase");
				m_bIsCentralUnit = Config.GetBoolXMLProperty(xConfig, "IsCentral");
				m_bIsWritable = Config.GetBoolXMLProperty(xConfig, "IsWritable");
				// The AccuType text must match an AccumulationType member name exactly. Otherwise
				// Enum.Parse throws, and the catch block below passes that exception on.
				m_nAccuType = (AccumulationType)Enum.Parse(typeof(AccumulationType), Config.GetStringXMLProperty(xConfig, "AccuType"));
				m_szNumerator = Config.GetStringXMLProperty(xConfig, "Num");
				m_szDenominator = Config.GetStringXMLProperty(xConfig, "Den");
			}
			catch(Exception)
			{
				// The exception is rethrown unchanged. A failure partway through leaves the names
				// and properties read before it in place, and every later field keeps its previous
				// value.
				throw;
			}
		}

		/// <summary>
		/// Builds a template with every property empty or false. CurrentConfigurationAsXML starts
		/// from this template, and Category, BaseValue and IsSystemUnit are not among its
		/// properties.
		/// </summary>
		public static XElement DefaultConfig()
		{
			XElement xRoot = new XElement("Unit");

			Config.AddXmlStringProperty(xRoot, "DisplayName", string.Empty);
			Config.AddXmlStringProperty(xRoot, "DecimalPlaces", string.Empty);
			Config.AddXmlStringProperty(xRoot, "Factor", string.Empty);
			Config.AddXmlStringProperty(xRoot, "Constant", string.Empty);
			Config.AddXmlBoolProperty(xRoot, "IsBase", false);
			Config.AddXmlBoolProperty(xRoot, "IsCentral", false);
			Config.AddXmlBoolProperty(xRoot, "IsWritable", false);
			Config.AddXmlStringProperty(xRoot, "AccuType", string.Empty);
            Config.AddXmlStringProperty(xRoot, "Num", string.Empty);
			Config.AddXmlStringProperty(xRoot, "Den", string.Empty);
			
			return xRoot;
		}

		public XElement CurrentConfigurationAsXML()
		{
			XElement xConfigXML = NUnit.DefaultConfig();
			XElement xParseName;

			Config.AddXmlStringProperty(xConfigXML, "DisplayName", m_szUnitTag);
			Config.AddXmlStringProperty(xConfigXML, "DecimalPlaces", m_nDecimalPlaces.ToString());
			Config.AddXmlDoubleProperty(xConfigXML, "Factor", m_fFactor);
			Config.AddXmlDoubleProperty(xConfigXML, "Constant", m_fConstant);
			Config.AddXmlBoolProperty(xConfigXML, "IsBase", m_bIsBase);
			Config.AddXmlBoolProperty(xConfigXML, "IsCentral", m_bIsCentralUnit);
			Config.AddXmlBoolProperty(xConfigXML, "IsWritable", m_bIsWritable);
			Config.AddXmlStringProperty(xConfigXML, "AccuType", m_nAccuType.ToString());
            Config.AddXmlStringProperty(xConfigXML, "Num", m_szNumerator);
			Config.AddXmlStringProperty(xConfigXML, "Den", m_szDenominator);

			// Each name becomes its own ParseName child holding a Name property, which is the form
			// Initialize reads back.
			foreach (string szParseName in m_cszName)
			{
				xParseName = new XElement("ParseName");
				Config.AddXmlStringProperty(xParseName, "Name", szParseName);
				// The XElement copy constructor adds a copy of the element, so the xParseName
				// variable can be reused for the next name.
				xConfigXML.Add(new XElement(xParseName));
			}

			return xConfigXML;
		}

		/// <summary>
		/// Copies this Unit.
		/// </summary>
		/// <returns>A copy of this unit.</returns>
		public NUnit Copy()
		{
			NUnit objCopy = new NUnit(this.CurrentConfigurationAsXML());
			// Category is not part of the XML configuration, so it is copied separately here.
			// BaseValue and IsSystemUnit are not copied and keep their defaults in the copy.
			objCopy.Category = this.Category;

			return objCopy;
		}

		/// <summary>
		/// Overriden for an easy display in UI lists.
		/// </summary>
		/// <returns>The display unit.</returns>
		public override string ToString()
		{
			return m_szUnitTag;
		}

		/// <summary>
		/// Translates the internal base value into a visual value.
		/// </summary>
		/// <param name="fBaseValue">Base value to be translated.</param>
		/// <returns>Visual value.</returns>
		public double GetVisualValue(double fBaseValue)
		{
			// For example, with factor 1 and constant 273.15, a base value of 20 becomes 293.15.
			// With factor 1000, a base value of 0.002 becomes 2.
			return (fBaseValue * m_fFactor + m_fConstant);
		}

		/// <summary>
		/// Translates a given value in the current display unit into internal base value.
		/// </summary>
		/// <param name="fDisplayValue">Value displayed in the display unit.</param>
		/// <returns>Internal base value.</returns>
		public double GetBaseValue(double fDisplayValue)
		{
			// This is the inverse of GetVisualValue: (293.15 - 273.15) / 1 gives 20. A factor of 0
			// makes the double division return an infinity or NaN instead of throwing.
			return ((fDisplayValue - m_fConstant) / m_fFactor);
		}

		/// <summary>
		/// Translates the internal base value into a string with configured decimal places.
		/// </summary>
		/// <param name="fBaseValue">Base value.</param>
		/// <returns>Visual value as a string in the display unit and with configured decimal places.</returns>
		public string GetVisualValueString(double fBaseValue)
		{
			double fValue = GetVisualValue(fBaseValue);
			// Only the returned text is limited to the configured decimal places, using the format
			// from Config.IDP. GetVisualValue itself returns the unrounded value.
			return fValue.ToString(Config.IDP(m_nDecimalPlaces));
		}

		public double Convert2BaseValue(double fValue)
		{
			// Uses the same formula as GetBaseValue.
			return (fValue - m_fConstant) / m_fFactor;
		}

		#region Public properties
		/// <summary>
		/// Gets or sets the value of the unit in its display measurement unit.
		/// </summary>
		[Browsable(false)]
		public double DisplayValue
		{
			get
			{
				// Math.Round uses round-half-to-even by default and throws if m_nDecimalPlaces is
				// outside 0 to 15.
				return (System.Math.Round(m_fBaseValue * m_fFactor + m_fConstant, m_nDecimalPlaces));
			}

			set
			{
				// Stores the unrounded inverse, so a value read back can differ from the value
				// set. For example, with factor 1000 and 2 decimals, setting 1.234 stores 0.001234
				// and reads back as 1.23.
				m_fBaseValue = ((value - m_fConstant) / m_fFactor);
			}
		}

		[Browsable(false)]
		public string UnitString
		{
			get
			{
				// For a tag "l" and 2 decimals this gives "[l], 2".
				return String.Format("[{0}], {1}", m_szUnitTag, m_nDecimalPlaces.ToString());
			}
		}

		[Browsable(false)]
		public List<string> Name
		{
			// Returns the list itself, so any change made through this property changes this
			// unit's parse names.
			get{ return m_cszName; }
			set{ m_cszName = value; }
		}

		[Browsable(false)]
		public short DecimalPlaces
		{
			get{ return m_nDecimalPlaces; }
			set{ m_nDecimalPlaces = value; }
		}

		/// <summary>
		/// Each ba-prefixed property is the Browsable(true) counterpart of a hidden property and
		/// reads and writes the same field, so an edit in a property view changes the same state.
		/// </summary>
		[GlobalDescription("Decimal Places")]
		[GlobalCategory("Unit Properties")]
		[ReadOnly(false)]
		[Browsable(true)]
		public short baDecimalPlaces
		{
			get { return m_nDecimalPlaces; }
			set { m_nDecimalPlaces = value; }
		}

		[Browsable(false)]
		public bool IsBase
		{
			get{ return m_bIsBase; }
			set{ m_bIsBase = value; }
		}

		[Browsable(false)]
		public string Category
		{
			get{ return m_szCategory; }
			set{ m_szCategory = value; }
		}

		[Browsable(false)]
		public string DisplayUnit
		{
			get{ return m_szUnitTag; }
			set{ m_szUnitTag = value; }
		}

		[Browsable(true)]
		[GlobalCategory("Unit Properties")]
		[ReadOnly(false)]
		[GlobalDescription("Unit")]
		public string baDisplayUnit
		{
			get { return m_szUnitTag; }
			set { m_szUnitTag = value; }
		}

		[Browsable(false)]
		public double Factor
		{
			get{ return m_fFactor; }
			set{ m_fFactor = value; }
		}

		[GlobalCategory("Unit Properties")]
		[GlobalDescription("Factor")]
		[Browsable(true)]
		[ReadOnly(false)]
		public double baFactor
		{
			get { return m_fFactor; }
			set { m_fFactor = value; }
		}

		[Browsable(false)]
		public double Constant
		{
			get{ return m_fConstant; }
			set{ m_fConstant = value; }
		}

		[Browsable(true)]
		[GlobalDescription("Constant")]
		[GlobalCategory("Unit Properties")]
		[ReadOnly(false)]
		public double baConstant
		{
			get { return m_fConstant; }
			set { m_fConstant = value; }
		}

		[Browsable(false)]
		public double BaseValue
		{
			get{ return m_fBaseValue; }
			set{ m_fBaseValue = value; }
		}

		[Browsable(false)]
		public bool IsSystemUnit
		{
			get{ return m_bIsSystemUnit; }
			set{ m_bIsSystemUnit = value; }
		}

		[Browsable(false)]
		public bool IsCentralUnit
		{
			get{ return m_bIsCentralUnit; }
			set{ m_bIsCentralUnit = value; }
		}

		[Browsable(false)]
		public bool IsWritable
		{
			get{ return m_bIsWritable; }
			set{ m_bIsWritable = value; }
		}

		[Browsable(false)]
		public AccumulationType AccuType
		{
			get{ return m_nAccuType; }
			set{ m_nAccuType = value; }
		}

		[GlobalDescription("Decimal Places")]
		[GlobalCategory("Unit Properties")]
		[ReadOnly(false)]
		[Browsable(true)]
		public string baAccuType
        {
			get 
			{
				// Maps the enum to resource labels. Any value not listed shows the same label as
				// AC_TYPE_NONE.
				switch (m_nAccuType)
				{
					case AccumulationType.AC_TYPE_NONE:
						return ResPropLabels.baNotDefined;
					case AccumulationType.AC_TYPE_SUM:
						return ResPropLabels.baSum;
					case AccumulationType.AC_TYPE_VOL:
						return ResPropLabels.baVol;
					default:
						return ResPropLabels.baNotDefined;
				}
			}
			set
			{
				// Compares the text against the resource labels. Any text that matches neither the
				// Vol nor the Sum label sets AC_TYPE_NONE.
				if (value == ResPropLabels.baVol)
					m_nAccuType = AccumulationType.AC_TYPE_VOL;
				else if (value == ResPropLabels.baSum)
					m_nAccuType = AccumulationType.AC_TYPE_SUM;
				else
					m_nAccuType = AccumulationType.AC_TYPE_NONE;
			}
		}

		[Browsable(false)]
		public NUnit Numerator
		{
			get
			{
				// The unit is looked up by its stored display name on every read, so the result
				// follows whichever unit carries that name at the time of the read.
				return ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(m_szNumerator);
			}
			set
			{
				// Only the display name is stored, and assigning null throws when DisplayUnit is
				// read.
				m_szNumerator = value.DisplayUnit;
			}
		}

		[GlobalDescription("Decimal Places")]
		[GlobalCategory("Unit Properties")]
		[ReadOnly(false)]
		[Browsable(true)]
		public NUnit baNumerator
		{
			get
			{
				return ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(m_szNumerator);
			}
			set
			{
				m_szNumerator = value.DisplayUnit;
			}
		}

		[Browsable(false)]
		public NUnit Denominator
		{
			get
			{
				return ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(m_szDenominator);
			}
			set
			{
				m_szDenominator = value.DisplayUnit;
			}
		}

		[Browsable(true)]
		[GlobalDescription("Decimal Places")]
		[GlobalCategory("Unit Properties")]
		[ReadOnly(false)]
		public NUnit baDenominator
		{
			get
			{
				return ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(m_szDenominator);
			}
			set
			{
				m_szDenominator = value.DisplayUnit;
			}
		}

		[Browsable(false)]
		public string VolUnit
		{
			get 
			{
				// AC_TYPE_NONE and any unlisted type give "ND". AC_TYPE_SUM gives this unit's own
				// display name. AC_TYPE_VOL gives the numerator's display name.
				switch (m_nAccuType)
				{
					case AccumulationType.AC_TYPE_NONE:
						return "ND";
					case AccumulationType.AC_TYPE_SUM:
						return this.DisplayUnit;
					case AccumulationType.AC_TYPE_VOL:
						// Numerator does a fresh lookup each time, so this runs the lookup twice.
						// When the lookup returns null, the unit's own display name is used
						// instead.
						if (Numerator != null)
						{
							return Numerator.DisplayUnit;
						}
						else
						{
							return this.DisplayUnit;
						}
					default:
						return "ND";
				}
			}
		}

		#endregion

		/// <summary>
		/// The names the unit is parsed by, stored as ParseName entries in XML.
		/// </summary>
		private List<string> m_cszName;
		/// <summary>
		/// The current value in the base unit, used by DisplayValue and BaseValue. It is not part
		/// of the XML configuration.
		/// </summary>
		private double m_fBaseValue;
		//Accuracy of the display value in as number of decimal places
		private short m_nDecimalPlaces;
		//Factor of regarding the unit.
		//Example: Litre as a factor of 1000 if m^3 is the base unit.
		private double m_fFactor;
		//Constant adapting the unit.
		//Example: Temperature Kelvin has a constant of 273.15 if Celcius is the base unit
		private double m_fConstant;
		//Display name of the unit
		private string m_szUnitTag;
		//Flag if the unit is the base unit of its category
		private bool m_bIsBase;
		//Category the unit belongs to
		private string m_szCategory;
		//Flag if the unit is a system unit
		private bool m_bIsSystemUnit;
		/// <summary>
		/// Read from and written to the IsCentral property.
		/// </summary>
		private bool m_bIsCentralUnit;
		private bool m_bIsWritable;
		/// <summary>
		/// Decides what baAccuType and VolUnit return.
		/// </summary>
		private AccumulationType m_nAccuType;
		/// <summary>
		/// Display names of other units, not references. The constructors set both to "ND".
		/// </summary>
		private string m_szNumerator;
		private string m_szDenominator;
	}
}
