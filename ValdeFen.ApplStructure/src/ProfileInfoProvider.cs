/*
 * Holds descriptive data for one monitoring point as plain strings and converts it section by
 * section to and from LINQ to XML elements. Six writer methods each build a fresh element with
 * fixed child names, and each matching Set method takes an element of that name, returns at once
 * on any other name, and copies only the children it finds. Absent children leave current values
 * in place, so loading into a fresh instance keeps empty strings while loading into a used one
 * merges. No value is parsed or checked; times, coordinates and dimensions stay as text.
 */
using System;


namespace ValdeFen.ApplStructure
{
    #region public class MPInfo
    /// <summary>
    /// Handles information specific to a monitoring point
    /// </summary>
    public class MPInfo
    {
        #region private members
        /// <summary>
        /// Every field starts as an empty string rather than null: SetElementValue removes or skips
        /// a child when given null, so these defaults make each writer emit all of its children,
        /// empty ones included, until a setter stores null.
        /// </summary>
        private string m_szMPName = string.Empty;
        private string m_szMPTimeZone = string.Empty;
        private string m_szMPStartTime = string.Empty;
        private string m_szMPStopTime = string.Empty;
        private string m_szMeasurementPurpose = string.Empty;
        private string m_szChamberNumber = string.Empty;
        private string m_szBuildingDescription = string.Empty;
        private string m_szCycleNormal = string.Empty;
        private string m_szCycleEvent = string.Empty;
        private string m_szCycleFurther = string.Empty;
        private string m_szCycleThreshold = string.Empty;
        private string m_szDeviceType = string.Empty;
        private string m_szLevelMeasurement = string.Empty;
        private string m_szVelocityMeasurement = string.Empty;
        private string m_szAddDevices = string.Empty;
        private string m_szFirstName = string.Empty;
        private string m_szLastName = string.Empty;
        private string m_szPhone = string.Empty;
        private string m_szMailAddress = string.Empty;
        private string m_szRegion = string.Empty;
        private string m_szPostcode = string.Empty;
        private string m_szCity = string.Empty;
        private string m_szStreet = string.Empty;
        private string m_szGPSInfo = string.Empty;
        private string m_szProfileType = string.Empty;
        private string m_szProfileMaterial = string.Empty;
        private string m_szDN = string.Empty;
        private string m_szWidth = string.Empty;
        private string m_szHeight = string.Empty;
        #endregion

        #region constructor
        /// <summary>
        /// Adds nothing beyond the field initializers, so a new instance holds only empty strings.
        /// </summary>
        public MPInfo() { }
        #endregion

        #region Save And Load From XML
        public System.Xml.Linq.XElement LocationAsXML()
        {
            // SetElementValue appends each new child in call order, so the output lists Street,
            // City, Region, PostCode and GPSInfo in that order.
            System.Xml.Linq.XElement xlocation = new System.Xml.Linq.XElement("Location");
            xlocation.SetElementValue("Street", LocationStreet);
            xlocation.SetElementValue("City", LocationCity);
            xlocation.SetElementValue("Region", LocationRegion);
            xlocation.SetElementValue("PostCode", LocationPostcode);
            xlocation.SetElementValue("GPSInfo", LocationGPSInfo);
            return xlocation;
        }
        public void SetLocationByXML(System.Xml.Linq.XElement xLocation)
        {
            // XName comparison includes the namespace, so a Location element inside any XML
            // namespace fails this check and nothing is read; a null argument throws here.
            if (xLocation.Name != "Location") return;
            // Child names must match LocationAsXML exactly, including the capital C in PostCode,
            // or a written value is not read back.
            if (xLocation.Element("Street") != null) LocationStreet = xLocation.Element("Street").Value;
            if (xLocation.Element("City") != null) LocationCity = xLocation.Element("City").Value;
            if (xLocation.Element("Region") != null) LocationRegion = xLocation.Element("Region").Value;
            if (xLocation.Element("PostCode") != null) LocationPostcode = xLocation.Element("PostCode").Value;
            if (xLocation.Element("GPSInfo") != null) LocationGPSInfo = xLocation.Element("GPSInfo").Value;
        }

        public System.Xml.Linq.XElement ContactAsXML()
        {
            // Only the short child names are written here, so this output always loads through the
            // first check of each pair in SetContactByXML.
            System.Xml.Linq.XElement xcontact = new System.Xml.Linq.XElement("Contact");
            xcontact.SetElementValue("FirstName", ContactFirstName);
            xcontact.SetElementValue("LastName", ContactLastName);
            xcontact.SetElementValue("MailAddress", ContactMailAddress);
            xcontact.SetElementValue("Phone", ContactPhone);
            return xcontact;
        }
        public void SetContactByXML(System.Xml.Linq.XElement xContact)
        {
            if (xContact.Name != "Contact") return;
            if (xContact.Element("FirstName") != null) ContactFirstName = xContact.Element("FirstName").Value;
            // Each field accepts two child names, and the Contact-prefixed one is checked second,
            // so it wins when both are present: FirstName "A" with ContactName "B" leaves
            // ContactFirstName as "B".
            if (xContact.Element("ContactName")!=null) ContactFirstName = xContact.Element("ContactName").Value;
            if (xContact.Element("LastName") != null) ContactLastName = xContact.Element("LastName").Value;
            if (xContact.Element("ContactFamilyName") != null) ContactLastName = xContact.Element("ContactFamilyName").Value;
            if (xContact.Element("MailAddress") != null) ContactMailAddress = xContact.Element("MailAddress").Value;
            if (xContact.Element("ContactMailAddress") != null) ContactMailAddress = xContact.Element("ContactMailAddress").Value;
            if (xContact.Element("Phone") != null) ContactPhone = xContact.Element("Phone").Value;
            if (xContact.Element("ContactPhone") != null) ContactPhone = xContact.Element("ContactPhone").Value;
        }

        public System.Xml.Linq.XElement CycleAsXML()
        {
            // Children are written as Event, Further, Normal, Threshold; the reader looks each up
            // by name, so this order carries no meaning.
            System.Xml.Linq.XElement xcycle = new System.Xml.Linq.XElement("Cycle");
            xcycle.SetElementValue("Event", CycleEvent);
            xcycle.SetElementValue("Further", CycleFurther);
            xcycle.SetElementValue("Normal", CycleNormal);
            xcycle.SetElementValue("Threshold", CycleThreshold);
            return xcycle;
        }
        public void SetCycleByXML(System.Xml.Linq.XElement xCycle)
        {
            if (xCycle.Name != "Cycle") return;
            // Values are copied verbatim; an empty child such as <Event /> yields an empty string
            // rather than being skipped.
            if (xCycle.Element("Event") != null) CycleEvent = xCycle.Element("Event").Value;
            if (xCycle.Element("Further") != null) CycleFurther = xCycle.Element("Further").Value;
            if (xCycle.Element("Normal") != null) CycleNormal = xCycle.Element("Normal").Value;
            if (xCycle.Element("Threshold") != null) CycleThreshold = xCycle.Element("Threshold").Value;
        }

        public System.Xml.Linq.XElement MPInfoAsXML()
        {
            // The section is named AdditionalInfo and the building description goes under the
            // child Decription; SetAddInfoByXML uses the same spellings, so both sides must change
            // together.
            System.Xml.Linq.XElement xMPInfo = new System.Xml.Linq.XElement("AdditionalInfo");
            xMPInfo.SetElementValue("Decription", MPBuildingDescription);
            xMPInfo.SetElementValue("ChamberNumber", MPChamberNumber);
            xMPInfo.SetElementValue("Purpose", MPMeasurementPurpose);
            xMPInfo.SetElementValue("Name", MPName);
            xMPInfo.SetElementValue("TimeZone", MPTimeZone);
            xMPInfo.SetElementValue("StartTime", MPStartTime);
            xMPInfo.SetElementValue("StopTime", MPStopTime);
            return xMPInfo;
        }
        public void SetAddInfoByXML(System.Xml.Linq.XElement xMPInfo)
        {
            // The root name checked here is AdditionalInfo, not anything derived from the class or
            // method names, matching MPInfoAsXML.
            if (xMPInfo.Name != "AdditionalInfo") return;
            if (xMPInfo.Element("Decription") != null) MPBuildingDescription = xMPInfo.Element("Decription").Value;
            if (xMPInfo.Element("ChamberNumber") != null) MPChamberNumber = xMPInfo.Element("ChamberNumber").Value;
            if (xMPInfo.Element("Purpose") != null) MPMeasurementPurpose = xMPInfo.Element("Purpose").Value;
            if (xMPInfo.Element("TimeZone") != null) MPTimeZone = xMPInfo.Element("TimeZone").Value;
            if (xMPInfo.Element("StartTime") != null) MPStartTime = xMPInfo.Element("StartTime").Value;
            if (xMPInfo.Element("StopTime") != null) MPStopTime = xMPInfo.Element("StopTime").Value;
        }

        public System.Xml.Linq.XElement MEAsXML()
        {
            // A property set to null drops its child here, and SetMEByXML then treats that child
            // as absent and keeps whatever value the target already has.
            System.Xml.Linq.XElement xMeasurementEquipment = new System.Xml.Linq.XElement("MeasurementEquipment");
            xMeasurementEquipment.SetElementValue("AdditionalDevices", MEAddDevices);
            xMeasurementEquipment.SetElementValue("DeviceType", MEDeviceType);
            xMeasurementEquipment.SetElementValue("LevelMeasurement", MELevelMeasurement);
            xMeasurementEquipment.SetElementValue("VelocityMeasurement", MEVelocityMeasurement);
            return xMeasurementEquipment;
        }
        /// <summary>
        /// Each of the four children is optional and independent; an element holding only
        /// DeviceType changes only MEDeviceType.
        /// </summary>
        public void SetMEByXML(System.Xml.Linq.XElement xMeasurementEquipment)
        {
            if (xMeasurementEquipment.Name != "MeasurementEquipment") return;
            if (xMeasurementEquipment.Element("AdditionalDevices") != null) MEAddDevices = xMeasurementEquipment.Element("AdditionalDevices").Value;
            if (xMeasurementEquipment.Element("DeviceType") != null) MEDeviceType = xMeasurementEquipment.Element("DeviceType").Value;
            if (xMeasurementEquipment.Element("LevelMeasurement") != null) MELevelMeasurement = xMeasurementEquipment.Element("LevelMeasurement").Value;
            if (xMeasurementEquipment.Element("VelocityMeasurement") != null) MEVelocityMeasurement = xMeasurementEquipment.Element("VelocityMeasurement").Value;
        }

        public System.Xml.Linq.XElement GeoInfoAsXML()
        {
            // Child names differ from property names (GeoProfileMaterial is Material,
            // GeoProfileType is Type), so renaming a property leaves the XML unchanged while
            // renaming a child breaks reading older files.
            System.Xml.Linq.XElement xGeoInfo = new System.Xml.Linq.XElement("GeometryInfo");
            xGeoInfo.SetElementValue("DN", GeoDN);
            xGeoInfo.SetElementValue("Height", GeoHeight);
            xGeoInfo.SetElementValue("Material", GeoProfileMaterial);
            xGeoInfo.SetElementValue("Type", GeoProfileType);
            xGeoInfo.SetElementValue("Width", GeoWidth);
            return xGeoInfo;
        }
        public void SetGeoInfoByXML(System.Xml.Linq.XElement xGeoInfo)
        {
            if (xGeoInfo.Name != "GeometryInfo") return;
            // A present child overwrites its property even when empty, so <Height /> clears a
            // stored height.
            if (xGeoInfo.Element("DN") != null)  GeoDN = xGeoInfo.Element("DN").Value;
            if (xGeoInfo.Element("Height") != null) GeoHeight = xGeoInfo.Element("Height").Value;
            if (xGeoInfo.Element("Material") != null)  GeoProfileMaterial = xGeoInfo.Element("Material").Value;
            if (xGeoInfo.Element("Type") != null) GeoProfileType = xGeoInfo.Element("Type").Value;
            if (xGeoInfo.Element("Width") != null) GeoWidth = xGeoInfo.Element("Width").Value;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Plain pass-through properties with no validation; any string, null included, is accepted
        /// and later written as-is by the section writers.
        /// </summary>
        public string MPName
        {
            get { return m_szMPName; }
            set { m_szMPName = value; }
        }
        public string MPTimeZone
        {
            get { return m_szMPTimeZone; }
            set { m_szMPTimeZone = value; }
        }
        public string MPStartTime
        {
            get { return m_szMPStartTime; }
            set { m_szMPStartTime = value; }
        }
        public string MPStopTime
        {
            get { return m_szMPStopTime; }
            set { m_szMPStopTime = value; }
        }
        public string MPMeasurementPurpose
        {
            get { return m_szMeasurementPurpose; }
            set { m_szMeasurementPurpose = value; }
        }
        public string MPChamberNumber
        {
            get { return m_szChamberNumber; }
            set { m_szChamberNumber = value; }
        }
        public string MPBuildingDescription
        {
            get { return m_szBuildingDescription; }
            set { m_szBuildingDescription = value; }
        }
        /// <summary>
        /// The four Cycle values are free text; nothing in this class reads them as durations or
        /// numbers.
        /// </summary>
        public string CycleNormal
        {
            get { return m_szCycleNormal; }
            set { m_szCycleNormal = value; }
        }
        public string CycleEvent
        {
            get { return m_szCycleEvent; }
            set { m_szCycleEvent = value; }
        }
        public string CycleFurther
        {
            get { return m_szCycleFurther; }
            set { m_szCycleFurther = value; }
        }
        public string CycleThreshold
        {
            get { return m_szCycleThreshold; }
            set { m_szCycleThreshold = value; }
        }
        public string MEDeviceType
        {
            get { return m_szDeviceType; }
            set { m_szDeviceType = value; }
        }
        public string MELevelMeasurement
        {
            get { return m_szLevelMeasurement; }
            set { m_szLevelMeasurement = value; }
        }
        public string MEVelocityMeasurement
        {
            get { return m_szVelocityMeasurement; }
            set { m_szVelocityMeasurement = value; }
        }
        public string MEAddDevices
        {
            get { return m_szAddDevices; }
            set { m_szAddDevices = value; }
        }
        /// <summary>
        /// Contact properties can be filled from either naming scheme in SetContactByXML but are
        /// written back only under the short names.
        /// </summary>
        public string ContactFirstName
        {
            get { return m_szFirstName; }
            set { m_szFirstName = value; }
        }
        public string ContactLastName
        {
            get { return m_szLastName; }
            set { m_szLastName = value; }
        }
        public string ContactPhone
        {
            get { return m_szPhone; }
            set { m_szPhone = value; }
        }
        public string ContactMailAddress
        {
            get { return m_szMailAddress; }
            set { m_szMailAddress = value; }
        }
        public string LocationRegion
        {
            get { return m_szRegion; }
            set { m_szRegion = value; }
        }
        public string LocationPostcode
        {
            get { return m_szPostcode; }
            set { m_szPostcode = value; }
        }
        public string LocationCity
        {
            get { return m_szCity; }
            set { m_szCity = value; }
        }
        public string LocationStreet
        {
            get { return m_szStreet; }
            set { m_szStreet = value; }
        }
        /// <summary>
        /// GPS information is kept as one string; no split into coordinates happens here.
        /// </summary>
        public string LocationGPSInfo
        {
            get { return m_szGPSInfo; }
            set { m_szGPSInfo = value; }
        }
        public string GeoProfileType
        {
            get { return m_szProfileType; }
            set { m_szProfileType = value; }
        }
        public string GeoProfileMaterial
        {
            get { return m_szProfileMaterial; }
            set { m_szProfileMaterial = value; }
        }
        /// <summary>
        /// GeoDN, GeoWidth and GeoHeight hold text, so units and number format are whatever the
        /// source XML or caller supplied.
        /// </summary>
        public string GeoDN
        {
            get { return m_szDN; }
            set { m_szDN = value; }
        }
        public string GeoWidth
        {
            get { return m_szWidth; }
            set { m_szWidth = value; }
        }
        public string GeoHeight
        {
            get { return m_szHeight; }
            set { m_szHeight = value; }
        }
        #endregion
    }
    #endregion
}
