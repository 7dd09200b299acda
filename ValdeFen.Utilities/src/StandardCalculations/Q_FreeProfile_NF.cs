/*
 * Computes discharge for a free cross-section profile as the wetted area at a given level times a
 * given velocity. The geometry is set up either from XML or from a supplied profile. From XML, the
 * root element's Type attribute selects the geometry class and the whole element is passed to it;
 * a supplied profile is reset to its own default config. Calculation then asks the profile for its
 * area and multiplies, and the explicit IStdCalculations members forward to these private methods.
 */
using System;
using System.Xml.Linq;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using ValdeFen.Common;

namespace ValdeFen.Utilities.StandardCalculations
{
    //---------------------------------------------------------------------------
    /// <summary>
    /// Class for the flow calculation of free profiles
    /// </summary>
    /// <seealso cref="ValdeFen.Utilities.StandardCalculations.IStdCalculations"/>
    //---------------------------------------------------------------------------
    public class Q_FreeProfile_NF: BaseCalcMethod, IStdCalculations
    {
        //---------------------------------------------------------------------------
        /// <summary>
        /// Standard constructor for Q_FreeProfile_NF
        /// </summary>
        //---------------------------------------------------------------------------
        public Q_FreeProfile_NF()
        {
            m_nMethodType = CalcMethods.Free_Profile_NF;
        }

        //---------------------------------------------------------------------------
        /// xml methods, this part will be serialized into a xml file, see documented xml file
        private void Initialize(XElement XConfig)
        {
            //Defines the right calculation on initialisation
            if (XConfig.Element("Geometry") == null) EECalcNotConfigured();
            // The Geometry child must exist, but the geometry class is picked from the root
            // element's Type attribute and initialised with the whole root element. This matches
            // DefaultXMLConfig, which returns the free-profile geometry config itself as the root.
            m_IGeometry = GetGeometryClassObject(GetGeometryType(XConfig.Attribute("Type").Value));
            if (m_IGeometry == null) EECalcNotConfigured();
            m_IGeometry.Initialize(XConfig);
            m_bConfigured = true;
        }
        
        //---------------------------------------------------------------------------
        private void Initialize(IStdProfiles objIProfile)
        {
            //Defines the right calculation on initialisation
            if (objIProfile == null) EECalcNotConfigured();
            // The supplied profile is kept and re-initialised from its own default XML, so any
            // settings it held before are replaced by defaults.
            m_IGeometry = objIProfile;
            if (m_IGeometry == null) EECalcNotConfigured();
            m_IGeometry.Initialize(objIProfile.GetDefaultXMLConfig());
            m_bConfigured = true;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Gives the default xml file with the default free profile geometry. -see also xml config file
        /// </summary>
        /// <returns> Default Xml File</returns>
        //---------------------------------------------------------------------------
        public new static XElement DefaultXMLConfig()
        {
            XElement xItemBase = G_FreeProfile_NF.DefaultXMLConfig();

            return xItemBase;
        }
        
        //---------------------------------------------------------------------------
        private double Calculation(double fHeight, double fVelocity)
        {
            // Requires the geometry to be a G_FreeProfile_NF, since for any other geometry the as
            // cast gives null. Example: an area of 0.3 at fHeight and a velocity of 0.5 give 0.3 *
            // 0.5 = 0.15, in the units of the profile and the velocity.
            G_FreeProfile_NF objProfile = m_IGeometry as G_FreeProfile_NF;
            // A NaN velocity is rejected with a fatal message instead of producing a NaN
            // discharge.
            if (Double.IsNaN(fVelocity))
            {
                SysMessage objMessage = new SysMessage(MsgLevel.Fatal, MsgCategory.AppCalculation, MsgAccess.All, ResMessages.erVelocityNeeded);
                throw new ErrorException(objMessage);
            }
            return ((IStdProfiles)objProfile).GetArea(fHeight) * fVelocity;
        }


        #region IStdCalculations Member

        //---------------------------------------------------------------------------
        void IStdCalculations.Initialize(XElement XConfig)
        {
            // The interface members forward to the private overloads; IsConfigured becomes true
            // only after one of them completes.
            Initialize(XConfig);
        }

        //---------------------------------------------------------------------------
        void IStdCalculations.Initialize(IStdProfiles objIProfile)
        {
            Initialize(objIProfile);
        }

        //---------------------------------------------------------------------------
        double IStdCalculations.Calculation(double fHValue, double fVValue)
        {
            return Calculation(fHValue,fVValue);
        }

        //---------------------------------------------------------------------------
        void IStdCalculations.Dispose()
        {
            // Disposal is left to the base class.
            BaseDispose();
        }

        //---------------------------------------------------------------------------
        XElement IStdCalculations.GetDefaultXML()
        {
            return DefaultXMLConfig();
        }

        //---------------------------------------------------------------------------
        bool IStdCalculations.IsConfigured
        {
            get { return m_bConfigured; }
        }

        //---------------------------------------------------------------------------
        CalcMethods IStdCalculations.MethodType
        {
            get { return m_nMethodType; }
        }

        #endregion


    }
}
