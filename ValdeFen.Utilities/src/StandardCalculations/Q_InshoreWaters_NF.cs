using System;
using System.Xml.Linq;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;

namespace ValdeFen.Utilities.StandardCalculations
{
    /// <summary>
    /// Calculates the amount of parcel of water based on the general calculation kernel.
    /// </summary>
    public class Q_InshoreWaters_NF : BaseCalcMethod, IStdCalculations
    {
        /// <summary>
        /// Standard Constructor (automatically sets up the method control flags).
        /// </summary>
        public Q_InshoreWaters_NF()
        {
            // Set-up the Method Type of the Calculation
            this.m_nMethodType = CalcMethods.QInshoreWaters;
        }

        #region IMPLEMENTATION OF IStdCalculations

        // PRIVATE METHODS
        #region Vanilla

        private void Initialize(XElement XConfig)
        {
            // Check if the geometry element is well configured
            if (XConfig.Element("Geometry") == null)
            {
                // ERROR: There is no geometry element configured in the scheme. No further calculations will be possible
                //        As this is only a convenience method, we are trying to raise an error here.
                this.EECalcNotConfigured();
            }
            
            // Create geometry class 
            this.m_IGeometry = BaseCalcMethod.GetGeometryClassObject(BaseCalcMethod.GetGeometryType(XConfig.Attribute("Type").Value));
            // Raise Exception if we can't create the Geometry Class
            if (this.m_IGeometry == null)
            {
                // ERROR: The Requested Geometry class could not be created. 
                //        As this is only a convenience method, we are trying to raise an error here.
                this.EECalcNotConfigured();
            }

            // Initialize Interface of the Geometry
            this.m_IGeometry.Initialize(XConfig);

            // Set the configured Flag
            this.m_bConfigured = true;
        }


        /// <summary>
        /// Same path as the XML overload, except the geometry object is supplied and set up from
        /// its own default XML.
        /// </summary>
        private void Initialize(IStdProfiles objIProfile)
        {
            // Raise Exception if the Profile is not set
            if (objIProfile == null)
            {
                // ERROR: The supplied Profile is a nullpointer. No initialization of the geometry is possible
                //        As this is only a convenience method, we are trying to raise an error here.
                this.EECalcNotConfigured();
            }
            
            // The caller's profile object is kept, not a copy made of it.
            this.m_IGeometry = objIProfile;
            // If we cannot initialize the interface last-minute, raise Error
            if (this.m_IGeometry == null)
            {
                // ERROR: There is no IGeometry interface to be fired.
                //        As this is only a convenience method, we are trying to raise an error here.
                this.EECalcNotConfigured();
            }
            
            // Initialize Interface of the Geometry
            this.m_IGeometry.Initialize(objIProfile.GetDefaultXMLConfig());

            // Set the configured Flag
            this.m_bConfigured = true;
        }


        /// <summary>
        /// Creates a new XDocument that contains the Profiles requested for the Calculation method. The 
        /// Document will have to be (partially) completed, checked and set. It represents a wizard for the
        /// calculation.
        /// 
        /// Here, No controlling parameters are necessary. 1D Calculation method.
        /// </summary>
        /// <returns>XElement pointer to WaterSchema Element</returns>
        public static XElement DefaultXMLConfig()
        {
            // The calculation has no settings of its own; the configuration is the inshore-waters
            // geometry's default.
            return G_InshoreWaters_NF.DefaultXMLConfig();
        }

        #endregion

        /// <summary>
        /// Flow is cross-sectional area at fHeight times the supplied velocity; no velocity is
        /// derived here.
        /// </summary>
        private double Calculation(double fHeight, double fVelocity)
        {
            /*
             * fVelocity:  Velocity on the Cross-sectional area of the profile
             */

            // Profiles initialization has already been performed with the Initialize methods, 
            // Thus, all we have to do is either cast the profile from the IStdProfiles or
            // use the Pointer as is

            // This is a special calulation method. CASTING REQUIRED
            G_InshoreWaters_NF objGeometry = this.m_IGeometry as G_InshoreWaters_NF;

            // Check if no velocity is given => quit here not resetting the previous value
            if (Double.IsNaN(fVelocity))
            {
                // A missing velocity is reported at ErrorMessage level to the user, not as the
                // Fatal error the free-profile method uses.
                throw new ErrorException(new SysMessage(MsgLevel.ErrorMessage,MsgCategory.Processing,MsgAccess.User,ResMessages.erVelocityNeeded));
            }
            
            // Example: area 3 at fHeight and velocity 0.4 give a flow of 1.2.
            return ((IStdProfiles)objGeometry).GetArea(fHeight) * fVelocity;            
        }

        #endregion
        
        #region Wrapper Methods for Explicit IStdCalculations Implementation

        void IStdCalculations.Initialize(XElement XConfig)
        {
            this.Initialize(XConfig);
        }

        void IStdCalculations.Initialize(IStdProfiles objIProfile)
        {
            this.Initialize(objIProfile);
        }

        double IStdCalculations.Calculation(double fHValue, double fVValue)
        {
            return this.Calculation(fHValue, fVValue);
        }

        void IStdCalculations.Dispose()
        {
            // Only base resources are released; this class holds no state of its own.
            this.BaseDispose();
        }        
        #endregion

        #region IStdCalculations Implementation

        XElement IStdCalculations.GetDefaultXML()
        {
            return DefaultXMLConfig();
        }

        bool IStdCalculations.IsConfigured
        {
            get
            {
                return this.m_bConfigured;
            }
        }

        CalcMethods IStdCalculations.MethodType
        {
            get
            {
                return this.m_nMethodType;
            }
        }                                                                
        #endregion

    }
}
