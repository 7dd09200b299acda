using System.ComponentModel;
using System.Xml.Linq;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using System.Data;
using System.Drawing;
using ValdeFen.Utils;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;
    #region G_RectPartlyFilled_NF concrete Class
    /// <summary>
    /// Represents a partially filled rectangular profile
    /// </summary>
    public class G_RectPartlyFilled_NF: G_Schema_NF, IStdProfiles
    {

        #region Construction

        /// <summary>
        /// Public explicit standard constructor
        /// </summary>
        public G_RectPartlyFilled_NF()
        {
            // The object stays unconfigured until Initialize finds a Geometry element.
            this.m_bIsConfigured = false;
            this.m_nType = Geometries.RectPartlyFilled;
        }

        #endregion

        #region Declarations for Variables

        /* Local height referenced from the Bottom of the profile */
        private double m_fLocalHeight;

        /* Width of the Cross Profile */
        private double m_fWidth;

        /* Constant velocity flowing through the channel */
        private double m_fVelocity;

        /* Software intern Manning Coefficient used for External use (e.g. by sediment profiles) */
        private double m_fManningValue;

        /* Manning value for SwS-Profiles. */
        private double m_fNValue = 3300;

        /* Manning roughness coefficient */
        private double m_fManning;
        private double m_fAbsRoughness;


        #endregion

        #region Implementation of IStdProfiles

        #region XML Methods

        /// <summary>
        /// This method initializes the geometry class based on an XML configuration
        /// dataset very similar to the already described IODatabase classes
        /// </summary>
        /// <param name="xConfig">XML Configuration Document</param>
        public void Initialize(XElement xConfig)
        {
            // Initialize base class configuration
            this.Initialize(xConfig, Geometries.RectPartlyFilled);
            // Reset after the base initialization, so a config without a Geometry element leaves
            // the object unconfigured.
            this.m_bIsConfigured = false;

            // Initialize local geometry data
            XElement xGeometry = xConfig.Element("Geometry");
            if (xGeometry != null)
            {
                this.m_fMaxHeight   = Config.GetDoubleXMLProperty(xGeometry,CalcControlNames.HMax.ToString());
                this.m_fLocalHeight = Config.GetDoubleXMLProperty(xGeometry,"LocalHeight");
                this.m_fWidth       = Config.GetDoubleXMLProperty(xGeometry,"Width");
                this.m_fVelocity    = Config.GetDoubleXMLProperty(xGeometry, "Velocity");
                this.m_fManning     = Config.GetDoubleXMLProperty(xGeometry, "Manning");
                // Goes through the property so that m_fManningValue is recomputed; the field
                // assignments above skip that.
                this.AbsRoughness   = Config.GetDoubleXMLProperty(xGeometry, CalcControlNames.AbsRoughness.ToString());
                // Only reached when a Geometry element exists; this is what enables
                // GetXMLRepresentation.
                this.m_bIsConfigured = true;
            }
        }

        /// <summary>
        /// This Method returns a structured XML Representation with all known configured values
        /// represented accordingly. The Method is virtual. The local 
        /// </summary>
        /// <returns>XML Document representing all local data</returns>
        public new static XElement DefaultXMLConfig()
        {
            // Hides the base static; the defaults here are what a new profile gets when loaded
            // with Initialize.
            XElement xConfig = G_Schema_NF.DefaultXMLSchema(Geometries.RectPartlyFilled);
            XElement xGeometry = xConfig.Element("Geometry");
            
            if (xGeometry != null)
            {
                // Add the specific Values for rectangular profiles, using standard values. The Default Values
                // Have been set in the default class constructor.
                Config.AddXmlDoubleProperty(xGeometry,CalcControlNames.HMax.ToString(), 0.5);
                Config.AddXmlDoubleProperty(xGeometry,"LocalHeight", 0.5);
                Config.AddXmlDoubleProperty(xGeometry, "Width", 1);
                Config.AddXmlDoubleProperty(xGeometry, "Velocity", 1);
                Config.AddXmlDoubleProperty(xGeometry, "Manning", 1.3);
                Config.AddXmlDoubleProperty(xGeometry, CalcControlNames.AbsRoughness.ToString(), 0.001);
            }
            
            return xConfig;
        }

        /// <summary>
        /// This is a greater wrapper aroung the output representation. 
        /// </summary>
        /// <returns>XML Representation of the (partly) completed Geometry Profile member of object.</returns>
        public XElement GetXMLRepresentation()
        {
            // If not configured, return null
            if (!this.m_bIsConfigured)
            {
                // Copy relies on this: an unconfigured object copies to a fresh unconfigured one.
                return null;
            }

            XElement xRepresentation = base.GetXMLRepresentation();
            XElement xGeometry = xRepresentation.Element("Geometry");

            if (xGeometry != null)
            {
                Config.AddXmlDoubleProperty(xGeometry, CalcControlNames.HMax.ToString(),   this.m_fMaxHeight);
                Config.AddXmlDoubleProperty(xGeometry, "LocalHeight", this.m_fLocalHeight);
                Config.AddXmlDoubleProperty(xGeometry, "Width",  this.m_fWidth);
                Config.AddXmlDoubleProperty(xGeometry, "Velocity", this.m_fVelocity);
                Config.AddXmlDoubleProperty(xGeometry, "Manning", this.m_fManning);
                Config.AddXmlDoubleProperty(xGeometry, CalcControlNames.AbsRoughness.ToString(), this.m_fAbsRoughness);
            }
            return xRepresentation;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Width of the channel
        /// </summary>
        [Browsable(false)]
        public double Width
        {
            // Width and baChannelWidth share m_fWidth; only the Browsable one is shown in a
            // property grid.
            set { this.m_fWidth = value; }
            get { return this.m_fWidth; }
        }

        /// <summary>
        /// Local (length-global) properly rounded! Width of the Channel
        /// </summary>
        [Browsable(true)]
        [GlobalCategory("catGeometry")]
        [GlobalDescription("descGeometry")]
        public double baChannelWidth
        {
            set { this.m_fWidth = value; }
            get { return this.m_fWidth; }
        }

        /// <summary>
        /// Constant Velocity flowing through the channel
        /// </summary>
        [Browsable(false)]
        public double Velocity
        {
            set { this.m_fVelocity = value; }
            get { return this.m_fVelocity; }
        }

        /// <summary>
        /// Local (length-global) properly rounded! Constant Velocity flowing through the channel
        /// </summary>
        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        public double baLocalVelocity
        {
            set { this.m_fVelocity = value; }
            get { return this.m_fVelocity; }
        }

        /// <summary>
        /// Local Water height referenced on the bottom of the profile (charset) intersection with the centerline
        /// </summary>
        [Browsable(false)]
        public double LocalHeight
        {
            set { this.m_fLocalHeight = value; }
            get { return this.m_fLocalHeight; }
        }

        /// <summary>
        /// Local (length-global) properly rounded! Local height referenced on the bottom of the profile (charset) intersection with the centerline
        /// </summary>
        [GlobalCategory("catGeometry")]
        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        public double baLocalHeight
        {
            set { this.m_fLocalHeight = value; }
            get { return this.m_fLocalHeight; }
        }

        /// <summary>
        /// Direct access to manning value (increasing values = less resistance)
        /// </summary>
        [Browsable(false)]
        public double Manning
        {
            set { this.m_fManning = value; }
            get { return this.m_fManning; }
        }

        /// <summary>
        /// Local (length-global) properly rounded! Direct access to manning value (increasing values = less resistance)
        /// </summary>
        [GlobalDescription("descGeometry")]
        [Browsable(true)]
        [GlobalCategory("catGeometry")]
        public double baM
        {
            set 
            { 
                this.m_fManning = value; 
            }
            get 
            { 
                return this.m_fManning; 
            }
        }

        /// <summary>
        /// Gets the standard effectivity coefficient for profiles.
        /// </summary>
        [Browsable(false)]
        public double NValue
        {

            // Read-only; fixed at 3300 by the field initializer.
            get { return this.m_fNValue; }
        }

        /// <summary>
        /// The absolute roughness of the channel in m (standard).
        /// </summary>
        [Browsable(false)]
        public double AbsRoughness
        {
            // Setting m_fAbsRoughness directly would leave m_fManningValue stale.
            set { this.m_fAbsRoughness = value; this.m_fManningValue = CalcManningValue(this.m_fAbsRoughness); }
            get { return this.m_fAbsRoughness; }
        }

        /// <summary>
        /// Local (Length global) ABSOLUTE ROUGHNESS added (mm)
        /// </summary>
        [GlobalCategory("catGeometry")]
        [Browsable(true)]
        [GlobalDescription("descGeometry")]
        public double baAbsRoughness
        {
            get { return this.m_fAbsRoughness*1000; }
            set { 
                // The property is in mm and the field in m. Example: 1.5 mm is stored as 0.0015.
                this.m_fAbsRoughness = value/1000;
                this.m_fManningValue = CalcManningValue(this.m_fAbsRoughness);
            }
        }

        /// <summary>
        /// Gets the Manning N Value to use according to the SwS Profile Definition (mm)
        /// </summary>
        [Browsable(false)]
        public double ManningValue
        {
            // Rounds to four significant digits. Example: 0.0123456 formats with E3 as 1.235E-002
            // and parses back to 0.01235. Both steps use the current culture, so they agree.
            get { return double.Parse(this.m_fManningValue.ToString("E3")); }
        }

        #endregion

        #region Function Members


        /// <summary>
        /// Calculates the Cross-Sectional area of the profile.
        /// </summary>
        /// <param name="fLevel">Level for the Profile.</param>
        /// <returns>Cross-Sectional Area in m²</returns>
        private double CArea(double fLevel)
        {
            // The level is not clamped to m_fMaxHeight.
            return this.m_fWidth * fLevel;
        }

        /// <summary>
        /// Calculate Circumference of the rectangular profile
        /// </summary>
        /// <param name="fLevel">Water Level</param>
        /// <returns>Perimeter of the Profile at Water Level</returns>
        private double CPerimeter(double fLevel)
        {
            // Bottom plus two walls; the free surface is excluded.
            return this.m_fWidth + (2*fLevel);
        }

        /// <summary>
        /// Calculates the hydraulic radius of the profile 
        /// </summary>
        /// <param name="fLevel">Water Level</param>
        /// <returns>Hydraulic Radius</returns>
        private double CHydraulicR(double fLevel)
        {
            // A width of 0 at level 0 gives 0/0, which is NaN. Example: width 1, level 0.5 give
            // 0.5/2 = 0.25.
            return (CArea(fLevel) / CPerimeter(fLevel));
            
        }

        /// <summary>
        /// Creates a deep copy of this class.
        /// </summary>
        /// <returns>Deep Copy of this class</returns>
        private G_RectPartlyFilled_NF Copy()
        {
            // A copy made through XML carries only the values written by GetXMLRepresentation.
            // m_fManningValue is rebuilt by the AbsRoughness setter during Initialize.
            G_RectPartlyFilled_NF objGeometry = new G_RectPartlyFilled_NF();
            XElement xConfig = this.GetXMLRepresentation();
            if (xConfig != null)
            {
                objGeometry.Initialize(xConfig);
            }
            return objGeometry;
        }

        #endregion

        #region Wrapper Methods for Explicit Interface IStd implementation

        /// <summary>
        /// CArea is private, so it is reachable only through the interface.
        /// </summary>
        double IStdProfiles.GetArea(double fHeight)
        {
            return this.CArea(fHeight);
        }

        double IStdProfiles.GetPerimeter(double fHeight)
        {
            return this.CPerimeter(fHeight);
        }

        double IStdProfiles.GetHydraulicR(double fHeight)
        {
            return this.CHydraulicR(fHeight);
        }

        void IStdProfiles.Initialize(XElement XConfig)
        {
            this.Initialize(XConfig);
        }

        XElement IStdProfiles.GetDefaultXMLConfig()
        {
            // Static defaults, whatever the state of this instance.
            return DefaultXMLConfig();
        }

        XElement IStdProfiles.GetCurrentXMLConfig()
        {
            // Null while unconfigured.
            return this.GetXMLRepresentation();
        }

        DataTable IStdProfiles.GetConfigParameters(double fVelocity)
        {
            // Make a new standard configuration table.
            DataTable dtOut = this.DefaultConfigTable();
            
            // Add Necessary Values
            dtOut = this.AddNewEntry2ConfigTable(ResPropLabels.baAbsRoughness.ToString(), ResPropLabels.baUnitM, (this.AbsRoughness*1000), dtOut);
            dtOut = this.AddNewEntry2ConfigTable(ResPropLabels.baLocalLevel, ResPropLabels.baUnitM, this.LocalHeight, dtOut);
            dtOut = this.AddNewEntry2ConfigTable(ResPropLabels.baM, ResPropLabels.baUnitNone, this.Manning, dtOut);
            dtOut = this.AddNewEntry2ConfigTable(ResPropLabels.baLocalVelocity, ResPropLabels.baUnitm2s, this.Velocity, dtOut);
            dtOut = this.AddNewEntry2ConfigTable(ResPropLabels.baChannelWidth, ResPropLabels.baUnitM, this.Width, dtOut);                               
            
            // Return Reference
            return dtOut;
        }

        IStdProfiles IStdProfiles.Copy()
        {
            return this.Copy();
        }

        double IStdProfiles.HMax
        {
            // Set only by Initialize in this class.
            get { return this.m_fMaxHeight; }
        }

        int IStdProfiles.OutOfRange
        {
            get
            {
                return this.m_nOutOfRange;
            }
            set
            {
                this.m_nOutOfRange = value;
            }
        }

        Image IStdProfiles.GeometryImage
        {
            // Same image as the rectangular channel.
            get { return ResUtils.PelraTo_RectChannel; }
        }

        #endregion

        #endregion
    }
    #endregion        
}
