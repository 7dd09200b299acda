namespace ValdeFen.WinComponents.ReportGeneration
{
    partial class MPProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MPProperties ) );
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xedt_Height = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_Width = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_DN = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_ProfileMaterial = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_ProfileType = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_GPSInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_Region = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_Postcode = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_City = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_Street = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_Phone = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_MailAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_LastName = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_FirstName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaHeight = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaWidth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaDN = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaProfileMaterial = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaProfileType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaGeometry = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaGPSInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaRegion = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaPostcode = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaCity = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaStreet = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaLocation = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaPhone = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMailAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaLastName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaFirstName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaContact = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_MEAddDevices = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_MEVelocityMeasurement = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_MELevelMeasurement = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_MEDeviceType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMEAddDevices = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMEVelocityMeasurement = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMELevelMeasurement = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMEDeviceType = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMeasurementEquipment = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_CycThreshold = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_CycFurther = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_CycEvent = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaCycThreshold = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaCycFurther = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaCycEvent = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_CycNormal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaCycNormal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMesureCycle = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_TimeTo = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_TimeFrom = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_TimeZone = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaTimeTo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaTimeFrom = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaTimeZone = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaTimeRange = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_MPDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMPDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_ChamberNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaChamberNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_MeasurementPurpose = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMeasurementPurpose = new DevExpress.XtraReports.UI.XRLabel();
            this.xedt_MeasurementPoint = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMPName = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Detail.Controls.AddRange( new DevExpress.XtraReports.UI.XRControl[] {
            this.xedt_Height,
            this.xedt_Width,
            this.xedt_DN,
            this.xedt_ProfileMaterial,
            this.xedt_ProfileType,
            this.xedt_GPSInfo,
            this.xedt_Region,
            this.xedt_Postcode,
            this.xedt_City,
            this.xedt_Street,
            this.xedt_Phone,
            this.xedt_MailAddress,
            this.xedt_LastName,
            this.xedt_FirstName,
            this.xrlaHeight,
            this.xrlaWidth,
            this.xrlaDN,
            this.xrlaProfileMaterial,
            this.xrlaProfileType,
            this.xrlaGeometry,
            this.xrlaGPSInfo,
            this.xrlaRegion,
            this.xrlaPostcode,
            this.xrlaCity,
            this.xrlaStreet,
            this.xrlaLocation,
            this.xrlaPhone,
            this.xrlaMailAddress,
            this.xrlaLastName,
            this.xrlaFirstName,
            this.xrlaContact,
            this.xedt_MEAddDevices,
            this.xedt_MEVelocityMeasurement,
            this.xedt_MELevelMeasurement,
            this.xedt_MEDeviceType,
            this.xrlaMEAddDevices,
            this.xrlaMEVelocityMeasurement,
            this.xrlaMELevelMeasurement,
            this.xrlaMEDeviceType,
            this.xrlaMeasurementEquipment,
            this.xedt_CycThreshold,
            this.xedt_CycFurther,
            this.xedt_CycEvent,
            this.xrlaCycThreshold,
            this.xrlaCycFurther,
            this.xrlaCycEvent,
            this.xedt_CycNormal,
            this.xrlaCycNormal,
            this.xrlaMesureCycle,
            this.xedt_TimeTo,
            this.xedt_TimeFrom,
            this.xedt_TimeZone,
            this.xrlaTimeTo,
            this.xrlaTimeFrom,
            this.xrlaTimeZone,
            this.xrlaTimeRange,
            this.xedt_MPDescription,
            this.xrlaMPDescription,
            this.xedt_ChamberNumber,
            this.xrlaChamberNumber,
            this.xedt_MeasurementPurpose,
            this.xrlaMeasurementPurpose,
            this.xedt_MeasurementPoint,
            this.xrlaMPName} );
            this.Detail.HeightF = 900.0001F;
            this.Detail.Name = "Detail";
            // 
            // xedt_Height
            // 
            resources.ApplyResources( this.xedt_Height, "xedt_Height" );
            this.xedt_Height.Name = "xedt_Height";
            this.xedt_Height.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_Height.StylePriority.UseFont = false;
            // 
            // xedt_Width
            // 
            resources.ApplyResources( this.xedt_Width, "xedt_Width" );
            this.xedt_Width.Name = "xedt_Width";
            this.xedt_Width.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_Width.StylePriority.UseFont = false;
            // 
            // xedt_DN
            // 
            resources.ApplyResources( this.xedt_DN, "xedt_DN" );
            this.xedt_DN.Name = "xedt_DN";
            this.xedt_DN.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_DN.StylePriority.UseFont = false;
            // 
            // xedt_ProfileMaterial
            // 
            resources.ApplyResources( this.xedt_ProfileMaterial, "xedt_ProfileMaterial" );
            this.xedt_ProfileMaterial.Name = "xedt_ProfileMaterial";
            this.xedt_ProfileMaterial.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_ProfileMaterial.StylePriority.UseFont = false;
            // 
            // xedt_ProfileType
            // 
            resources.ApplyResources( this.xedt_ProfileType, "xedt_ProfileType" );
            this.xedt_ProfileType.Name = "xedt_ProfileType";
            this.xedt_ProfileType.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_ProfileType.StylePriority.UseFont = false;
            // 
            // xedt_GPSInfo
            // 
            resources.ApplyResources( this.xedt_GPSInfo, "xedt_GPSInfo" );
            this.xedt_GPSInfo.Name = "xedt_GPSInfo";
            this.xedt_GPSInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_GPSInfo.StylePriority.UseFont = false;
            // 
            // xedt_Region
            // 
            resources.ApplyResources( this.xedt_Region, "xedt_Region" );
            this.xedt_Region.Name = "xedt_Region";
            this.xedt_Region.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_Region.StylePriority.UseFont = false;
            // 
            // xedt_Postcode
            // 
            resources.ApplyResources( this.xedt_Postcode, "xedt_Postcode" );
            this.xedt_Postcode.Name = "xedt_Postcode";
            this.xedt_Postcode.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_Postcode.StylePriority.UseFont = false;
            // 
            // xedt_City
            // 
            resources.ApplyResources( this.xedt_City, "xedt_City" );
            this.xedt_City.Name = "xedt_City";
            this.xedt_City.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_City.StylePriority.UseFont = false;
            // 
            // xedt_Street
            // 
            resources.ApplyResources( this.xedt_Street, "xedt_Street" );
            this.xedt_Street.Name = "xedt_Street";
            this.xedt_Street.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_Street.StylePriority.UseFont = false;
            // 
            // xedt_Phone
            // 
            resources.ApplyResources( this.xedt_Phone, "xedt_Phone" );
            this.xedt_Phone.Name = "xedt_Phone";
            this.xedt_Phone.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_Phone.StylePriority.UseFont = false;
            // 
            // xedt_MailAddress
            // 
            resources.ApplyResources( this.xedt_MailAddress, "xedt_MailAddress" );
            this.xedt_MailAddress.Name = "xedt_MailAddress";
            this.xedt_MailAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_MailAddress.StylePriority.UseFont = false;
            // 
            // xedt_LastName
            // 
            resources.ApplyResources( this.xedt_LastName, "xedt_LastName" );
            this.xedt_LastName.Name = "xedt_LastName";
            this.xedt_LastName.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_LastName.StylePriority.UseFont = false;
            // 
            // xedt_FirstName
            // 
            resources.ApplyResources( this.xedt_FirstName, "xedt_FirstName" );
            this.xedt_FirstName.Name = "xedt_FirstName";
            this.xedt_FirstName.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_FirstName.StylePriority.UseFont = false;
            // 
            // xrlaHeight
            // 
            resources.ApplyResources( this.xrlaHeight, "xrlaHeight" );
            this.xrlaHeight.Name = "xrlaHeight";
            this.xrlaHeight.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaHeight.StylePriority.UseFont = false;
            // 
            // xrlaWidth
            // 
            resources.ApplyResources( this.xrlaWidth, "xrlaWidth" );
            this.xrlaWidth.Name = "xrlaWidth";
            this.xrlaWidth.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaWidth.StylePriority.UseFont = false;
            // 
            // xrlaDN
            // 
            resources.ApplyResources( this.xrlaDN, "xrlaDN" );
            this.xrlaDN.Name = "xrlaDN";
            this.xrlaDN.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaDN.StylePriority.UseFont = false;
            // 
            // xrlaProfileMaterial
            // 
            resources.ApplyResources( this.xrlaProfileMaterial, "xrlaProfileMaterial" );
            this.xrlaProfileMaterial.Name = "xrlaProfileMaterial";
            this.xrlaProfileMaterial.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaProfileMaterial.StylePriority.UseFont = false;
            // 
            // xrlaProfileType
            // 
            resources.ApplyResources( this.xrlaProfileType, "xrlaProfileType" );
            this.xrlaProfileType.Name = "xrlaProfileType";
            this.xrlaProfileType.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaProfileType.StylePriority.UseFont = false;
            // 
            // xrlaGeometry
            // 
            resources.ApplyResources( this.xrlaGeometry, "xrlaGeometry" );
            this.xrlaGeometry.Name = "xrlaGeometry";
            this.xrlaGeometry.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaGeometry.StylePriority.UseFont = false;
            // 
            // xrlaGPSInfo
            // 
            resources.ApplyResources( this.xrlaGPSInfo, "xrlaGPSInfo" );
            this.xrlaGPSInfo.Name = "xrlaGPSInfo";
            this.xrlaGPSInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaGPSInfo.StylePriority.UseFont = false;
            // 
            // xrlaRegion
            // 
            resources.ApplyResources( this.xrlaRegion, "xrlaRegion" );
            this.xrlaRegion.Name = "xrlaRegion";
            this.xrlaRegion.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaRegion.StylePriority.UseFont = false;
            // 
            // xrlaPostcode
            // 
            resources.ApplyResources( this.xrlaPostcode, "xrlaPostcode" );
            this.xrlaPostcode.Name = "xrlaPostcode";
            this.xrlaPostcode.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaPostcode.StylePriority.UseFont = false;
            // 
            // xrlaCity
            // 
            resources.ApplyResources( this.xrlaCity, "xrlaCity" );
            this.xrlaCity.Name = "xrlaCity";
            this.xrlaCity.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaCity.StylePriority.UseFont = false;
            // 
            // xrlaStreet
            // 
            resources.ApplyResources( this.xrlaStreet, "xrlaStreet" );
            this.xrlaStreet.Name = "xrlaStreet";
            this.xrlaStreet.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaStreet.StylePriority.UseFont = false;
            // 
            // xrlaLocation
            // 
            resources.ApplyResources( this.xrlaLocation, "xrlaLocation" );
            this.xrlaLocation.Name = "xrlaLocation";
            this.xrlaLocation.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaLocation.StylePriority.UseFont = false;
            // 
            // xrlaPhone
            // 
            resources.ApplyResources( this.xrlaPhone, "xrlaPhone" );
            this.xrlaPhone.Name = "xrlaPhone";
            this.xrlaPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaPhone.StylePriority.UseFont = false;
            // 
            // xrlaMailAddress
            // 
            resources.ApplyResources( this.xrlaMailAddress, "xrlaMailAddress" );
            this.xrlaMailAddress.Name = "xrlaMailAddress";
            this.xrlaMailAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMailAddress.StylePriority.UseFont = false;
            // 
            // xrlaLastName
            // 
            resources.ApplyResources( this.xrlaLastName, "xrlaLastName" );
            this.xrlaLastName.Name = "xrlaLastName";
            this.xrlaLastName.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaLastName.StylePriority.UseFont = false;
            // 
            // xrlaFirstName
            // 
            resources.ApplyResources( this.xrlaFirstName, "xrlaFirstName" );
            this.xrlaFirstName.Name = "xrlaFirstName";
            this.xrlaFirstName.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaFirstName.StylePriority.UseFont = false;
            // 
            // xrlaContact
            // 
            resources.ApplyResources( this.xrlaContact, "xrlaContact" );
            this.xrlaContact.Name = "xrlaContact";
            this.xrlaContact.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaContact.StylePriority.UseFont = false;
            // 
            // xedt_MEAddDevices
            // 
            resources.ApplyResources( this.xedt_MEAddDevices, "xedt_MEAddDevices" );
            this.xedt_MEAddDevices.Name = "xedt_MEAddDevices";
            this.xedt_MEAddDevices.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_MEAddDevices.StylePriority.UseFont = false;
            // 
            // xedt_MEVelocityMeasurement
            // 
            resources.ApplyResources( this.xedt_MEVelocityMeasurement, "xedt_MEVelocityMeasurement" );
            this.xedt_MEVelocityMeasurement.Name = "xedt_MEVelocityMeasurement";
            this.xedt_MEVelocityMeasurement.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_MEVelocityMeasurement.StylePriority.UseFont = false;
            // 
            // xedt_MELevelMeasurement
            // 
            resources.ApplyResources( this.xedt_MELevelMeasurement, "xedt_MELevelMeasurement" );
            this.xedt_MELevelMeasurement.Name = "xedt_MELevelMeasurement";
            this.xedt_MELevelMeasurement.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_MELevelMeasurement.StylePriority.UseFont = false;
            // 
            // xedt_MEDeviceType
            // 
            resources.ApplyResources( this.xedt_MEDeviceType, "xedt_MEDeviceType" );
            this.xedt_MEDeviceType.Name = "xedt_MEDeviceType";
            this.xedt_MEDeviceType.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_MEDeviceType.StylePriority.UseFont = false;
            // 
            // xrlaMEAddDevices
            // 
            resources.ApplyResources( this.xrlaMEAddDevices, "xrlaMEAddDevices" );
            this.xrlaMEAddDevices.Name = "xrlaMEAddDevices";
            this.xrlaMEAddDevices.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMEAddDevices.StylePriority.UseFont = false;
            // 
            // xrlaMEVelocityMeasurement
            // 
            resources.ApplyResources( this.xrlaMEVelocityMeasurement, "xrlaMEVelocityMeasurement" );
            this.xrlaMEVelocityMeasurement.Name = "xrlaMEVelocityMeasurement";
            this.xrlaMEVelocityMeasurement.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMEVelocityMeasurement.StylePriority.UseFont = false;
            // 
            // xrlaMELevelMeasurement
            // 
            resources.ApplyResources( this.xrlaMELevelMeasurement, "xrlaMELevelMeasurement" );
            this.xrlaMELevelMeasurement.Name = "xrlaMELevelMeasurement";
            this.xrlaMELevelMeasurement.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMELevelMeasurement.StylePriority.UseFont = false;
            // 
            // xrlaMEDeviceType
            // 
            resources.ApplyResources( this.xrlaMEDeviceType, "xrlaMEDeviceType" );
            this.xrlaMEDeviceType.Name = "xrlaMEDeviceType";
            this.xrlaMEDeviceType.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMEDeviceType.StylePriority.UseFont = false;
            // 
            // xrlaMeasurementEquipment
            // 
            resources.ApplyResources( this.xrlaMeasurementEquipment, "xrlaMeasurementEquipment" );
            this.xrlaMeasurementEquipment.Name = "xrlaMeasurementEquipment";
            this.xrlaMeasurementEquipment.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMeasurementEquipment.StylePriority.UseFont = false;
            // 
            // xedt_CycThreshold
            // 
            resources.ApplyResources( this.xedt_CycThreshold, "xedt_CycThreshold" );
            this.xedt_CycThreshold.Name = "xedt_CycThreshold";
            this.xedt_CycThreshold.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_CycThreshold.StylePriority.UseFont = false;
            // 
            // xedt_CycFurther
            // 
            resources.ApplyResources( this.xedt_CycFurther, "xedt_CycFurther" );
            this.xedt_CycFurther.Name = "xedt_CycFurther";
            this.xedt_CycFurther.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_CycFurther.StylePriority.UseFont = false;
            // 
            // xedt_CycEvent
            // 
            resources.ApplyResources( this.xedt_CycEvent, "xedt_CycEvent" );
            this.xedt_CycEvent.Name = "xedt_CycEvent";
            this.xedt_CycEvent.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_CycEvent.StylePriority.UseFont = false;
            // 
            // xrlaCycThreshold
            // 
            resources.ApplyResources( this.xrlaCycThreshold, "xrlaCycThreshold" );
            this.xrlaCycThreshold.Name = "xrlaCycThreshold";
            this.xrlaCycThreshold.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaCycThreshold.StylePriority.UseFont = false;
            // 
            // xrlaCycFurther
            // 
            resources.ApplyResources( this.xrlaCycFurther, "xrlaCycFurther" );
            this.xrlaCycFurther.Name = "xrlaCycFurther";
            this.xrlaCycFurther.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaCycFurther.StylePriority.UseFont = false;
            // 
            // xrlaCycEvent
            // 
            resources.ApplyResources( this.xrlaCycEvent, "xrlaCycEvent" );
            this.xrlaCycEvent.Name = "xrlaCycEvent";
            this.xrlaCycEvent.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaCycEvent.StylePriority.UseFont = false;
            // 
            // xedt_CycNormal
            // 
            resources.ApplyResources( this.xedt_CycNormal, "xedt_CycNormal" );
            this.xedt_CycNormal.Name = "xedt_CycNormal";
            this.xedt_CycNormal.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_CycNormal.StylePriority.UseFont = false;
            // 
            // xrlaCycNormal
            // 
            resources.ApplyResources( this.xrlaCycNormal, "xrlaCycNormal" );
            this.xrlaCycNormal.Name = "xrlaCycNormal";
            this.xrlaCycNormal.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaCycNormal.StylePriority.UseFont = false;
            // 
            // xrlaMesureCycle
            // 
            resources.ApplyResources( this.xrlaMesureCycle, "xrlaMesureCycle" );
            this.xrlaMesureCycle.Name = "xrlaMesureCycle";
            this.xrlaMesureCycle.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMesureCycle.StylePriority.UseFont = false;
            // 
            // xedt_TimeTo
            // 
            resources.ApplyResources( this.xedt_TimeTo, "xedt_TimeTo" );
            this.xedt_TimeTo.Name = "xedt_TimeTo";
            this.xedt_TimeTo.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_TimeTo.StylePriority.UseFont = false;
            // 
            // xedt_TimeFrom
            // 
            resources.ApplyResources( this.xedt_TimeFrom, "xedt_TimeFrom" );
            this.xedt_TimeFrom.Name = "xedt_TimeFrom";
            this.xedt_TimeFrom.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_TimeFrom.StylePriority.UseFont = false;
            // 
            // xedt_TimeZone
            // 
            resources.ApplyResources( this.xedt_TimeZone, "xedt_TimeZone" );
            this.xedt_TimeZone.Name = "xedt_TimeZone";
            this.xedt_TimeZone.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_TimeZone.StylePriority.UseFont = false;
            // 
            // xrlaTimeTo
            // 
            resources.ApplyResources( this.xrlaTimeTo, "xrlaTimeTo" );
            this.xrlaTimeTo.Name = "xrlaTimeTo";
            this.xrlaTimeTo.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaTimeTo.StylePriority.UseFont = false;
            // 
            // xrlaTimeFrom
            // 
            resources.ApplyResources( this.xrlaTimeFrom, "xrlaTimeFrom" );
            this.xrlaTimeFrom.Name = "xrlaTimeFrom";
            this.xrlaTimeFrom.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaTimeFrom.StylePriority.UseFont = false;
            // 
            // xrlaTimeZone
            // 
            resources.ApplyResources( this.xrlaTimeZone, "xrlaTimeZone" );
            this.xrlaTimeZone.Name = "xrlaTimeZone";
            this.xrlaTimeZone.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaTimeZone.StylePriority.UseFont = false;
            // 
            // xrlaTimeRange
            // 
            resources.ApplyResources( this.xrlaTimeRange, "xrlaTimeRange" );
            this.xrlaTimeRange.Name = "xrlaTimeRange";
            this.xrlaTimeRange.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaTimeRange.StylePriority.UseFont = false;
            // 
            // xedt_MPDescription
            // 
            resources.ApplyResources( this.xedt_MPDescription, "xedt_MPDescription" );
            this.xedt_MPDescription.Name = "xedt_MPDescription";
            this.xedt_MPDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_MPDescription.StylePriority.UseFont = false;
            // 
            // xrlaMPDescription
            // 
            resources.ApplyResources( this.xrlaMPDescription, "xrlaMPDescription" );
            this.xrlaMPDescription.Name = "xrlaMPDescription";
            this.xrlaMPDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMPDescription.StylePriority.UseFont = false;
            // 
            // xedt_ChamberNumber
            // 
            resources.ApplyResources( this.xedt_ChamberNumber, "xedt_ChamberNumber" );
            this.xedt_ChamberNumber.Name = "xedt_ChamberNumber";
            this.xedt_ChamberNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_ChamberNumber.StylePriority.UseFont = false;
            // 
            // xrlaChamberNumber
            // 
            resources.ApplyResources( this.xrlaChamberNumber, "xrlaChamberNumber" );
            this.xrlaChamberNumber.Name = "xrlaChamberNumber";
            this.xrlaChamberNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaChamberNumber.StylePriority.UseFont = false;
            // 
            // xedt_MeasurementPurpose
            // 
            resources.ApplyResources( this.xedt_MeasurementPurpose, "xedt_MeasurementPurpose" );
            this.xedt_MeasurementPurpose.Multiline = true;
            this.xedt_MeasurementPurpose.Name = "xedt_MeasurementPurpose";
            this.xedt_MeasurementPurpose.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_MeasurementPurpose.StylePriority.UseFont = false;
            // 
            // xrlaMeasurementPurpose
            // 
            resources.ApplyResources( this.xrlaMeasurementPurpose, "xrlaMeasurementPurpose" );
            this.xrlaMeasurementPurpose.Name = "xrlaMeasurementPurpose";
            this.xrlaMeasurementPurpose.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMeasurementPurpose.StylePriority.UseFont = false;
            // 
            // xedt_MeasurementPoint
            // 
            resources.ApplyResources( this.xedt_MeasurementPoint, "xedt_MeasurementPoint" );
            this.xedt_MeasurementPoint.Name = "xedt_MeasurementPoint";
            this.xedt_MeasurementPoint.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xedt_MeasurementPoint.StylePriority.UseFont = false;
            // 
            // xrlaMPName
            // 
            resources.ApplyResources( this.xrlaMPName, "xrlaMPName" );
            this.xrlaMPName.Name = "xrlaMPName";
            this.xrlaMPName.Padding = new DevExpress.XtraPrinting.PaddingInfo( 2, 2, 0, 0, 100F );
            this.xrlaMPName.StylePriority.UseFont = false;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 20F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // MPProperties
            // 
            this.Bands.AddRange( new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageFooter,
            this.PageHeader} );
            this.Margins = new System.Drawing.Printing.Margins( 50, 50, 20, 20 );
            this.Version = "9.3";
            this.Controls.SetChildIndex( this.PageHeader, 0 );
            this.Controls.SetChildIndex( this.PageFooter, 0 );
            this.Controls.SetChildIndex( this.BottomMargin, 0 );
            this.Controls.SetChildIndex( this.TopMargin, 0 );
            this.Controls.SetChildIndex( this.Detail, 0 );
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrlaMeasurementPurpose;
        private DevExpress.XtraReports.UI.XRLabel xedt_MeasurementPoint;
        private DevExpress.XtraReports.UI.XRLabel xrlaMPName;
        private DevExpress.XtraReports.UI.XRLabel xedt_ChamberNumber;
        private DevExpress.XtraReports.UI.XRLabel xrlaChamberNumber;
        private DevExpress.XtraReports.UI.XRLabel xedt_MeasurementPurpose;
        private DevExpress.XtraReports.UI.XRLabel xedt_MPDescription;
        private DevExpress.XtraReports.UI.XRLabel xrlaMPDescription;
        private DevExpress.XtraReports.UI.XRLabel xedt_TimeTo;
        private DevExpress.XtraReports.UI.XRLabel xedt_TimeFrom;
        private DevExpress.XtraReports.UI.XRLabel xedt_TimeZone;
        private DevExpress.XtraReports.UI.XRLabel xrlaTimeTo;
        private DevExpress.XtraReports.UI.XRLabel xrlaTimeFrom;
        private DevExpress.XtraReports.UI.XRLabel xrlaTimeZone;
        private DevExpress.XtraReports.UI.XRLabel xrlaTimeRange;
        private DevExpress.XtraReports.UI.XRLabel xedt_CycThreshold;
        private DevExpress.XtraReports.UI.XRLabel xedt_CycFurther;
        private DevExpress.XtraReports.UI.XRLabel xedt_CycEvent;
        private DevExpress.XtraReports.UI.XRLabel xrlaCycThreshold;
        private DevExpress.XtraReports.UI.XRLabel xrlaCycFurther;
        private DevExpress.XtraReports.UI.XRLabel xrlaCycEvent;
        private DevExpress.XtraReports.UI.XRLabel xedt_CycNormal;
        private DevExpress.XtraReports.UI.XRLabel xrlaCycNormal;
        private DevExpress.XtraReports.UI.XRLabel xrlaMesureCycle;
        private DevExpress.XtraReports.UI.XRLabel xedt_MEAddDevices;
        private DevExpress.XtraReports.UI.XRLabel xedt_MEVelocityMeasurement;
        private DevExpress.XtraReports.UI.XRLabel xedt_MELevelMeasurement;
        private DevExpress.XtraReports.UI.XRLabel xedt_MEDeviceType;
        private DevExpress.XtraReports.UI.XRLabel xrlaMEAddDevices;
        private DevExpress.XtraReports.UI.XRLabel xrlaMEVelocityMeasurement;
        private DevExpress.XtraReports.UI.XRLabel xrlaMELevelMeasurement;
        private DevExpress.XtraReports.UI.XRLabel xrlaMEDeviceType;
        private DevExpress.XtraReports.UI.XRLabel xrlaMeasurementEquipment;
        private DevExpress.XtraReports.UI.XRLabel xrlaLocation;
        private DevExpress.XtraReports.UI.XRLabel xrlaPhone;
        private DevExpress.XtraReports.UI.XRLabel xrlaMailAddress;
        private DevExpress.XtraReports.UI.XRLabel xrlaLastName;
        private DevExpress.XtraReports.UI.XRLabel xrlaFirstName;
        private DevExpress.XtraReports.UI.XRLabel xrlaContact;
        private DevExpress.XtraReports.UI.XRLabel xrlaGPSInfo;
        private DevExpress.XtraReports.UI.XRLabel xrlaRegion;
        private DevExpress.XtraReports.UI.XRLabel xrlaPostcode;
        private DevExpress.XtraReports.UI.XRLabel xrlaCity;
        private DevExpress.XtraReports.UI.XRLabel xrlaStreet;
        private DevExpress.XtraReports.UI.XRLabel xrlaGeometry;
        private DevExpress.XtraReports.UI.XRLabel xedt_Phone;
        private DevExpress.XtraReports.UI.XRLabel xedt_MailAddress;
        private DevExpress.XtraReports.UI.XRLabel xedt_LastName;
        private DevExpress.XtraReports.UI.XRLabel xedt_FirstName;
        private DevExpress.XtraReports.UI.XRLabel xrlaHeight;
        private DevExpress.XtraReports.UI.XRLabel xrlaWidth;
        private DevExpress.XtraReports.UI.XRLabel xrlaDN;
        private DevExpress.XtraReports.UI.XRLabel xrlaProfileMaterial;
        private DevExpress.XtraReports.UI.XRLabel xrlaProfileType;
        private DevExpress.XtraReports.UI.XRLabel xedt_GPSInfo;
        private DevExpress.XtraReports.UI.XRLabel xedt_Region;
        private DevExpress.XtraReports.UI.XRLabel xedt_Postcode;
        private DevExpress.XtraReports.UI.XRLabel xedt_City;
        private DevExpress.XtraReports.UI.XRLabel xedt_Street;
        private DevExpress.XtraReports.UI.XRLabel xedt_Height;
        private DevExpress.XtraReports.UI.XRLabel xedt_Width;
        private DevExpress.XtraReports.UI.XRLabel xedt_DN;
        private DevExpress.XtraReports.UI.XRLabel xedt_ProfileMaterial;
        private DevExpress.XtraReports.UI.XRLabel xedt_ProfileType;
    }
}
