using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Xml.Linq;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities.StandardCalculations
{
    using Geometries = ValdeFen.Common.Config.Geometries;

    /// <summary>
    /// Defines what every profile geometry (G_*_NF) offers to the flow calculations.
    /// </summary>
    public interface IStdProfiles
    {
        /// <summary>
        /// Initializes the geometry from its XML configuration.
        /// </summary>
        void Initialize(XElement XConfig);

        /// <summary>
        /// Default XML configuration of the geometry.
        /// </summary>
        XElement GetDefaultXMLConfig();

        /// <summary>
        /// XML configuration of the current parameters.
        /// </summary>
        XElement GetCurrentXMLConfig();

        /// <summary>
        /// Parameter table (title, value, unit) for reports.
        /// </summary>
        DataTable GetConfigParameters(double fVelocity);

        /// <summary>
        /// Parameter table (title, value, unit) for the screens.
        /// </summary>
        DataTable GetVisRepresentation();

        /// <summary>
        /// Heights are levels in metres of the profile. GetHeight maps an area back to a level.
        /// </summary>
        double GetArea(double fHeight);
        double GetPerimeter(double fHeight);
        /// <summary>
        /// The hydraulic radius is by definition area over wetted perimeter.
        /// </summary>
        double GetHydraulicR(double fHeight);
        double GetHeight(double fArea);
        double GetWidth(double fHeight);

        /// <summary>
        /// Checks a parameter value; returns the errors found.
        /// </summary>
        List<ValidationErrors> ValidateParameter(ValidationParameter nParameter, double fValue);

        /// <summary>
        /// Keeps the level range (start, stop, increment) and velocity of a validation in the configuration.
        /// </summary>
        void SetValidationRange(double fHMin, double fHMax, double fIncrement, double fVelocity, bool bUseVelocity);

        /// <summary>
        /// For the Khafagi venturi, the copy is made through the XML configuration, so an
        /// unconfigured profile copies as unconfigured.
        /// </summary>
        IStdProfiles Copy();
        void Dispose();

        /// <summary>
        /// Upper level limit of the geometry, which level validation checks against.
        /// </summary>
        double HMax { get; }
        /// <summary>
        /// Its meaning and value are kept by the implementation, which stores and returns it
        /// unchanged.
        /// </summary>
        int OutOfRange { get; set; }
        Image GeometryImage { get; }
        double Roughness { get; set; }
        double Decline { get; set; }
        Geometries GeometryType { get; }
    }
}
