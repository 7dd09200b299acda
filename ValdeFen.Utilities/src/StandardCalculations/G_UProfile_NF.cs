using System;
using System.Data;
using System.Drawing;
using System.Xml.Linq;
using System.ComponentModel;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utils;
using System.Collections;
using CalcControlNames = ValdeFen.Common.Config.CalcControlNames;

namespace ValdeFen.Utilities.StandardCalculations
{
	using Geometries = ValdeFen.Common.Config.Geometries;
	/// <summary>
	/// Represents a U-Profile
	/// </summary>
	public class G_UProfile_NF : G_Schema_NF, IStdProfiles
	{
        #region Private Attributes

        // Channel width [m]
		private double m_fChannelWidth;
        // Decline of the channel
		private double m_fDecline;
        // Absolute roughness [m]
		private double m_fAbsRoughness;
        // ManningStrickler value for material (stone, concrtete, ...)
		private double m_fManningValue;
		
        #endregion Private Attributes 
        #region Constructors
		public G_UProfile_NF()
		{
            // Fixed ID under which GlobalAPI.GetControlSettings finds this profile's display
            // settings. Changing it detaches the stored settings.
            m_nID = new Guid("BAD98973-E551-40a9-AE7E-58BF58863A26");
            m_bIsConfigured = false;
            m_nType = Geometries.UProfile;
		}

        #endregion Constructors
        #region Private Methods
        
        /// <summary>
        /// Initializes the profile from its XML configuration.
        /// </summary>
        /// <param name="xConfig"></param>
        public void Initialize(XElement xConfig)
        {
            Initialize(xConfig, Geometries.UProfile);
            // Reset after the base call, so a config without a Geometry element leaves the profile
            // unconfigured. AbsRoughness below is assigned through the property so the Manning
            // value is recomputed.
            m_bIsConfigured = false;
            XElement xGeometry = xConfig.Element("Geometry");
            if (xGeometry != null)
            {
                // 0 --> m_fMaxHeight
                m_fMaxHeight = Config.GetDoubleXMLProperty(xGeometry, CalcControlNames.ChannelHeight.ToString());

                // 1 --> m_fChannelWidth
                m_fChannelWidth = Config.GetDoubleXMLProperty(xGeometry, CalcControlNames.ChannelWidth.ToString());

                // 10 -> m_fDecline
                m_fDecline = Config.GetDoubleXMLProperty(xGeometry, CalcControlNames.Decline.ToString());

                // 11 -> m_fAbsRoughness
                AbsRoughness = Config.GetDoubleXMLProperty(xGeometry, CalcControlNames.AbsRoughness.ToString());

                // make sure we call ONLY ONCE AND ALWAYS AT THE END //
                m_bIsConfigured = true;
            }
        }

        /// <summary>
        /// Generate the default XML structure for this geometry 
        /// Should be called if no config was loaded yet or the configuration was deleted in order to return a valid structure.
        /// </summary>
        /// <returns>XML structure of the U-profile</returns>
        public static XElement DefaultXMLConfig()
        {
            XElement ret = DefaultXMLSchema(Geometries.UProfile);

            XElement xEl = ret.Element("Geometry");
            if (xEl != null)
            {
                Config.AddXmlDoubleProperty(xEl, CalcControlNames.ChannelHeight.ToString(), 1.0);      // 0 --> m_fMaxHeight
                Config.AddXmlDoubleProperty(xEl, CalcControlNames.ChannelWidth.ToString(), 1.0);       // 1 --> m_fChannelWidth
                Config.AddXmlDoubleProperty(xEl, CalcControlNames.Decline.ToString(), 0.005);          // 10 -> m_fDecline
                Config.AddXmlDoubleProperty(xEl, CalcControlNames.AbsRoughness.ToString(), 0.0015);    // 11 -> m_fAbsRoughness
            }

            return ret;
        }

        /// <summary>
        /// Generate a Hashtable which contains default values for U-Profile 
        /// </summary>
        /// <returns>Hashtable with default values for the U-profile</returns>
        public static Hashtable DefaultValues()
        {
            // Default display units for GetVisRepresentation, keyed by CalcControlNames, with the
            // height stored under Height. Each call builds new NUnit objects, so overwriting
            // BaseValue does not affect later calls.
            Hashtable ret = new Hashtable();

            NUnit nu = new NUnit(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            nu.BaseValue = 1;
            ret.Add(CalcControlNames.ChannelWidth, nu);

            nu = new NUnit(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m").CurrentConfigurationAsXML());
            nu.BaseValue = 1;
            ret.Add(CalcControlNames.Height, nu);

            nu = new NUnit(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("%").CurrentConfigurationAsXML());
            nu.BaseValue = 0.005;
            ret.Add(CalcControlNames.Decline, nu);

            nu = new NUnit(ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("mm").CurrentConfigurationAsXML());
            nu.BaseValue = 0.0015;
            ret.Add(CalcControlNames.AbsRoughness, nu);

            return ret;
        }

        /// <summary>
        /// XML configuration based on the currently chosen parameters
        /// </summary>
        /// <returns>XML structure of the U-profile based on chosen parameters</returns>
        public XElement GetXMLRepresentation()
        {
            // Returns null when unconfigured. Copy relies on this to return an unconfigured
            // instance.
            if (!m_bIsConfigured)
                return null;

            //Get basic XML Schema (without the Geometry section) containing the right Geometry ID
            XElement xRet = base.GetXMLRepresentation();

            XElement xEl = xRet.Element("Geometry");
            if (xEl != null)
            {
                Config.AddXmlDoubleProperty(xEl, CalcControlNames.ChannelHeight.ToString(), this.m_fMaxHeight);      // 0 --> m_fMaxHeight
                Config.AddXmlDoubleProperty(xEl, CalcControlNames.ChannelWidth.ToString(), this.m_fChannelWidth);           // 1 --> m_fChannelWidth
                Config.AddXmlDoubleProperty(xEl, CalcControlNames.Decline.ToString(), this.m_fDecline);                // 10 --> m_fDecline
                Config.AddXmlDoubleProperty(xEl, CalcControlNames.AbsRoughness.ToString(), this.m_fAbsRoughness);          // 11 --> m_fAbsRoughness
            }

            return xRet;
        }

		/// <summary>
		/// Calculates via Formula the corresponding area to a height/Discharge
		/// </summary>
		/// <param name="fLevel"> Height</param>
		/// <returns> Area</returns>
		private double CArea(double fLevel)
		{
			// Semicircle of radius ChannelWidth / 2 at the bottom, with vertical walls above.
			// Below the radius the area is the circular segment r * (r * phi - (r - h) *
			// sin(phi)), with phi half the central angle. Above it, a rectangle of width 2r is
			// added to the half circle. For r = 0.5, level 0.5 gives 0.19635 and level 1 gives 0.5
			// + 0.19635 = 0.69635. ChannelWidth must be non-zero because radius is a divisor.
			double area;
            double radius = m_fChannelWidth / 2.0;
			// Computed before the branch but used only at or below the radius. For levels below
			// zero or above twice the radius, the Acos argument leaves [-1, 1] and phi is NaN.
			double phi = Math.Acos(1.0 - fLevel / radius);

			if (fLevel <= radius)
			{
				area = radius * (radius * phi - (radius - fLevel) * Math.Sin(phi));

				return area;
			}
			else
			{
				area = 2.0 * (fLevel - radius) * radius + Math.PI / 2.0 * Math.Pow(radius, 2.0);

				return area;
			}
		}
		
		/// <summary>
		/// Calculates via Formula the corresponding PerimenterLength to a height/Discharge
		/// </summary>
		/// <param name="fLevel"> Height</param>
		/// <returns> Perimeter</returns>
		private double CPerimeter(double fLevel)
		{
			// Arc length 2 * r * phi at or below the radius. Above it, the half circle plus two
			// vertical walls. For r = 0.5 at level 1: 1.5708 + 1 = 2.5708.
			double perimeter;
            double radius = m_fChannelWidth / 2.0;
			double phi = Math.Acos(1 - fLevel / radius);

			if (fLevel <= radius)
			{
				perimeter = 2.0 * radius * phi;

				return perimeter;
			}
			else
			{
				perimeter = radius * Math.PI + 2.0 * (fLevel - radius);

				return perimeter;
			}	
		}		

		/// <summary>
		/// Calculates via Formula the corresponding hydraulic radius to a height/Discharge
		/// </summary>
		/// <param name="fLevel">Height</param>
		/// <returns> Hydraulic radius</returns>
		private double CHydraulicR(double fLevel)
		{
			// At level 0, phi is 0, so the perimeter is 0 and 0 is returned instead of 0/0.
			if (CPerimeter(fLevel) != 0)
				return CArea(fLevel) / CPerimeter(fLevel);
			else
				return 0;
		}
		
		/// <summary>
		/// Calculates via Formula the corresponding height to an area
		/// </summary>
		/// <param name="fArea">Area</param>
		/// <returns> Height</returns>
		private double CHeight(double fArea)
		{
            // Inverse of CArea, with bend as the area threshold between the two branches. Above
            // it, the level grows linearly with the area over the constant width 2 * radius.
            double radius = m_fChannelWidth / 2.0;
			double bend = 1.5707963267948966 * radius * radius;

			if (fArea <= bend)
			{
				// CAlpha returns the full central angle, so half of it gives the level. For r =
				// 0.5 and area 0.19635 the angle is pi, and the level is 0.5 - 0.5 * cos(pi / 2) =
				// 0.5.
				double phi = CAlpha(fArea, radius);
 				return radius - radius * Math.Cos(phi / 2.0);
			}

			return fArea / 2.0 / radius - (-1 * 0.21460183660255172* radius);
		}
		
		/// <summary>
		/// create a copy by serializing this profile into an XML representation and using it to create a new profile geometry.
		/// </summary>
		/// <returns>a profile geometry with the same configuration as this one</returns>
		private G_UProfile_NF Copy()
		{
			// Copies through the XML representation, so only serialized values survive. The
			// Manning value is rebuilt from the roughness.
			G_UProfile_NF ret = new G_UProfile_NF();
			XElement xConfig = this.GetXMLRepresentation();
			if (xConfig != null)
				ret.Initialize(xConfig);

			return ret;
		}
        #endregion Private Methods 
        #region Static Methods
		
		/// <summary>
		/// Calculates via Newton Iteration the sectorial angle (alpha) of the 
		/// spread form with a given area 'fArea' and radius 'fRadius'
		/// </summary>
		/// <param name="fArea">Area</param>
		/// <param name="fRadius">Radius</param>
		/// <returns> Sectorial angle of the spread form </returns>
		public static double CAlpha(double fArea, double fRadius)
		{
			// Newton iteration on x - sin x = 2 * fArea / fRadius^2, giving in radians the central
			// angle of a circular segment with that area. It stops when the residual is at most
			// 0.001 or after 11 steps. The last estimate is returned even if it has not converged.
			// fRadius must be non-zero.
			int inum = 0;
			double x0 = 2*fArea/(Math.Pow(fRadius,2));
			
			// The derivative 1 - cos x is zero at x = 0, so the start is kept at 0.2 or above to
			// avoid dividing by zero in the first step.
			if(x0 < 0.2)
				x0=0.2;

			if(Math.Abs(x0)<0.001)
				return 0;
			else
				while(Math.Abs(CF4X(x0,fArea,fRadius)) > 0.001 && inum <= 10)
				{
					// calculate new x0
					x0 = x0 - CF4X(x0,fArea,fRadius)/CFDev4X(x0);
					
					// count loops
					inum += 1;
				};

			return x0;

		}
		
		/// <summary>
		/// Calculates Equation of the sectorial angle 
		/// </summary>
		/// <param name="fx"> via NewtonIteration adjusted parameter to satisfy equation </param>
		/// <param name="fArea"> Spread out Area </param>
		/// <param name="fRadius"> Radius of the channel </param>
		/// <returns> Function Value </returns>
		private static double CF4X(double fx, double fArea, double fRadius)
		{
			// Residual of the segment equation; its root is the angle CAlpha returns.
			return (fx - Math.Sin(fx)- 2.0*fArea/(Math.Pow(fRadius,2)));
		}
		
		/// <summary>
		/// Calculate the derivative of the function for sectorial angle
		/// </summary>
		/// <param name="fx">via NewtonIteration adjusted parameter to satisfy equation</param>
		/// <returns>Function Value</returns>
		private static double CFDev4X(double fx)
		{
			// Derivative of CF4X with respect to fx, used as the Newton step divisor.
			return (1.0-Math.Cos(fx));
		}

        #endregion Static Methods 
        #region Methods

		/// <summary>
		/// sets the image and label for the "common data" UI
		/// </summary>
		System.Data.DataTable IStdProfiles.GetVisRepresentation()
		{
            DataTable   dtRet = GetVisRepresentationTable();
            // Without stored settings the DefaultValues units are used. Otherwise the rows come
            // from the Unit elements of the settings.
            XElement    xControls = ValdeFenAPI.GlobalAPI.GetControlSettings(m_nID);
            if (xControls == null || (xControls != null && xControls.Elements("Unit") == null))
            {
                NUnit   currUnit;
                // Following can be overtaken by a visualization config possibly located in applSettings 
                // if no configuration is set we will oberwrite these values.

                Hashtable   htDefaultValues = DefaultValues();

                currUnit = (NUnit)htDefaultValues[CalcControlNames.ChannelWidth];
                currUnit.BaseValue = this.m_fChannelWidth;
                if (currUnit != null)
                {
                    DataRow     NewRow = dtRet.NewRow();
                    NewRow["Titel"] = ResPropLabels.baChannelWidth;
                    NewRow["Value"] = currUnit.DisplayValue;
                    NewRow["Unit"] = currUnit.DisplayUnit;
                    dtRet.Rows.Add(NewRow);
                }

                currUnit = (NUnit)htDefaultValues[CalcControlNames.Height];
                currUnit.BaseValue = this.m_fMaxHeight;
                if (currUnit != null)
                {
                    DataRow     NewRow = dtRet.NewRow();
                    NewRow["Titel"] = ResPropLabels.baChannelHeight;
                    NewRow["Value"] = currUnit.DisplayValue;
                    NewRow["Unit"] = currUnit.DisplayUnit;
                    dtRet.Rows.Add(NewRow);
                }

                currUnit = (NUnit)htDefaultValues[CalcControlNames.AbsRoughness];
                currUnit.BaseValue = this.m_fAbsRoughness;
                if (currUnit != null)
                {
                    DataRow     NewRow = dtRet.NewRow();
                    NewRow["Titel"] = ResPropLabels.baAbsRoughness;
                    NewRow["Value"] = currUnit.DisplayValue;
                    NewRow["Unit"] = currUnit.DisplayUnit;
                    dtRet.Rows.Add(NewRow);
                }

                currUnit = (NUnit)htDefaultValues[CalcControlNames.Decline];
                currUnit.BaseValue = this.m_fDecline;
                if (currUnit != null)
                {
                    DataRow     NewRow = dtRet.NewRow();
                    NewRow["Titel"] = ResPropLabels.baDecline;
                    NewRow["Value"] = currUnit.DisplayValue;
                    NewRow["Unit"] = currUnit.DisplayUnit;
                    dtRet.Rows.Add(NewRow);
                }
            }
            else
            {
                // Override with values from xml config
                foreach (XElement xElUnit in xControls.Elements("Unit"))
                {
                    // Rows appear only for ChannelWidth, Height, Decline and AbsRoughness, in the
                    // order of the settings. Values are rounded to the unit's DecimalPlaces.
                    if (xElUnit != null && xElUnit.Attribute("CtrlName") != null)
                    {
                        if (xElUnit.Attribute("CtrlName").Value == CalcControlNames.ChannelWidth.ToString())
                        {
                            NUnit    currUnit =  new NUnit(xElUnit);
                            if (currUnit != null)
                            {
                                currUnit.BaseValue = this.m_fChannelWidth;
                                DataRow     NewRow = dtRet.NewRow();
                                NewRow["Titel"] = ResPropLabels.baChannelWidth;
                                NewRow["Value"] = Math.Round(currUnit.GetVisualValue(currUnit.BaseValue), currUnit.DecimalPlaces);
                                NewRow["Unit"] = currUnit.DisplayUnit;
                                dtRet.Rows.Add(NewRow);
                            }
                        }
                        else if (xElUnit.Attribute("CtrlName").Value == CalcControlNames.Height.ToString())
                        {
                            NUnit    currUnit =  new NUnit(xElUnit);
                            if (currUnit != null)
                            {
                                currUnit.BaseValue = this.m_fMaxHeight;
                                DataRow     NewRow = dtRet.NewRow();
                                NewRow["Titel"] = ResPropLabels.baChannelHeight;
                                NewRow["Value"] = Math.Round(currUnit.GetVisualValue(currUnit.BaseValue), currUnit.DecimalPlaces);
                                NewRow["Unit"] = currUnit.DisplayUnit;
                                dtRet.Rows.Add(NewRow);
                            }
                        }
                        else if (xElUnit.Attribute("CtrlName").Value == CalcControlNames.Decline.ToString())
                        {
                            NUnit    currUnit =  new NUnit(xElUnit);
                            if (currUnit != null)
                            {
                                currUnit.BaseValue = this.m_fDecline;
                                DataRow     NewRow = dtRet.NewRow();
                                NewRow["Titel"] = ResPropLabels.baDecline;
                                NewRow["Value"] = Math.Round(currUnit.GetVisualValue(currUnit.BaseValue), currUnit.DecimalPlaces);
                                NewRow["Unit"] = currUnit.DisplayUnit;
                                dtRet.Rows.Add(NewRow);
                            }
                        }
                        else if (xElUnit.Attribute("CtrlName").Value == CalcControlNames.AbsRoughness.ToString())
                        {
                            NUnit    currUnit =  new NUnit(xElUnit);
                            if (currUnit != null)
                            {
                                currUnit.BaseValue = this.m_fAbsRoughness;
                                DataRow     NewRow = dtRet.NewRow();
                                NewRow["Titel"] = ResPropLabels.baAbsRoughness;
                                NewRow["Value"] = Math.Round(currUnit.GetVisualValue(currUnit.BaseValue), currUnit.DecimalPlaces);
                                NewRow["Unit"] = currUnit.DisplayUnit;
                                dtRet.Rows.Add(NewRow);
                            }
                        }
                    }
                }
            }

            return dtRet;
		}

        #endregion Methods 
        #region Properties

        /// <summary>
        /// Access to Height 
        /// Make Cryptic Access properties invisible via Prop arrange
        /// </summary>
        [Browsable(false)]
        public double ChannelHeight
        {
            get { return m_fMaxHeight; }
            set { m_fMaxHeight = value; }
        }
        
        /// <summary>
        /// Access to Height 
        /// Make Browserfriendlyname visible via Prop arrange
        /// </summary>
        [GlobalCategory("catGeometry")]
        [GlobalDescription("descGeometry")]
        [Browsable(true)]
        public double baChannelHeight
        {
            get { return m_fMaxHeight; }
            set { m_fMaxHeight = value; }
        }
		
        /// <summary>
        /// Access to Channel Width 
		/// Make Cryptic Access properties invisible via Prop arrange
        /// </summary>
        [Browsable(false)]
        public double ChannelWidth
		{
			get { return m_fChannelWidth; }
			set { m_fChannelWidth = value;}
		}
		
        /// <summary>
        /// Access to Channel Width 
		/// Make Browserfriendlyname visible via Prop arrange
        /// </summary>
        [GlobalCategory("catGeometry")]
        [GlobalDescription("descGeometry")]
        [Browsable(true)]
        public double baChannelWidth
		{
			get { return m_fChannelWidth; }
			set { m_fChannelWidth = value;}
		}

        // 10 -> m_fDecline
        /// <summary>
        /// Access to Decline 
		/// Make Cryptic Access properties invisible via Prop arrange
        /// </summary>
        [Browsable(false)]
        public double Decline
        {
            get { return m_fDecline; }
            set { m_fDecline = value; }
        }

        /// <summary>
        /// Access to Decline 
		/// Make Browserfriendlyname visible via Prop arrange
        /// </summary>
        [GlobalCategory("catGeometry")]
        [GlobalDescription("descGeometry")]
        [Browsable(true)]
        public double baDecline
        {
            // Per mille view of the decline: 5 shown means 0.005 stored.
            get { return m_fDecline * 1000; }
            set { m_fDecline = value / 1000; }
        }
		
        /// <summary>
        /// Access to AbsRoughness 
		/// Make Cryptic Access properties invisible via Prop arrange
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
        /// Access to Roughness 
        /// Make Browserfriendlyname visible via Prop arrange
        /// </summary>
        [GlobalDescription("descGeometry")]
        [GlobalCategory("catGeometry")]
        [Browsable(true)]
        public double baAbsRoughness
        {
            // Millimetre view of the roughness: 1.5 shown means 0.0015 m stored. Setting it also
            // recomputes the Manning value.
            get { return m_fAbsRoughness * 1000; }
            set 
            {
                m_fAbsRoughness = value / 1000;
                m_fManningValue = CalcManningValue(m_fAbsRoughness);
            }
        }

        /// <summary>
        /// Access to Roughness 
		/// Make Cryptic Access properties invisible via Prop arrange
        /// </summary>
        [Browsable(false)]
        public double ManningValue
		{
			get { return m_fManningValue; }
		}

        /// <summary>
        /// Access to Roughness 
		/// Make Browserfriendlyname visible via Prop arrange
        /// </summary>
        [GlobalCategory("catGeometry")]
        [GlobalDescription("descGeometry")]
        [Browsable(true)]
        public double baManningValue
        {
            // Rounded to four significant digits via E3 formatting and parsing back, e.g.
            // 0.0123456 becomes 0.01235. Both steps use the current culture.
            get { return double.Parse(m_fManningValue.ToString("E3")); }
        }

        #region IXXX Declarations
        double IStdProfiles.GetArea(double fHeight)
        {
            return CArea(fHeight);
        }

        double IStdProfiles.GetPerimeter(double fHeight)
        {
            return CPerimeter(fHeight);
        }

        double IStdProfiles.GetHeight(double fArea)
        {
            return CHeight(fArea);
        }

        double IStdProfiles.GetHydraulicR(double fHeight)
        {
            return CHydraulicR(fHeight);
        }

        void IStdProfiles.Initialize(XElement XConfig)
        {
            Initialize(XConfig);
        }

        XElement IStdProfiles.GetDefaultXMLConfig()
		{
            return DefaultXMLConfig();
		}

        XElement IStdProfiles.GetCurrentXMLConfig()
        {
            return GetXMLRepresentation();
        }

        System.Data.DataTable IStdProfiles.GetConfigParameters(double fVelocity)
        {
            // A NaN velocity adds the roughness, decline and Manning rows; any other velocity adds
            // a velocity row instead. Roughness is shown in mm and decline per mille.
            DataTable dtRet = DefaultConfigTable();

            dtRet = AddNewEntry2ConfigTable(ResPropLabels.baAbsRoughness, ResPropLabels.baUnitMM, m_fAbsRoughness * 1000D, dtRet);
            dtRet = AddNewEntry2ConfigTable(ResPropLabels.baChannelWidth, ResPropLabels.baUnitM, m_fChannelWidth, dtRet);
            dtRet = AddNewEntry2ConfigTable(ResPropLabels.baChannelHeight, ResPropLabels.baUnitM, m_fMaxHeight, dtRet);

            if (Double.IsNaN(fVelocity))
            {
                dtRet = AddNewEntry2ConfigTable(ResPropLabels.baAbsRoughness, ResPropLabels.baUnitMM, m_fAbsRoughness * 1000D, dtRet);
                dtRet = AddNewEntry2ConfigTable(ResPropLabels.baDecline, ResPropLabels.baUnitPromille, m_fDecline * 1000D, dtRet);
                dtRet = AddNewEntry2ConfigTable(ResPropLabels.baM, ResPropLabels.baUnitNone, m_fManningValue, dtRet);
            }
            else
            {
                dtRet = AddNewEntry2ConfigTable(ResPropLabels.baVelocity, ResPropLabels.baUnitm_s, fVelocity, dtRet);
            }

            return dtRet;
        }

        IStdProfiles IStdProfiles.Copy()
        {
            return Copy();
        }

        /// <summary>
        /// Same value as ChannelHeight.
        /// </summary>
        double IStdProfiles.HMax
        {
            get { return m_fMaxHeight; }
        }

        int IStdProfiles.OutOfRange
        {
            get { return m_nOutOfRange; }
            set { m_nOutOfRange = value; }
        }

        System.Drawing.Image IStdProfiles.GeometryImage
        {
            get { return ResUtils.PelraTo_UProfile; }
        }

        /// <summary>
        /// The setter discards its value. Change the roughness through AbsRoughness so the Manning
        /// value follows.
        /// </summary>
        double IStdProfiles.Roughness 
        { 
            get { return m_fAbsRoughness; } 
            set { } 
        }

        double IStdProfiles.Decline
        {
            get { return m_fDecline; }
            set { }
        }

        #endregion IXXX Declarations

        #endregion Properties
    }
}
