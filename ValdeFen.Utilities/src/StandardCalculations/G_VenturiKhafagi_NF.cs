/*
 * Holds a two-value channel geometry, a maximum height and a contraction width, tagged as
 * Khafagi_Venturi_NF, and moves these values between XML, property-grid properties and display
 * tables. Initialize fills the fields from the "Geometry" child of a config element and marks the
 * object configured. GetXMLRepresentation writes the fields back, and Copy clones through that XML
 * round trip, so the object must be configured before either gives a useful result. The explicit
 * IStdProfiles members forward to these methods and build the parameter and visualisation tables
 * for the profile.
 */
using System;
using System.Xml.Linq;
using static ValdeFen.Common.Config;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using System.Collections;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using System.Data;
using System.Drawing;
using ValdeFen.Utils;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;
    //---------------------------------------------------------------------------
    /// <summary>
    /// Class for the khafagi venturi type without flumes.
    /// </summary>
    /// <seealso cref="ValdeFen.Utilities.StandardCalculations.G_Schema_NF"/>
    //---------------------------------------------------------------------------
    public class G_VenturiKhafagi_NF : G_Schema_NF, IStdProfiles
    {
        /// <summary>
        /// Width at the contraction, read from and written to the "Width" property of the Geometry
        /// element; the maximum height is kept in the inherited m_fMaxHeight.
        /// </summary>
        private double m_fContractionWidth;

        //---------------------------------------------------------------------------
        /// <summary>
        /// Standard constructor for G_VenturiKhafagi_NF
        /// </summary>
        //---------------------------------------------------------------------------
        public G_VenturiKhafagi_NF()
        {
            m_bIsConfigured = false;
            // Tags the instance with its geometry type; the object stays unconfigured until
            // Initialize finds a Geometry element.
            m_nType = ValdeFen.Common.Config.Geometries.Khafagi_Venturi_NF;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Initialized the geometry form an xml config file.
        /// </summary>
        /// <param name="xConfig"> Xml configuration file of the geometry. </param>
        //---------------------------------------------------------------------------
        public new void Initialize(XElement xConfig)
        {
            // The base overload handles the shared part of the config for this geometry type; the
            // flag is cleared right after, so it reflects only whether the Geometry element below
            // was found.
            Initialize(xConfig, ValdeFen.Common.Config.Geometries.Khafagi_Venturi_NF);
            m_bIsConfigured = false;

            XElement objGeometry = xConfig.Element("Geometry");

            //assign class members
            if (objGeometry != null)
            {
                // Both values are taken as stored, in metres according to the defaults below, and
                // are not range-checked here.
                m_fMaxHeight = Config.GetDoubleXMLProperty(objGeometry, ValdeFen.Common.Config.CalcControlNames.Height.ToString());
                m_fContractionWidth = Config.GetDoubleXMLProperty(objGeometry, ValdeFen.Common.Config.CalcControlNames.Width.ToString());

                // Without a Geometry element the flag stays false, so GetXMLRepresentation returns
                // null and Copy returns an unconfigured clone.
                m_bIsConfigured = true;
            }
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Give the default XML Config File for the class G_VenturiKhafagi_NF
        /// </summary>
        /// <returns> Default XML Element</returns>
        //---------------------------------------------------------------------------
        public new static XElement DefaultXMLConfig()
        {
            // Starts from the shared schema for this geometry type and adds the two geometry
            // values only if that schema has a Geometry element.
            XElement xItemBase = G_Schema_NF.DefaultXMLSchema(Geometries.Khafagi_Venturi_NF);
            XElement objGeometry = xItemBase.Element("Geometry");

            //assign class members
            if (objGeometry != null)
            {
                // Defaults are 1.0 m maximum height and 0.4 m contraction width; the width matches
                // the one DefaultValues reports.
                Config.AddXmlDoubleProperty(objGeometry, ValdeFen.Common.Config.CalcControlNames.Height.ToString(), 1.0d); //Meters
                Config.AddXmlDoubleProperty(objGeometry, ValdeFen.Common.Config.CalcControlNames.Width.ToString(), 0.4d); //Meters
            }

            return xItemBase;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Gives back all the tipical parameters with default values for this class.
        /// </summary>
        /// <returns> Hashtable with all parameters with default values. </returns>
        //---------------------------------------------------------------------------
        static public Hashtable DefaultValues()
        {
            Hashtable default_table = new Hashtable();

            // Builds a metre unit object from the application's unit catalogue and sets its base
            // value to the default width, so callers get both the number and its unit.
            NUnit cWidth = new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            cWidth.BaseValue = 0.4d;

            // Only the width is listed, keyed by the control-name enum value; the maximum height
            // has no entry here.
            default_table.Add(Config.CalcControlNames.Width, cWidth);

            return default_table;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Gives back a XML representation, more explanations see interface
        /// </summary>
        /// <returns> XML representation </returns>
        //---------------------------------------------------------------------------
        public new XElement GetXMLRepresentation()
        {
            // Returning null lets callers such as Copy detect an unconfigured geometry.
            if (!m_bIsConfigured) return null;

            // The base representation supplies the common content; this geometry's height and
            // width are then added to its Geometry child.
            XElement objXML = base.GetXMLRepresentation();
            XElement objGeometry = objXML.Element("Geometry");

            //assign class members
            if (objGeometry != null)
            {
                Config.AddXmlDoubleProperty(objGeometry, ValdeFen.Common.Config.CalcControlNames.Height.ToString(), m_fMaxHeight);
                Config.AddXmlDoubleProperty(objGeometry, ValdeFen.Common.Config.CalcControlNames.Width.ToString(), m_fContractionWidth);
            }

            return objXML;
        }

        private G_VenturiKhafagi_NF Copy()
        {
            // Clones by serialising this object and initialising a fresh instance from that XML,
            // so only state written by GetXMLRepresentation carries over; an unconfigured source
            // gives an unconfigured copy.
            var objCopy = new G_VenturiKhafagi_NF();
            XElement xConfig = this.GetXMLRepresentation();
            if (xConfig != null)
                objCopy.Initialize(xConfig);
            return objCopy;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Property to handle the maximum height
        /// </summary>
        //---------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        public double MaxHeight
        {
            set { m_fMaxHeight = value; }
            get { return m_fMaxHeight; }
        }

        /// <summary>
        /// baHMax and MaxHeight share the same field; only the ba-prefixed property is browsable,
        /// so it is the one shown in property grids under the geometry category.
        /// </summary>
        [System.ComponentModel.Browsable(true), GlobalCategoryAttribute("catGeometry"), GlobalDescriptionAttribute("descGeometry")]
        public double baHMax
        {
            set { m_fMaxHeight = value; }
            get { return m_fMaxHeight; }
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Property to handle the width of the contraction
        /// </summary>
        //---------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        public double ContractionWidth
        {
            set { m_fContractionWidth = value; }
            get { return m_fContractionWidth; }
        }

        /// <summary>
        /// Same pairing as for the height: ContractionWidth is for code and baContractionWidth for
        /// the property grid, and both are backed by m_fContractionWidth.
        /// </summary>
        [GlobalDescriptionAttribute("descGeometry")]
        [System.ComponentModel.Browsable(true), GlobalCategoryAttribute("catGeometry")]
        public double baContractionWidth
        {
            set { m_fContractionWidth = value; }
            get { return m_fContractionWidth; }
        }

        #region IStdProfiles Members


        void IStdProfiles.Initialize(XElement XConfig)
        {
            this.Initialize(XConfig);
        }

        XElement IStdProfiles.GetDefaultXMLConfig()
        {
            return DefaultXMLConfig();
        }

        XElement IStdProfiles.GetCurrentXMLConfig()
        {
            return GetXMLRepresentation();
        }

        DataTable IStdProfiles.GetConfigParameters(double fVelocity)
        {
            // The velocity argument is not used by this geometry; the table gets one row for the
            // contraction width and one for the maximum height, both labelled in metres.
            DataTable config_table = DefaultConfigTable();
            config_table = AddNewEntry2ConfigTable(ResPropLabels.baContractionWidth, ResPropLabels.baUnitM, m_fContractionWidth, config_table);
            config_table = AddNewEntry2ConfigTable(ResPropLabels.baHMax, ResPropLabels.baUnitM, m_fMaxHeight, config_table);

            return config_table;
        }

        IStdProfiles IStdProfiles.Copy()
        {
            return this.Copy();
        }

        DataTable IStdProfiles.GetVisRepresentation()
        {
            // Adds a display row only for the contraction width, formatted through a unit object
            // so the value appears in the unit set up for this control.
            DataTable objReturnTable = GetVisRepresentationTable();
            //insert settings here
            XElement xConfig = GlobalAPI.GetControlSettings(m_nID);

            // When no control settings are saved, the default metre unit from DefaultValues is
            // used.
            if (xConfig == null || xConfig.Elements("Unit") == null)
            {
                Hashtable objParamTable = DefaultValues();
                NUnit objUnit;

                // DefaultValues builds a new table and unit object on each call, so setting the
                // base value here does not change the defaults that other callers see.
                objUnit = (NUnit)objParamTable[CalcControlNames.Width];
                objUnit.BaseValue = m_fContractionWidth;

                if (objUnit != null)
                {
                    DataRow objNewRow = objReturnTable.NewRow();
                    objNewRow["Titel"] = ResPropLabels.baContractionWidth;
                    objNewRow["Value"] = objUnit.DisplayValue;
                    objNewRow["Unit"] = objUnit.DisplayUnit;
                    objReturnTable.Rows.Add(objNewRow);
                }
            }
            else
            {
                NUnit objUnit;

                // Each saved Unit element whose CtrlName matches the width control yields one row;
                // if none matches, the table is returned without a width row.
                foreach (XElement xElem in xConfig.Elements("Unit"))
                {
                    if (xElem != null && xElem.Attribute("CtrlName") != null && xElem.Attribute("CtrlName").Value == CalcControlNames.Width.ToString())
                    {
                        objUnit = new NUnit(xElem);

                        if (objUnit != null)
                        {
                            // The stored width becomes the unit's base value, and the row shows
                            // the unit's DisplayValue and DisplayUnit for it.
                            objUnit.BaseValue = m_fContractionWidth;
                            DataRow objNewRow = objReturnTable.NewRow();
                            objNewRow["Titel"] = ResPropLabels.baContractionWidth;
                            objNewRow["Value"] = objUnit.DisplayValue;
                            objNewRow["Unit"] = objUnit.DisplayUnit;
                            objReturnTable.Rows.Add(objNewRow);
                        }
                    }
                }
            }

            return objReturnTable;
        }

        double IStdProfiles.HMax
        {
            // The interface height reads the same field as MaxHeight and baHMax.
            get { return this.m_fMaxHeight; }
        }

        int IStdProfiles.OutOfRange
        {
            get
            {
                // The out-of-range value is kept in the inherited m_nOutOfRange field; this class
                // only stores and returns it.
                return this.m_nOutOfRange;
            }
            set
            {
                this.m_nOutOfRange = value;

            }
        }

        Image IStdProfiles.GeometryImage
        {
            get
            {
                // Returns a fixed image for this geometry from the utility resources.
                return ResUtils.PelraTo_KhafagiVenturi;
            }
        }

        #endregion
    }
}
