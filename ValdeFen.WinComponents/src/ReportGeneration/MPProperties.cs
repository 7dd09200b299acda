/*
 * Builds an A4 report page that lists the properties of one measurement point. The constructor
 * first runs the designer setup, which creates the labels and places them from resources. It then
 * copies the string fields of an MPInfo object into the value labels. Finally it turns on the page
 * count and fills the header and footer, using empty strings when no Header or Footer object is
 * given.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// Report for a measurement properties chamber
    /// </summary>
    public partial class MPProperties : XRLayout
    {
		#region METHODS

        /// <summary>
        /// Constructor
        /// </summary>
        public MPProperties(
            Header           objHeader,
            Footer           objFooter,
            ValdeFen.ApplStructure.MPInfo objInfo
        )
        {
            // This must run first: it creates every label assigned below, and the fields are still
            // null before it runs.
            InitializeComponent();

            // Set properties
            //----------------------------------------------------
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;

            // Load data
            //----------------------------------------------------
            xedt_ChamberNumber        .Text = objInfo.MPChamberNumber;
            // Only the xedt_ value labels get text here; the xrla caption labels keep what
            // InitializeComponent applied. objInfo is not checked, so a null objInfo throws on the
            // first of these lines.
            xedt_City                 .Text = objInfo.LocationCity;
            xedt_CycEvent             .Text = objInfo.CycleEvent;
            xedt_CycFurther           .Text = objInfo.CycleFurther;
            xedt_CycNormal            .Text = objInfo.CycleNormal;
            xedt_CycThreshold         .Text = objInfo.CycleThreshold;
            xedt_DN                   .Text = objInfo.GeoDN;
            xedt_FirstName            .Text = objInfo.ContactFirstName;
            xedt_GPSInfo              .Text = objInfo.LocationGPSInfo;
            xedt_Height               .Text = objInfo.GeoHeight;
            xedt_LastName             .Text = objInfo.ContactLastName;
            xedt_MailAddress          .Text = objInfo.ContactMailAddress;
            xedt_MEAddDevices         .Text = objInfo.MEAddDevices;
            xedt_MeasurementPoint     .Text = objInfo.MPName;
            xedt_MeasurementPurpose   .Text = objInfo.MPMeasurementPurpose;
            xedt_MEDeviceType         .Text = objInfo.MEDeviceType;
            xedt_MELevelMeasurement   .Text = objInfo.MELevelMeasurement;
            xedt_MEVelocityMeasurement.Text = objInfo.MEVelocityMeasurement;
            xedt_MPDescription        .Text = objInfo.MPBuildingDescription;
            xedt_Phone                .Text = objInfo.ContactPhone;
            xedt_Postcode             .Text = objInfo.LocationPostcode;
            xedt_ProfileMaterial      .Text = objInfo.GeoProfileMaterial;
            xedt_ProfileType          .Text = objInfo.GeoProfileType;
            xedt_Region               .Text = objInfo.LocationRegion;
            xedt_Street               .Text = objInfo.LocationStreet;
            // Start and stop times are assigned directly, so they print in whatever form MPInfo
            // supplies them.
            xedt_TimeFrom             .Text = objInfo.MPStartTime;
            xedt_TimeTo               .Text = objInfo.MPStopTime;
            xedt_TimeZone             .Text = objInfo.MPTimeZone;
            xedt_Width                .Text = objInfo.GeoWidth;

            // Setup footer - pagecount
            //----------------------------------------------------
            this.ChangeVisibilityPageCount( true );

            // Setup footer and header
            //----------------------------------------------------
            if( objHeader != null )
            {
                // The three header slots are filled as left, centre and right, in that order.
                this.SetHeader( objHeader.Left, objHeader.Center, objHeader.Right );
            }
            else
            {
                // A null header still calls SetHeader, with three empty strings.
                this.SetHeader( string.Empty, string.Empty, string.Empty );
            }

            // Mirrors the header handling: a null footer still calls SetFooter, with three empty
            // strings.
            if( objFooter != null )
            {
                this.SetFooter( objFooter.Left, objFooter.Center, objFooter.Right );
            }
            else
            {
                this.SetFooter( string.Empty, string.Empty, string.Empty );
            }
        }

        #endregion
    }
}
