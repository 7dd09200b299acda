/*
 * Models a channel cross-section whose lower part is a symmetric trapezoid, widening from a bottom
 * width to a top width over a trapezoid height, with a vertical-walled rectangle of the top width
 * above it up to the channel height. Behind the IStdProfiles interface it supplies wetted area,
 * wetted perimeter and hydraulic radius for a water level, and the level that belongs to a given
 * area. Geometry, slope and absolute roughness are read from and written to a Geometry XML element
 * under the same property names, so Initialize and GetXMLRepresentation round-trip, and Copy
 * relies on that round-trip. The Manning value is recomputed whenever the roughness is set through
 * a property. Display tables are built from stored unit settings looked up by this geometry's
 * fixed ID, or from default units when no settings exist.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Xml.Linq;
using System.ComponentModel;

using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Utils;

using ValdeFen.Utilities.StandardCalculations;

namespace ValdeFen.Utilities.StandardCalculations 
{
    using Geometries = ValdeFen.Common.Config.Geometries;
    /// <summary>
    /// The inherited fields m_fMaxHeight, m_nID, m_nType, m_bIsConfigured and m_nOutOfRange hold
    /// the channel height, the identity and the configuration state; the fields below add the
    /// trapezoid geometry and the hydraulic parameters.
    /// </summary>
    public class G_TrapezRectChannel_NF : G_Schema_NF, IStdProfiles
    {
        #region Parameter

        /// <summary>
        /// Width at the channel floor. In the area and perimeter formulas it is where the trapezoid
        /// starts widening.
        /// </summary>
        private double m_fBottomWidth;
        /// <summary>
        /// Width at the top of the trapezoid, which is also the constant width of the rectangular
        /// part above it.
        /// </summary>
        private double m_fTopWidth;
        /// <summary>
        /// Height of the trapezoidal part. Levels at or below it use the trapezoid formulas, and
        /// levels above it add rectangular layers. Several formulas divide by it, so it is expected
        /// to be positive.
        /// </summary>
        private double m_fTrapezHeight;
        /// <summary>
        /// Slope stored as a fraction. baDecline shows it multiplied by 1000, so 0.005 appears as
        /// 5.
        /// </summary>
        private double m_fDecline;

        /// <summary>
        /// Roughness in metres. The browsable property and the config table show it multiplied by
        /// 1000 as millimetres, so 0.0015 appears as 1.5.
        /// </summary>
        private double m_fAbsRoughness;
        /// <summary>
        /// Derived from m_fAbsRoughness by CalcManningValue. Only the two roughness setters keep it
        /// current, so assign the roughness through AbsRoughness or baAbsRoughness, never to the
        /// field directly.
        /// </summary>
        private double m_fManningValue;

        #endregion

        #region Konstructoren

        /// <summary>
        /// Creates an unconfigured instance. The fixed ID is the key GetVisRepresentation uses to
        /// fetch stored control settings, so every instance of this geometry shares it.
        /// </summary>
        public G_TrapezRectChannel_NF()
        {
            m_nID = new Guid("CF03AD34-6543-49cf-8E57-8CCFD799A3BE");
            m_bIsConfigured = false;
            m_nType = Geometries.TrapezRectRegulated;
        }

        #endregion

        #region Inet-Set-Methoden

        /// <summary>
        /// Loads the base schema and then the geometry. The instance counts as configured only when
        /// a Geometry element is present; without one it stays unconfigured and
        /// GetXMLRepresentation returns null.
        /// </summary>
        public void Initialize(XElement xConfig)
        {
            Initialize(xConfig, Geometries.TrapezRectRegulated);
            // Cleared after the base call so that a configuration without geometry data does not
            // count as configured.
            m_bIsConfigured = false;

            XElement xGeometry = xConfig.Element("Geometry");
            if (xGeometry != null)
            {
                m_fMaxHeight = GetDoubleXMLProperty(xGeometry, CalcControlNames.ChannelHeight.ToString());
                m_fBottomWidth = GetDoubleXMLProperty(xGeometry, CalcControlNames.BottomWidth.ToString());
                m_fTopWidth = GetDoubleXMLProperty(xGeometry, CalcControlNames.ChannelWidth.ToString());
                m_fTrapezHeight = GetDoubleXMLProperty(xGeometry, CalcControlNames.TrapezHeight.ToString());
                m_fDecline = GetDoubleXMLProperty(xGeometry, CalcControlNames.Decline.ToString());
                // Set through the property rather than the field so the Manning value is
                // recomputed from the new roughness.
                AbsRoughness = GetDoubleXMLProperty(xGeometry, CalcControlNames.AbsRoughness.ToString());
                m_bIsConfigured = true;
            }
        }

        /// <summary>
        /// Builds a starter configuration whose Geometry element uses the same names Initialize
        /// reads. Feeding it to Initialize gives a 1 m channel with a 0.5 m bottom, 1 m top, 0.5 m
        /// trapezoid height, slope 0.005 and roughness 0.0015 m, provided the base schema contains
        /// a Geometry element.
        /// </summary>
        public static XElement DefaultXMLConfig()
        {
            XElement xBase = DefaultXMLSchema(Geometries.TrapezRectRegulated);
            XElement xGeometry = xBase.Element("Geometry");
            if (xGeometry != null)
            {
                xGeometry.AddXmlDoubleProperty(CalcControlNames.ChannelHeight.ToString(), 1);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.BottomWidth.ToString(), 0.5);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.ChannelWidth.ToString(), 1);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.TrapezHeight.ToString(), 0.5);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.Decline.ToString(), 0.005);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.AbsRoughness.ToString(), 0.0015);
            }

            return xBase;
        }

        /// <summary>
        /// Returns one NUnit per display parameter, each built fresh from the current configuration
        /// of the named unit and preset with the same defaults as DefaultXMLConfig. The channel
        /// height is stored under the Height key, which is the key GetVisRepresentation looks up.
        /// </summary>
        public static Hashtable DefaultValues()
        {
            Hashtable Values = new Hashtable();
            
            NUnit Unit = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            Unit.BaseValue = 1;
            Values.Add(CalcControlNames.Height, Unit);

            Unit = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            Unit.BaseValue = 1;
            Values.Add(CalcControlNames.ChannelWidth, Unit);

            Unit = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            Unit.BaseValue = 0.5;
            Values.Add(CalcControlNames.BottomWidth, Unit);

            Unit = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            Unit.BaseValue = 0.5;
            Values.Add(CalcControlNames.TrapezHeight, Unit);

            // The slope and roughness defaults are base values (a fraction and metres), attached
            // to the percent and millimetre units for display.
            Unit = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("%").CurrentConfigurationAsXML());
            Unit.BaseValue = 0.005;
            Values.Add(CalcControlNames.Decline, Unit);

            Unit = new NUnit(GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("mm").CurrentConfigurationAsXML());
            Unit.BaseValue = 0.0015;
            Values.Add(CalcControlNames.AbsRoughness, Unit);

            return Values;
        }

        /// <summary>
        /// Returns null until the instance is configured. Otherwise it adds the current geometry,
        /// under the names Initialize reads, to the base representation.
        /// </summary>
        public XElement GetXMLRepresentation()
        {
            if (!m_bIsConfigured)
                return null;
            XElement xBase = base.GetXMLRepresentation();
            
            XElement xGeometry = xBase.Element("Geometry");
            if (xGeometry != null)
            {
                xGeometry.AddXmlDoubleProperty(CalcControlNames.ChannelHeight.ToString(), m_fMaxHeight);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.BottomWidth.ToString(), m_fBottomWidth);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.ChannelWidth.ToString(), m_fTopWidth);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.TrapezHeight.ToString(), m_fTrapezHeight);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.Decline.ToString(), m_fDecline);
                xGeometry.AddXmlDoubleProperty(CalcControlNames.AbsRoughness.ToString(), m_fAbsRoughness);
            }

            return xBase;
        }

        #endregion

        #region Berechnungen

        /// <summary>
        /// Wetted cross-section area for a water level. Below the trapezoid top it is the mean of
        /// the bottom width and the width at that level, times the level. Above it, the full
        /// trapezoid area is added to rectangular layers of the top width.
        /// </summary>
        private double CArea(double fLevel)
        {
            double fArea;
            // Example with bottom 0.5, top 1, trapezoid height 0.5: level 0.25 gives (0.5 +
            // 0.25·0.25/0.5)·0.25 = 0.15625; level 1 gives 0.75·0.5 + 0.5·1 = 0.875.
            if (fLevel <= m_fTrapezHeight)
                fArea = (m_fBottomWidth + (m_fTopWidth - m_fBottomWidth) / 2 * fLevel / m_fTrapezHeight) * fLevel;
            else
                fArea = (m_fBottomWidth + m_fTopWidth) / 2 * m_fTrapezHeight + (fLevel - m_fTrapezHeight) * m_fTopWidth;

            return fArea;
        }

        /// <summary>
        /// Wetted perimeter: the bottom width plus the two sloped sides up to the level. Above the
        /// trapezoid it adds both full sloped sides and two vertical wall segments. The water
        /// surface is not included.
        /// </summary>
        private double CPerimeter(double fLevel)
        {
            double fPerimeter;
            // Example with bottom 0.5, top 1, trapezoid height 0.5: level 1 gives 0.5 + 2·√(0.25 +
            // 0.0625) + 2·0.5 ≈ 2.618.
            if (fLevel <= m_fTrapezHeight)
                fPerimeter = m_fBottomWidth + 2 * Math.Sqrt(Math.Pow(fLevel, 2) + Math.Pow((m_fTopWidth - m_fBottomWidth) / 2 * fLevel / m_fTrapezHeight, 2));
            else
                fPerimeter = m_fBottomWidth + 2 * Math.Sqrt(Math.Pow(m_fTrapezHeight, 2) + Math.Pow((m_fTopWidth - m_fBottomWidth) / 2, 2)) + (fLevel - m_fTrapezHeight) * 2;

            return fPerimeter;
        }

        /// <summary>
        /// Inverts CArea to find the water level for a given area.
        /// </summary>
        private double CHeight(double fArea)
        {
            // Area of the completely filled trapezoid. Areas up to it are solved in the trapezoid;
            // larger areas are solved linearly in the rectangle as area/top + h/2 −
            // h·bottom/(2·top). For example, area 0.875 with top 1, h 0.5 and bottom 0.5 gives
            // 0.875 + 0.25 − 0.125 = 1.0.
            double fArea1 = (m_fTrapezHeight / 2) * (m_fTopWidth + m_fBottomWidth);

            if (fArea <= fArea1)
            {
                double x1, x2;
                // Angle holds the half-widening per unit height, so the trapezoid area is bottom·y
                // + tan(Angle)·y², which gives the quadratic a·y² + b·y − area = 0.
                double a = Math.Tan(Angle);
                double b = m_fBottomWidth;
                double c = (-1) * fArea;

                StandardCalculation.SolveQuadratEquation(a, b, c, out x1, out x2);

                // Keeps the larger root and falls back to 0 when neither is positive. For example,
                // area 0.15625 with a = 0.5 and b = 0.5 gives roots 0.25 and −1.25, so the result
                // is 0.25.
                if (Math.Max(x1, x2) > 0)
                    return Math.Max(x1, x2);
                else
                    return 0;
            }
            else
                return fArea / m_fTopWidth + m_fTrapezHeight / 2 - (m_fTrapezHeight * m_fBottomWidth / 2) / m_fTopWidth;
        }

        /// <summary>
        /// Produces an independent instance by serialising to XML and re-initialising from it. If
        /// this instance is unconfigured, the XML is null and an unconfigured instance is returned.
        /// </summary>
        private G_TrapezRectChannel_NF Copy()
        {
            G_TrapezRectChannel_NF GNew = new G_TrapezRectChannel_NF();
            XElement xConfig = this.GetXMLRepresentation();
            if (xConfig != null)
                GNew.Initialize(xConfig);

            return GNew;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Each value has a hidden plain property for code and a browsable ba-prefixed twin for the
        /// property grid; both write the same field.
        /// </summary>
        [Browsable(false)]
        public double ChannelHeight { get { return m_fMaxHeight; } set { m_fMaxHeight = value; } }
        [GlobalCategory("catGeometry")]
        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        public double baChannelHeight { get { return m_fMaxHeight; } set { m_fMaxHeight = value; } }

        [Browsable(false)]
        public double BottomWidth { get { return m_fBottomWidth; } set { m_fBottomWidth = value; } }
        [Browsable(true)]
        [GlobalCategory("catGeometry")]
        [GlobalDescription("descGeometry")]
        public double baBottomWidth { get { return m_fBottomWidth; } set { m_fBottomWidth = value; } }

        [Browsable(false)]
        public double TopWidth { get { return m_fTopWidth; } set { m_fTopWidth = value; } }
        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        public double baChannelWidth { get { return m_fTopWidth; } set { m_fTopWidth = value; } }

        [Browsable(false)]
        public double TrapezHeigth { get { return m_fTrapezHeight; } set { m_fTrapezHeight = value; } }
        [GlobalDescription("descGeometry")]
        [Browsable(true)]
        [GlobalCategory("catGeometry")]
        public double baTrapezHeight { get { return m_fTrapezHeight; } set { m_fTrapezHeight = value; } }

        [Browsable(false)]
        public double Decline { get { return m_fDecline; } set { m_fDecline = value; } }
        /// <summary>
        /// Exposes the stored fraction in thousandths. Setting 5 stores 0.005.
        /// </summary>
        [GlobalCategory("catGeometry")]
        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        public double baDecline { get { return m_fDecline * 1000; } set { m_fDecline = value / 1000; } }

        /// <summary>
        /// Every write recomputes m_fManningValue so the derived value stays in sync.
        /// </summary>
        [Browsable(false)]
        public double AbsRoughness
        {
            get { return m_fAbsRoughness; }
            set
            {
                m_fAbsRoughness = value;
                m_fManningValue = CalcManningValue(m_fAbsRoughness);
            }
        }
        /// <summary>
        /// Works in millimetres and converts to metres before storing and before recomputing the
        /// Manning value. Setting 1.5 stores 0.0015.
        /// </summary>
        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        public double baAbsRoughness
        {
            get { return m_fAbsRoughness * 1000; }
            set
            {
                m_fAbsRoughness = value / 1000;
                m_fManningValue = CalcManningValue(m_fAbsRoughness);
            }
        }

        [Browsable(false)]
        public double ManningValue { get { return m_fManningValue; } }
        /// <summary>
        /// Rounds the Manning value to four significant digits by formatting it in E3 notation and
        /// parsing it back; for example, 0.0123456 becomes 0.01235.
        /// </summary>
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        [Browsable(true)]
        public double baManningValue { get { return double.Parse(m_fManningValue.ToString("E3")); } }

        /// <summary>
        /// Side-wall angle from the vertical, in radians: the arctangent of the half-widening over
        /// the trapezoid height. With bottom 0.5, top 1 and height 0.5 it is atan(0.5) ≈ 0.464.
        /// </summary>
        [Browsable(false)]
        public double Angle { get { return Math.Atan((m_fTopWidth - m_fBottomWidth) / 2 / m_fTrapezHeight); } }

        #endregion

        #region Implementation Interface IStdProfiles

        // Gibt die von einer bestimmten Wasserstand bedeckte Fläche
        double IStdProfiles.GetArea(double fHeight)
        {
            return CArea(fHeight);
        }

        // Gibt die den Umfang der von einer bestimmten Wasserstand bedeckte Fläche
        double IStdProfiles.GetPerimeter(double fHeight)
        {
            return CPerimeter(fHeight);
        }

        // Gibt den hydraulischen Radius bei einem bestimmten Wasserstand
        double IStdProfiles.GetHydraulicR(double fHeight)
        {
            // Area divided by perimeter, returning 0 when the perimeter is zero. For example,
            // level 1 in the default geometry gives 0.875 / 2.618 ≈ 0.334.
            if (CPerimeter(fHeight) != 0)
                return CArea(fHeight) / CPerimeter(fHeight);
            else
                return 0;
        }

        // Gibt den Wasserstand bei einer bestimmten Fläche
        double IStdProfiles.GetHeight(double fArea)
        {
            return CHeight(fArea);
        }

        // Methode um die Geometrie aus einer XML-Konfiguration zu setzen
        void IStdProfiles.Initialize(XElement XConfig)
        {
            Initialize(XConfig);
        }

        // Methode um die XML-Basis der Geometrie zu erhalten
        XElement IStdProfiles.GetDefaultXMLConfig()
        {
            return DefaultXMLConfig();
        }

        // Methode um die aktuelle Konfiguration in XML umzuwandeln
        XElement IStdProfiles.GetCurrentXMLConfig()
        {
            return GetXMLRepresentation();
        }

        // Gibt die Parameter für die WSP-Grafik als DataTable
        DataTable IStdProfiles.GetConfigParameters(double fVelocity)
        {
            // Always lists the four geometry values first. The rows after them depend on whether a
            // velocity is supplied.
            DataTable Table = DefaultConfigTable();
            Table = AddNewEntry2ConfigTable(ResPropLabels.baBottomWidth, ResPropLabels.baUnitM, m_fBottomWidth, Table);
            Table = AddNewEntry2ConfigTable(ResPropLabels.baChannelWidth, ResPropLabels.baUnitM, m_fTopWidth, Table);
            Table = AddNewEntry2ConfigTable(ResPropLabels.baTrapezHeight, ResPropLabels.baUnitM, m_fTrapezHeight, Table);
            Table = AddNewEntry2ConfigTable(ResPropLabels.baChannelHeight, ResPropLabels.baUnitM, m_fMaxHeight, Table);
            // NaN means no velocity is given, so the roughness (in mm), the slope (per mille) and
            // the Manning value are listed; otherwise only the supplied velocity is added.
            if (double.IsNaN(fVelocity))
            {
                Table = AddNewEntry2ConfigTable(ResPropLabels.baAbsRoughness, ResPropLabels.baUnitMM, m_fAbsRoughness * 1000, Table);
                Table = AddNewEntry2ConfigTable(ResPropLabels.baDecline, ResPropLabels.baUnitPromille, m_fDecline * 1000, Table);
                Table = AddNewEntry2ConfigTable(ResPropLabels.baM, ResPropLabels.baUnitNone, m_fManningValue, Table);
            }
            else
                Table = AddNewEntry2ConfigTable(ResPropLabels.baVelocity, ResPropLabels.baUnitm_s, fVelocity, Table);

            return Table;
        }

        // Gibt eine Kopie  der Geometrie
        IStdProfiles IStdProfiles.Copy()
        {
            return Copy();
        }

        // Gibt eine konfigurierte DataTable mit Besonderer Formatierung für Darstellung
        DataTable IStdProfiles.GetVisRepresentation()
        {
            // Builds display rows using the unit settings stored for this geometry's ID, or the
            // units from DefaultValues when none are stored.
            DataTable Table = GetVisRepresentationTable();

            XElement Configuration = GlobalAPI.GetControlSettings(m_nID);

            // LINQ to XML's Elements returns an empty sequence rather than null, so the default
            // branch runs only when no settings are stored. Settings without Unit children add no
            // rows at all.
            if (Configuration == null || Configuration.Elements("Unit") == null)
            {
                // The default rows appear in a fixed order: channel height, top width, bottom
                // width, trapezoid height, roughness, slope.
                Hashtable Values = DefaultValues();
                // Kanalhöhe
                NUnit Unit = (NUnit)Values[CalcControlNames.Height];
                Unit.BaseValue = m_fMaxHeight;
                if (Unit != null)
                {
                    DataRow r = Table.NewRow();
                    r["Titel"] = ResPropLabels.baChannelHeight; r["Value"] = Unit.DisplayValue; r["Unit"] = Unit.DisplayUnit;
                    Table.Rows.Add(r);
                }

                // Böschungsbreite des Kanals
                Unit = (NUnit)Values[CalcControlNames.ChannelWidth];
                Unit.BaseValue = m_fTopWidth;
                if (Unit != null)
                {
                    DataRow r = Table.NewRow();
                    r["Titel"] = ResPropLabels.baTopWidth; r["Value"] = Unit.DisplayValue; r["Unit"] = Unit.DisplayUnit;
                    Table.Rows.Add(r);
                }

                // Sohlenbreite
                Unit = (NUnit)Values[CalcControlNames.BottomWidth];
                Unit.BaseValue = m_fBottomWidth;
                if (Unit != null)
                {
                    DataRow r = Table.NewRow();
                    r["Titel"] = ResPropLabels.baBottomWidth; r["Value"] = Unit.DisplayValue; r["Unit"] = Unit.DisplayUnit;
                    Table.Rows.Add(r);
                }

                // Trapez-Höhe
                Unit = (NUnit)Values[CalcControlNames.TrapezHeight];
                Unit.BaseValue = m_fTrapezHeight;
                if (Unit != null)
                {
                    DataRow r = Table.NewRow();
                    r["Titel"] = ResPropLabels.baTrapezHeight; r["Value"] = Unit.DisplayValue; r["Unit"] = Unit.DisplayUnit;
                    Table.Rows.Add(r);
                }

                // Absolute Rauhigkeit
                Unit = (NUnit)Values[CalcControlNames.AbsRoughness];
                Unit.BaseValue = m_fAbsRoughness;
                if (Unit != null)
                {
                    DataRow r = Table.NewRow();
                    r["Titel"] = ResPropLabels.baAbsRoughness; r["Value"] = Unit.DisplayValue; r["Unit"] = Unit.DisplayUnit;
                    Table.Rows.Add(r);
                }

                // Gefälle
                Unit = (NUnit)Values[CalcControlNames.Decline];
                Unit.BaseValue = m_fDecline;
                if (Unit != null)
                {
                    DataRow r = Table.NewRow();
                    r["Titel"] = ResPropLabels.baDecline; r["Value"] = Unit.DisplayValue; r["Unit"] = Unit.DisplayUnit;
                    Table.Rows.Add(r);
                }
            }
            else
            {
                NUnit Unit;
                // Rows follow the order of the Unit elements. A CtrlName that matches none of the
                // branches is skipped, and a repeated CtrlName adds a repeated row.
                foreach (XElement XUnit in Configuration.Elements("Unit"))
                {
                    if (XUnit != null && XUnit.Attribute("CtrlName") != null)
                    {
                        // The top width is matched under the Width name here, whereas the default
                        // branch reads it under ChannelWidth.
                        if (XUnit.Attribute("CtrlName").Value == CalcControlNames.Width.ToString())
                        {
                            Unit = new NUnit(XUnit);
                            if (Unit != null)
                            {
                                Unit.BaseValue = m_fTopWidth;
                                DataRow r = Table.NewRow();
                                r["Titel"] = ResPropLabels.baChannelWidth; r["Value"] = Math.Round(Unit.GetVisualValue(Unit.BaseValue), Unit.DecimalPlaces); r["Unit"] = Unit.DisplayUnit;
                                Table.Rows.Add(r);
                            }
                        }
                        else if (XUnit.Attribute("CtrlName").Value == CalcControlNames.Height.ToString())
                        {
                            Unit = new NUnit(XUnit);
                            if (Unit != null)
                            {
                                Unit.BaseValue = m_fMaxHeight;
                                DataRow r = Table.NewRow();
                                r["Titel"] = ResPropLabels.baChannelHeight; r["Value"] = Math.Round(Unit.GetVisualValue(Unit.BaseValue), Unit.DecimalPlaces); r["Unit"] = Unit.DisplayUnit;
                                Table.Rows.Add(r);
                            }
                        }
                        else if (XUnit.Attribute("CtrlName").Value == CalcControlNames.TrapezHeight.ToString())
                        {
                            Unit = new NUnit(XUnit);
                            if (Unit != null)
                            {
                                Unit.BaseValue = m_fTrapezHeight;
                                DataRow r = Table.NewRow();
                                r["Titel"] = ResPropLabels.baTrapezHeight; r["Value"] = Math.Round(Unit.GetVisualValue(Unit.BaseValue), Unit.DecimalPlaces); r["Unit"] = Unit.DisplayUnit;
                                Table.Rows.Add(r);
                            }
                        }
                        else if (XUnit.Attribute("CtrlName").Value == CalcControlNames.BottomWidth.ToString())
                        {
                            Unit = new NUnit(XUnit);
                            if (Unit != null)
                            {
                                Unit.BaseValue = m_fBottomWidth;
                                DataRow r = Table.NewRow();
                                r["Titel"] = ResPropLabels.baBottomWidth; r["Value"] = Math.Round(Unit.GetVisualValue(Unit.BaseValue), Unit.DecimalPlaces); r["Unit"] = Unit.DisplayUnit;
                                Table.Rows.Add(r);
                            }
                        }
                        else if (XUnit.Attribute("CtrlName").Value == CalcControlNames.Decline.ToString())
                        {
                            Unit = new NUnit(XUnit);
                            if (Unit != null)
                            {
                                Unit.BaseValue = m_fDecline;
                                DataRow r = Table.NewRow();
                                r["Titel"] = ResPropLabels.baDecline; r["Value"] = Math.Round(Unit.GetVisualValue(Unit.BaseValue), Unit.DecimalPlaces); r["Unit"] = Unit.DisplayUnit;
                                Table.Rows.Add(r);
                            }
                        }
                        else if (XUnit.Attribute("CtrlName").Value == CalcControlNames.AbsRoughness.ToString())
                        {
                            Unit = new NUnit(XUnit);
                            if (Unit != null)
                            {
                                Unit.BaseValue = m_fAbsRoughness;
                                DataRow r = Table.NewRow();
                                r["Titel"] = ResPropLabels.baAbsRoughness; r["Value"] = Math.Round(Unit.GetVisualValue(Unit.BaseValue), Unit.DecimalPlaces); r["Unit"] = Unit.DisplayUnit;
                                Table.Rows.Add(r);
                            }
                        }
                    }
                }
            }
            // The table is returned even when it has no rows.
            return Table;
        }

        // Maximalhöhe
        double IStdProfiles.HMax { get { return m_fMaxHeight; } }
        // WSP Höhe außerhalb der Geometrie
        int IStdProfiles.OutOfRange { get { return m_nOutOfRange; } set { m_nOutOfRange = value; } }
        
        // Gibt ein Image für die Geometrie zurück
        System.Drawing.Image IStdProfiles.GeometryImage { get { return ResUtils.PelraTo_TrapezRectChannel; } }

        // Ruauhigkeit
        double IStdProfiles.Roughness { get { return m_fAbsRoughness; } set { } }
        
        // Gefälle
        double IStdProfiles.Decline { get { return m_fDecline; } set { } }
        
        #endregion
    }
}
