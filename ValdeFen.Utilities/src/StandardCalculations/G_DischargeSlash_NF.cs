/*
 * Describes a discharge slash profile by four numbers (maximum height, slash width, slash height
 * and an overflow value at the slash border), which are read from and written to the "Geometry"
 * child of a profile XML element. Initialize fills the fields and marks the object configured, and
 * GetXMLRepresentation writes them back only once that flag is set. Copy rebuilds an instance by
 * round-tripping through that XML. The explicit IStdProfiles members forward to these methods and
 * also build tables for configuration and display, taking units from stored control settings or
 * from DefaultValues.
 */
using System.Xml.Linq;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utils;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;
    public class G_DischargeSlash_NF : G_Schema_NF, IStdProfiles
    {
        /// <summary>
        /// Slash width; DefaultValues and the config table pair it with a metre unit.
        /// </summary>
        private double m_fSlashWidth;
        /// <summary>
        /// Slash height, also in metres.
        /// </summary>
        private double m_fSlashHeight;
        /// <summary>
        /// Overflow value at the slash border; DefaultValues uses the "ND" unit and the config
        /// table uses no unit.
        /// </summary>
        private double m_fOverflowValueSlashBorder;

        /// <summary>
        /// A new instance starts unconfigured, so GetXMLRepresentation returns null and Copy yields
        /// another unconfigured instance until Initialize finds a Geometry element.
        /// </summary>
        public G_DischargeSlash_NF()
        {
            m_bIsConfigured = false;
            m_nType = Geometries.Slash_Discharge;
        }

        public void Initialize(XElement xConfig)
        {
            // The flag is cleared after the base call, so the object counts as configured only
            // when the Geometry element below exists, whatever the base call left in it.
            Initialize(xConfig, Geometries.Slash);
            m_bIsConfigured = false;
            XElement geometry = xConfig.Element("Geometry");

            // Without a Geometry element the four fields keep their earlier values and the object
            // stays unconfigured.
            if (geometry != null)
            {
                m_fMaxHeight = GetDoubleXMLProperty(geometry, CalcControlNames.MaxHeight.ToString());
                m_fSlashWidth = GetDoubleXMLProperty(geometry, CalcControlNames.SlashWidth.ToString());
                m_fSlashHeight = GetDoubleXMLProperty(geometry, CalcControlNames.SlashHeight.ToString());
                m_fOverflowValueSlashBorder = GetDoubleXMLProperty(geometry,
                                                                   CalcControlNames.OverflowValueSlashBorder.ToString
                                                                       ());
                m_bIsConfigured = true;
            }
        }

        /// <summary>
        /// Builds a fresh profile with the defaults 1.5 for the maximum height, 5.0 for the width,
        /// 0.10 for the height and 0.64 for the overflow value. The last three match DefaultValues.
        /// </summary>
        public new static XElement DefaultXMLConfig()
        {
            XElement profile = DefaultXMLSchema(Geometries.Slash_Discharge);
            XElement geometry = profile.Element("Geometry");

            if (geometry != null)
            {
                AddXmlDoubleProperty(geometry, CalcControlNames.MaxHeight.ToString(), 1.5);
                AddXmlDoubleProperty(geometry, CalcControlNames.SlashWidth.ToString(), 5.0);
                AddXmlDoubleProperty(geometry, CalcControlNames.SlashHeight.ToString(), 0.10);
                AddXmlDoubleProperty(geometry, CalcControlNames.OverflowValueSlashBorder.ToString(), 0.64);
            }
            return profile;
        }

        /// <summary>
        /// Keys are CalcControlNames enum values, not their strings, so lookups must use the enum.
        /// The table has no entry for the maximum height. Each entry is its own NUnit because
        /// GetVisRepresentation overwrites BaseValue on the looked-up object.
        /// </summary>
        public static new Hashtable DefaultValues()
        {
            var XValuesCtrlColl = new Hashtable();
            var displayUnit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m");
            var nunit = new NUnit(displayUnit.CurrentConfigurationAsXML())
                            {BaseValue = 5.0};
            XValuesCtrlColl.Add(CalcControlNames.SlashWidth, nunit);
            // A new NUnit is needed here because the Hashtable keeps the reference. Reusing the
            // first one would make the SlashWidth and SlashHeight entries share a single
            // BaseValue, ending at 0.10.
            nunit = new NUnit(displayUnit.CurrentConfigurationAsXML());
            nunit.BaseValue = 0.10;
            XValuesCtrlColl.Add(CalcControlNames.SlashHeight, nunit);
            // The overflow value switches to the "ND" display unit, so it is shown without length
            // conversion.
            displayUnit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("ND");
            nunit = new NUnit(displayUnit.CurrentConfigurationAsXML());
            nunit.BaseValue = 0.64;
            XValuesCtrlColl.Add(CalcControlNames.OverflowValueSlashBorder, nunit);
            return XValuesCtrlColl;
        }

        /// <summary>
        /// Returns null while unconfigured. Otherwise it takes the base profile element and appends
        /// the four geometry values under its Geometry child.
        /// </summary>
        public XElement GetXMLRepresentation()
        {
            if (!m_bIsConfigured)
                return null;

            XElement profile = base.GetXMLRepresentation();
            XElement geometry = profile.Element("Geometry");

            if (geometry != null)
            {
                AddXmlDoubleProperty(geometry, CalcControlNames.MaxHeight.ToString(), m_fMaxHeight);
                AddXmlDoubleProperty(geometry, CalcControlNames.SlashWidth.ToString(), m_fSlashWidth);
                AddXmlDoubleProperty(geometry, CalcControlNames.SlashHeight.ToString(), m_fSlashHeight);
                AddXmlDoubleProperty(geometry, CalcControlNames.OverflowValueSlashBorder.ToString(),
                                     m_fOverflowValueSlashBorder);
            }
            return profile;
        }

        /// <summary>
        /// Copies by serialising to XML and initialising a new instance from it, so only state
        /// carried in that XML reaches the copy. An unconfigured source gives an unconfigured copy
        /// whose fields stay at zero.
        /// </summary>
        private G_DischargeSlash_NF Copy()
        {
            var result = new G_DischargeSlash_NF();
            XElement xConfig = GetXMLRepresentation();
            if (xConfig != null)
                result.Initialize(xConfig);
            return result;
        }

        #region IStdProfiles members

        void IStdProfiles.Initialize(XElement XConfig)
        {
            Initialize(XConfig);
        }

        XElement IStdProfiles.GetDefaultXMLConfig()
        {
            return DefaultXMLConfig();
        }

        /// <summary>
        /// Rows are added in this order: maximum height, overflow value, slash height, slash width.
        /// Each call returns the table it was given, extended by one row.
        /// </summary>
        DataTable IStdProfiles.GetConfigParameters(double fVelocity)
        {
            DataTable myTable = DefaultConfigTable();
            myTable = AddNewEntry2ConfigTable(ResPropLabels.baHMax.ToString(), ResPropLabels.baUnitM, m_fMaxHeight,
                                              myTable);
            myTable = AddNewEntry2ConfigTable(ResPropLabels.baOverflowValueSlashBorder, ResPropLabels.baUnitNone,
                                              m_fOverflowValueSlashBorder, myTable);
            myTable = AddNewEntry2ConfigTable(ResPropLabels.baSlashHeight, ResPropLabels.baUnitM, m_fSlashHeight, myTable);
            myTable = AddNewEntry2ConfigTable(ResPropLabels.baSlashWidth, ResPropLabels.baUnitM, m_fSlashWidth, myTable);
            return myTable;
        }

        XElement IStdProfiles.GetCurrentXMLConfig()
        {
            return GetXMLRepresentation();
        }

        /// <summary>
        /// Reads the same field as MaxHeight and baHMax.
        /// </summary>
        double IStdProfiles.HMax
        {
            get { return m_fMaxHeight; }
        }

        IStdProfiles IStdProfiles.Copy()
        {
            return Copy();
        }

        /// <summary>
        /// Builds display rows with the current field values converted through NUnit.
        /// XContainer.Elements never returns null, so the default branch runs only when no control
        /// settings exist. Settings that exist but have no Unit children give a table with no
        /// geometry rows.
        /// </summary>
        DataTable IStdProfiles.GetVisRepresentation()
        {
            DataTable myRepresentation = GetVisRepresentationTable();

            XElement controlSettings = GlobalAPI.GetControlSettings(m_nID);
            if (controlSettings == null || controlSettings.Elements("Unit") == null)
            {
                // Default units give metres for width and height and "ND" for the overflow value.
                // Setting BaseValue before reading DisplayValue makes the shown number the current
                // field, not the default.
                Hashtable Units = DefaultValues();
                NUnit nunit;
                DataRow row;
                // Default branch rows come in the order height, width, overflow value. The maximum
                // height is not shown here.
                nunit = (NUnit) Units[CalcControlNames.SlashHeight];
                nunit.BaseValue = m_fSlashHeight;
                if (nunit != null)
                {
                    row = myRepresentation.NewRow();
                    row["Titel"] = ResPropLabels.baSlashHeight;
                    row["Value"] = nunit.DisplayValue;
                    row["Unit"] = nunit.DisplayUnit;
                    myRepresentation.Rows.Add(row);
                }
                nunit = (NUnit) Units[CalcControlNames.SlashWidth];
                nunit.BaseValue = m_fSlashWidth;
                if (nunit != null)
                {
                    row = myRepresentation.NewRow();
                    row["Titel"] = ResPropLabels.baSlashWidth;
                    row["Value"] = nunit.DisplayValue;
                    row["Unit"] = nunit.DisplayUnit;
                    myRepresentation.Rows.Add(row);
                }
                nunit = (NUnit) Units[CalcControlNames.OverflowValueSlashBorder];
                nunit.BaseValue = m_fOverflowValueSlashBorder;
                if (nunit != null)
                {
                    row = myRepresentation.NewRow();
                    row["Titel"] = ResPropLabels.baOverflowValueSlashBorder;
                    row["Value"] = nunit.DisplayValue;
                    row["Unit"] = nunit.DisplayUnit;
                    myRepresentation.Rows.Add(row);
                }
            }
            else
            {
                // Each Unit element is matched by its CtrlName attribute, and names other than the
                // three slash parameters are skipped. Rows follow the XML order, and a repeated
                // CtrlName adds a repeated row.
                foreach (XElement unit in controlSettings.Elements("Unit"))
                {
                    if (unit != null && unit.Attribute("CtrlName") != null)
                    {
                        if (unit.Attribute("CtrlName").Value == CalcControlNames.SlashHeight.ToString())
                        {
                            // The NUnit is built from the stored Unit element, so the display unit
                            // comes from the saved control settings rather than the defaults.
                            var nunit = new NUnit(unit);
                            if (nunit != null)
                            {
                                nunit.BaseValue = m_fSlashHeight;
                                DataRow row = myRepresentation.NewRow();
                                row["Titel"] = ResPropLabels.baSlashHeight;
                                row["Value"] = nunit.DisplayValue;
                                row["Unit"] = nunit.DisplayUnit;
                                myRepresentation.Rows.Add(row);
                            }
                        }
                        else if (unit.Attribute("CtrlName").Value == CalcControlNames.SlashWidth.ToString())
                        {
                            var nunit = new NUnit(unit);
                            if (nunit != null)
                            {
                                nunit.BaseValue = m_fSlashWidth;
                                DataRow row = myRepresentation.NewRow();
                                row["Titel"] = ResPropLabels.baSlashWidth;
                                row["Value"] = nunit.DisplayValue;
                                row["Unit"] = nunit.DisplayUnit;
                                myRepresentation.Rows.Add(row);
                            }
                        }
                        else if (unit.Attribute("CtrlName").Value ==
                                 CalcControlNames.OverflowValueSlashBorder.ToString())
                        {
                            var nunit = new NUnit(unit);
                            if (nunit != null)
                            {
                                nunit.BaseValue = m_fOverflowValueSlashBorder;
                                DataRow row = myRepresentation.NewRow();
                                row["Titel"] = ResPropLabels.baOverflowValueSlashBorder;
                                row["Value"] = nunit.DisplayValue;
                                row["Unit"] = nunit.DisplayUnit;
                                myRepresentation.Rows.Add(row);
                            }
                        }
                    }
                }
            }

            return myRepresentation;
        }

        /// <summary>
        /// Reads and writes the base field m_nOutOfRange directly. No range check happens here.
        /// </summary>
        int IStdProfiles.OutOfRange
        {
            set { m_nOutOfRange = value; }
            get { return m_nOutOfRange; }
        }

        Image IStdProfiles.GeometryImage
        {
            get { return ResUtils.PelraTo_SlashDischarge; }
        }

        #endregion

        #region properties

        /// <summary>
        /// MaxHeight and baHMax share one field. The Browsable(false) name is for code, and the
        /// ba-prefixed name is the one a property grid shows under the geometry category.
        /// </summary>
        [Browsable(false)]
        public double MaxHeight
        {
            get { return m_fMaxHeight; }
            set { m_fMaxHeight = value; }
        }

        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        public double baHMax
        {
            get { return m_fMaxHeight; }
            set { m_fMaxHeight = value; }
        }

        /// <summary>
        /// SlashWidth and baSlashWidth both read and write m_fSlashWidth, so setting either changes
        /// what GetXMLRepresentation writes.
        /// </summary>
        [Browsable(false)]
        public double SlashWidth
        {
            get { return m_fSlashWidth; }
            set { m_fSlashWidth = value; }
        }

        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        public double baSlashWidth
        {
            get { return m_fSlashWidth; }
            set { m_fSlashWidth = value; }
        }

        /// <summary>
        /// SlashHeight and baSlashHeight share m_fSlashHeight in the same way.
        /// </summary>
        [Browsable(false)]
        public double SlashHeight
        {
            get { return m_fSlashHeight; }
            set { m_fSlashHeight = value; }
        }

        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        public double baSlashHeight
        {
            get { return m_fSlashHeight; }
            set { m_fSlashHeight = value; }
        }

        /// <summary>
        /// OverflowValueSlashBorder and baOverflowValueSlashBorder share
        /// m_fOverflowValueSlashBorder. The setters take any value, with no range check.
        /// </summary>
        [Browsable(false)]
        public double OverflowValueSlashBorder
        {
            get { return m_fOverflowValueSlashBorder; }
            set { m_fOverflowValueSlashBorder = value; }
        }

        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        public double baOverflowValueSlashBorder
        {
            get { return m_fOverflowValueSlashBorder; }
            set { m_fOverflowValueSlashBorder = value; }
        }

        #endregion
    }
}
