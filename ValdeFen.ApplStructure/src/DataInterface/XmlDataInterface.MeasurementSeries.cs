/*
 * Stores campaign and measurement series settings, and measurement point and series data, as XML
 * files that are loaded whole with LINQ to XML, changed in memory and saved back to the same path.
 * New repository files come from ParseTXT2XML with a template under AppPath/Templates, and then
 * get a filled-in Properties element. The read methods copy those properties onto Campaign or
 * MeasurementSeries objects, and the write methods push object state back into the file. The
 * private path helpers create the folder and a template-based file on first access, so every MP or
 * MS data read or write works on an existing file. Error handling differs by method: some swallow
 * exceptions, others wrap them in an ErrorException built from a SysMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;

using System.IO;
using System.Xml.Linq;

using System.Reflection;

using ValdeFen.Common;
using static ValdeFen.Common.Config;

using static ValdeFen.ApplStructure.ValdeFenAPI;

namespace ValdeFen.ApplStructure.DataInterface
{
    #region The XML Data Interface
    public partial class XmlDataInterface : IDataStorage
    {
        #region IDataStorage Members

        /// <summary>
        /// Replaces one additional-configuration section in the measurement point file with xElem.
        /// For Geometry, the first Geometry child is removed. For RefePlanConfig, the first
        /// ReportConfig whose Type attribute equals ReportTypes.RefePlan is removed. Any other enum
        /// value removes and adds nothing, but the file is still saved. Load and save errors are
        /// not caught here and reach the caller.
        /// </summary>
        void IDataStorage.WriteMPAddConfig(string szProject, int MPId, XElement xElem, MPAdditionalConfigurations nTypes)
        {
            string szPath = this.m_szGetMPRepository(szProject, MPId);
            XElement xDoc = XElement.Load(szPath);

            if (xDoc != null)
            {
                switch (nTypes)
                {
                    case MPAdditionalConfigurations.Geometry:
                        XElement xElemState = xDoc.Element("Geometry");
                        if (xElemState != null)
                        {
                            xElemState.Remove();				// this chunk of properties already exists -> remove it
                        }
                        xDoc.Add(xElem);
                        break;
                    case MPAdditionalConfigurations.RefePlanConfig:
                        // Every ReportConfig element is read through its Type attribute without a
                        // null check, so each one must carry that attribute or the lambda throws.
                        if (xDoc.Elements("ReportConfig") != null && xDoc.Elements("ReportConfig").Count() > 0)
                        {
                            // ReportConfig sections of other types are left in place, so several
                            // report configurations can sit side by side in one file.
                            XElement xElemSett = xDoc.Elements("ReportConfig").Where(a => a.Attribute("Type").Value == ReportTypes.RefePlan.ToString()).FirstOrDefault();
                            if (xElemSett != null)
                            {
                                xElemSett.Remove();				// this chunk of properties already exists -> remove it
                            }
                        }
                        // Add appends at the end of the root, so a replaced section moves to the
                        // last position in the file.
                        xDoc.Add(xElem);
                        break;
                }
                xDoc.Save(szPath);
            }
        }

        /// <summary>
        /// Returns the matching section from a freshly loaded document, or null when the section is
        /// absent or nType is not handled. The element stays attached to that in-memory tree, so
        /// editing it changes nothing on disk until it is passed back to WriteMPAddConfig.
        /// </summary>
        XElement IDataStorage.ReadMPAddConfig(string szProject, int MPId, MPAdditionalConfigurations nType)
        {
            XElement xElM = null;
            string szPath = this.m_szGetMPRepository(szProject, MPId);
            XElement xDoc = XElement.Load(szPath);

            switch (nType)
            {
                case MPAdditionalConfigurations.Geometry:
                    if (xDoc != null)
                    {
                        xElM = xDoc.Element("Geometry");			// attention: index depends on schema !
                    }
                    break;
                case MPAdditionalConfigurations.RefePlanConfig:
                    if (xDoc != null && xDoc.Elements("ReportConfig").Count() > 0)
                    {
                        xElM = xDoc.Elements("ReportConfig").Where(a => a.Attribute("Type").Value == ReportTypes.RefePlan.ToString()).FirstOrDefault();			// attention: index depends on schema !
                    }
                    break;
            }
            return xElM;
        }
        #endregion IDataStorage Members

        
        /// <summary>
        /// Builds a campaign repository from the template named after the repository type. For
        /// example, a type whose name is X gives AppPath + "/Templates/X.txt". It then fills in the
        /// Properties element. Any exception inside the try is swallowed, and LinkDataSource and ID
        /// on objNewCA are then left as they were.
        /// </summary>
        public void CreateNewCARepository(ValdeFen.Common.Config.RepositoryTypes type,string szDestination, Campaign objNewCA, short nCAID)
        {
            string szSource = GlobalAPI.AppSetting.AppPath + "/Templates/" + type.ToString() + ".txt";

            FileInfo fi = new FileInfo(szDestination);
            // This call sits outside the try, so a failure while creating the file from the
            // template reaches the caller.
            ParseTXT2XML(szDestination, szSource);

            try
            {
                XElement xDoc = XElement.Load(szDestination);
                XElement xElem = xDoc.Element("Properties");

                // GetCallingAssembly gives the assembly of the method that called this one, so the
                // recorded version is the caller's assembly version.
                Version version = Assembly.GetCallingAssembly().GetName().Version;

                xElem.SetElementValue("Version", version.ToString());
                xElem.SetElementValue("Name", objNewCA.Name);
                xElem.SetElementValue("Description", objNewCA.Description);
                // Creation is written with Config.DateTimeFormat and DateTimeFormatInfo, and
                // ReadCAConfiguration parses it with the same DateTimeFormatInfo, so the two must
                // stay in step.
                xElem.SetElementValue("Creation", objNewCA.CreationDate.ToString(ValdeFen.Common.Config.DateTimeFormat, DateTimeFormatInfo));
                xElem.SetElementValue("ID", nCAID.ToString());
                xDoc.Save(szDestination);

                // Only the file name is kept. WriteCAProperties rebuilds the full path as the
                // project folder + "/DataRepository/" + this name.
                objNewCA.LinkDataSource = fi.Name;
                objNewCA.ID = nCAID;
            }
            catch (System.Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Copies Name, Description, ID and Creation from the Properties element onto objCA. A
        /// missing element or a parse error is swallowed, so fields assigned before the failure
        /// keep their new values and the rest stay unchanged. ID goes through Convert.ToInt16, so
        /// values outside -32768..32767 fail.
        /// </summary>
        public void ReadCAConfiguration(string szSource, Campaign objCA)
        {
            FileInfo fi = new FileInfo(szSource);
            try
            {
                XElement xDoc = XElement.Load(szSource);
                XElement xElMsg = xDoc.Element("Properties");

                objCA.Name = xElMsg.Element("Name").Value;
                objCA.Description = xElMsg.Element("Description").Value;
                objCA.ID = Convert.ToInt16(xElMsg.Element("ID").Value);
                objCA.CreationDate = System.DateTime.Parse(xElMsg.Element("Creation").Value.ToString(), DateTimeFormatInfo);
                // This is assigned last, so it is set only when every property above was read
                // without error.
                objCA.LinkDataSource = fi.Name;
            }
            catch (System.Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Resolves the campaign file from the project path. For example, a ProjectPath of
        /// "P/proj.xml" gives "P/DataRepository/" + LinkDataSource. It then updates only Name,
        /// Description and ID. Creation and Version are left untouched, and errors come back as an
        /// Error-level ErrorException.
        /// </summary>
        public void WriteCAProperties(Project objProject, Campaign objCA)
        {
            
            try
            {
                FileInfo fiPR = new FileInfo(objProject.ProjectPath);
                FileInfo fiMes = new FileInfo(fiPR.Directory.FullName + "/DataRepository/" + objCA.LinkDataSource);

                XElement xDoc = XElement.Load(fiMes.FullName);
                xDoc.Element("Properties").SetElementValue("Name", objCA.Name);
                xDoc.Element("Properties").SetElementValue("Description", objCA.Description);
                xDoc.Element("Properties").SetElementValue("ID", objCA.ID.ToString());
                xDoc.Save(fiMes.FullName);
            }
            catch (System.Exception exc)
            {
                SysMessage sysMsg = new SysMessage(MsgLevel.Error, MsgCategory.Data_Access, MsgAccess.File, exc.Message);
                throw (new ErrorException(sysMsg));
            }
        }
        // Create a new Measurement Series Repository file from template.
        // Fill in basic information.
        public void CreateNewMSRepository(ValdeFen.Common.Config.RepositoryTypes type, string szDestination, MeasurementSeries objNewMS, short nMSID)
        {
            // The template is chosen by the repository type name, the same way
            // CreateNewCARepository does it.
            string szSource = GlobalAPI.AppSetting.AppPath + "/Templates/" + type.ToString() + ".txt";

            FileInfo fi = new FileInfo(szDestination);

            // This call is outside the try, so template errors are not wrapped into the Fatal
            // ErrorException below.
            ParseTXT2XML(szDestination, szSource);

            try
            {
                XElement xDoc = XElement.Load(szDestination);
                XElement xElem = xDoc.Element("Properties");

                Version version = Assembly.GetCallingAssembly().GetName().Version;
                // The version stored is taken from the series object.
                xElem.SetElementValue("Version", objNewMS.Version);
                xElem.SetElementValue("Name", objNewMS.Name);
                xElem.SetElementValue("Description", objNewMS.Description);
                xElem.SetElementValue("Creation", objNewMS.CreationDate.ToString(ValdeFen.Common.Config.DateTimeFormat, DateTimeFormatInfo));
                xElem.SetElementValue("ID", nMSID.ToString());
                // SetElementValue stores these enums as their names via ToString, and
                // ReadMSConfiguration turns them back with Enum.Parse.
                xElem.SetElementValue("Type", objNewMS.Type);
                xElem.SetElementValue("DataType", objNewMS.DataType);
                xElem.SetElementValue("VisualizationType", objNewMS.VisualizationType);
                xElem.SetElementValue("Unit", objNewMS.Unit);
                xElem.SetElementValue("D2WLinkSeries", objNewMS.D2WLinkedSeries.ToString());
                // D2WSyncStart uses DateTimeFormatInfo without Config.DateTimeFormat, unlike
                // Creation. WriteMSProperties writes it the same way and ReadMSConfiguration
                // parses it to match.
                xElem.SetElementValue("D2WSyncStart", objNewMS.D2WSyncStart.ToString(DateTimeFormatInfo));
                // The same helper and argument are used in WriteMSProperties, and
                // ReadMSConfiguration reads the value back with ToMeasurementValue.
                xElem.SetElementValue("MaxCycleTime", ToMeasurementValueString(objNewMS.MaxCycleTime, 2));

                xDoc.Save(szDestination);

                objNewMS.LinkDataSource = fi.Name;
                objNewMS.ID = nMSID;

            }
            catch (System.Exception exc)
            {
                // Start and Stop are not set here. ReadMSConfiguration reads both without a null
                // check, so a file lacking them stops that read at Start.
                SysMessage sysMsg = new SysMessage(MsgLevel.Fatal, MsgCategory.Data_Access, MsgAccess.File, exc.Message);
                throw (new ErrorException(sysMsg));
            }
        }
        // Copy a existing Measurement Series Repository file and
        // fill in basic information.
        public void CopyMSRepository(string szSrcFile, string szDestFile, MeasurementSeries objNewMS)
        {

            FileInfo fiSrc, fiDest = null;

            try
            {
                fiSrc = new FileInfo(szSrcFile);
                if (fiSrc.Exists)
                {
                    fiSrc.CopyTo(szDestFile);
                }
                XElement xDoc = XElement.Load(szDestFile);
                XElement xElem = xDoc.Element("Properties");

                // Only Creation, ID and Type are replaced, so Name, Description, unit and the
                // other properties come over from the source file. ID comes from objNewMS.ID, so
                // the caller sets it before this call.
                xElem.SetElementValue("Creation", objNewMS.CreationDate.ToString(ValdeFen.Common.Config.DateTimeFormat, DateTimeFormatInfo));
                xElem.SetElementValue("ID", objNewMS.ID.ToString());
                xElem.SetElementValue("Type", objNewMS.Type);
                xDoc.Save(szDestFile);

                fiDest = new FileInfo(szDestFile);
                objNewMS.LinkDataSource = fiDest.Name;

            }
            catch (System.Exception exc)
            {
                throw (new ErrorException(new SysMessage(MsgLevel.Fatal, MsgCategory.Data_Access, MsgAccess.File, ResMessages.erCopyMSRepo, exc)));
            }

        }
        // Remove an existing Measurement Series Repository file.
        public void RemoveRepository(string szFile)
        {
            try
            {
                FileInfo fi = new FileInfo(szFile);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            catch (System.Exception exc)
            {
                throw (new ErrorException(new SysMessage(MsgLevel.Fatal, MsgCategory.Data_Access, MsgAccess.File, ResMessages.erRemoveMSRepo, exc)));
            }
        }

        /// <summary>
        /// Name, Description, ID, Creation, Start, Stop, Type and Unit are read without null
        /// checks; the other elements are optional. Any exception is swallowed, leaving objMS
        /// filled only up to the failing step. Because Version is read last, a failure during unit
        /// handling leaves Version unchanged.
        /// </summary>
        public void ReadMSConfiguration(string szSource, MeasurementSeries objMS)
        {
            FileInfo fi = new FileInfo(szSource);
            try
            {
                XElement xDoc = XElement.Load(szSource);
                XElement xMSRoot = xDoc.Element("Properties");

                objMS.Name = xMSRoot.Element("Name").Value;
                objMS.Description = xMSRoot.Element("Description").Value;
                objMS.ID = Convert.ToInt16(xMSRoot.Element("ID").Value);
                objMS.CreationDate = System.DateTime.Parse(xMSRoot.Element("Creation").Value, DateTimeFormatInfo);
                // An empty Start or Stop means not set and maps to new DateTime(), which is
                // DateTime.MinValue. WriteMSProperties later writes that value back as a formatted
                // date.
                if (xMSRoot.Element("Start").Value != string.Empty)
                {
                    objMS.Start = System.DateTime.Parse(xMSRoot.Element("Start").Value, DateTimeFormatInfo);
                }
                else
                {
                    objMS.Start = new DateTime();
                }

                if (xMSRoot.Element("Stop").Value != string.Empty)
                {
                    objMS.Stop = System.DateTime.Parse(xMSRoot.Element("Stop").Value, DateTimeFormatInfo);
                }
                else
                {
                    objMS.Stop = new DateTime();
                }

                objMS.LinkDataSource = fi.Name;
                // Enum.Parse accepts a member name or a numeric string, and throws on anything
                // else.
                objMS.Type = (MeasurmentSeriesContainer)Enum.Parse(typeof(MeasurmentSeriesContainer), xMSRoot.Element("Type").Value);

                // Files without DataType or VisualizationType get DateTime and line as defaults.
                // The later optional elements have no default: when absent, the object's current
                // values stay.
                if (xMSRoot.Element("DataType") != null)
                {
                    objMS.DataType = (MSDataType)Enum.Parse(typeof(MSDataType), xMSRoot.Element("DataType").Value);
                }
                else
                {
                    objMS.DataType = MSDataType.DateTime;
                }
                if (xMSRoot.Element("VisualizationType") != null)
                {
                    objMS.VisualizationType = (VisualizationType)Enum.Parse(typeof(VisualizationType), xMSRoot.Element("VisualizationType").Value);
                }
                else
                {
                    objMS.VisualizationType = VisualizationType.line;
                }

                if (xMSRoot.Element("NoData") != null)
                {
                    objMS.NoDataSymbol = xMSRoot.Element("NoData").Value;
                }

                if (xMSRoot.Element("deltaTmin") != null)
                {
                    objMS.dTmin = Convert.ToDouble(xMSRoot.Element("deltaTmin").Value);
                }
                if (xMSRoot.Element("ParentLink") != null)
                {
                    objMS.LinkName = xMSRoot.Element("ParentLink").Value.ToString();
                }
                if (xMSRoot.Element("CalcFormula") != null)
                {
                    objMS.CalculationFormula = xMSRoot.Element("CalcFormula").Value;
                }

                if (xMSRoot.Element("D2WLinkSeries") != null)
                {
                    objMS.D2WLinkedSeries = (DefaultColumns)Enum.Parse(typeof(DefaultColumns), xMSRoot.Element("D2WLinkSeries").Value);
                }

                if (xMSRoot.Element("D2WSyncStart") != null)
                {
                    objMS.D2WSyncStart = System.DateTime.Parse(xMSRoot.Element("D2WSyncStart").Value, DateTimeFormatInfo);
                }

                if (xMSRoot.Element("MaxCycleTime") != null)
                {
                    objMS .MaxCycleTime = ToMeasurementValue(xMSRoot.Element("MaxCycleTime").Value, "");
                }

                #region Units
                // With no IsCentral attribute, the unit is looked up by its element text. If that
                // fails, the "ND" unit is used, and if that is also unknown the Unit stays null.
                if (xMSRoot.Element("Unit").Attribute("IsCentral") == null)		// Initial UnitLibrary
                {
                    NUnit unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName(xMSRoot.Element("Unit").Value);
                    if (unit == null)
                        unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("ND");

                    objMS.Unit = unit;
                }
                else
                {
                    NUnit unit = null;

                    // With IsCentral present but no DisplayName attribute, unit stays null and
                    // objMS.Unit is set to null.
                    if (xMSRoot.Element("Unit").Attribute("DisplayName") != null)		// User Unitlibrary
                    {
                        string szDisplayName = xMSRoot.Element("Unit").GetStringXMLProperty("DisplayName");
                        unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(szDisplayName);
                        if (unit == null)
                        {		// Unit not found -> create new and add to AppSetting & UserLibrary

                            // cat stays null when the Unit element has no Category attribute, and
                            // the new unit is then created without a category.
                            NUnitCategory cat = null;
                            if (xMSRoot.Element("Unit").Attribute("Category") != null)
                            {
                                string szCategory = xMSRoot.Element("Unit").GetStringXMLProperty("Category");
                                cat = GlobalAPI.AppSetting.ValdeFenUnits.GetCategoryByName(szCategory);
                                if (cat == null)
                                {
                                    // A missing category is created as writable and registered
                                    // both in the local units and in the AppSetting categories, so
                                    // later lookups by name find it.
                                    cat = new NUnitCategory(szCategory);
                                    cat.IsWritable = true;
                                    GlobalAPI.AddCategory2LocalUnits(cat);
                                    GlobalAPI.AppSetting.ValdeFenUnits.Categories.Add(cat);
                                }
                            }

                            // The display name is used for both name arguments of the new unit.
                            unit = new NUnit(szDisplayName, szDisplayName, cat);

                            // The first unit seen in a category with no base or central unit
                            // becomes both. For example, the first unknown unit read into a fresh
                            // category gets IsBase and IsCentralUnit true, and a second one gets
                            // both false.
                            if (GlobalAPI.AppSetting.ValdeFenUnits.GetBaseUnit(cat) == null)
                            {
                                unit.IsBase = true;
                            }
                            else
                            {
                                unit.IsBase = false;
                            }

                            if (GlobalAPI.AppSetting.ValdeFenUnits.GetCentralUnit(cat) == null)
                            {
                                unit.IsCentralUnit = true;
                            }
                            else
                            {
                                unit.IsCentralUnit = false;
                            }

                            GlobalAPI.AddUnit2LocalUnits(unit);
                            GlobalAPI.AppSetting.ValdeFenUnits.Units.Add(unit);
                            // The user settings are rewritten right away, so reading a series file
                            // can change and save the user settings as a side effect.
                            GlobalAPI.UserSettings.UnitManagerConfig = GlobalAPI.AppSetting.ValdeFenUnits.CurrentConfigurationAsXML();
                            GlobalAPI.WriteUserSettings();
                        }
                    }

                    objMS.Unit = unit;
                }

                if (xMSRoot.Element("Version") != null)
                {
                    objMS.Version = xMSRoot.Element("Version").Value.ToString();
                }
                #endregion Units
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Writes the series properties into its file, found as the project folder +
        /// "/DataRepository/" + LinkDataSource. objMS.Unit and objMS.Category must be non-null, or
        /// the call throws and is reported as an Error-level ErrorException.
        /// </summary>
        public void WriteMSProperties(Project objProject, MeasurementSeries objMS)
        {
            FileInfo fiPR, fiMS;

            try
            {
                fiPR = new FileInfo(objProject.ProjectPath);
                fiMS = new FileInfo(fiPR.Directory.FullName + "/DataRepository/" + objMS.LinkDataSource);

                XElement xDoc = XElement.Load(fiMS.FullName);

                xDoc.Element("Properties").SetElementValue("Name", objMS.Name);
                xDoc.Element("Properties").SetElementValue("Description", objMS.Description);

                xDoc.Element("Properties").SetElementValue("Version", objMS.Version.ToString());
                xDoc.Element("Properties").SetElementValue("ID", objMS.ID.ToString());
                xDoc.Element("Properties").SetElementValue("Type", objMS.Type);
                xDoc.Element("Properties").SetElementValue("DataType", objMS.DataType);
                xDoc.Element("Properties").SetElementValue("VisualizationType", objMS.VisualizationType);
                xDoc.Element("Properties").SetElementValue("Creation", objMS.CreationDate.ToString(ValdeFen.Common.Config.DateTimeFormat, DateTimeFormatInfo));
                xDoc.Element("Properties").SetElementValue("Start", objMS.Start.ToString(ValdeFen.Common.Config.DateTimeFormat, DateTimeFormatInfo));
                xDoc.Element("Properties").SetElementValue("Stop", objMS.Stop.ToString(ValdeFen.Common.Config.DateTimeFormat, DateTimeFormatInfo));
                xDoc.Element("Properties").SetElementValue("Type", objMS.Type.ToString());

                if (xDoc.Element("Properties").Element("Unit") != null)
                {
                    xDoc.Element("Properties").Element("Unit").Remove();
                }
                // The Unit element is replaced as a whole by a copy of the unit's XML. The next
                // line looks up Element("Unit"), so the added element must be named Unit.
                xDoc.Element("Properties").Add(new XElement(objMS.Unit.CurrentConfigurationAsXML()));

                // ReadMSConfiguration uses this Category attribute when it has to recreate an
                // unknown unit.
                xDoc.Element("Properties").Element("Unit").Add(new XAttribute("Category", objMS.Category.Name));

                if (xDoc.Elements("Properties").Elements("deltaTmax") != null && xDoc.Elements("Properties").Elements("deltaTmax").Count() > 0)
                {
                    // deltaTmax is dropped from older files, and only deltaTmin is kept.
                    xDoc.Elements("Properties").Elements("deltaTmax").Remove(); // Attribute is obsolete -> remove
                }
                xDoc.Element("Properties").SetElementValue("deltaTmin", objMS.dTmin.ToString());
                if (xDoc.Element("Properties").Element("NoData") == null)
                {
                    xDoc.Element("Properties").Add(new XElement("NoData"));
                }
                xDoc.Element("Properties").SetElementValue("NoData", objMS.NoDataSymbol.ToString());

                if (xDoc.Element("Properties").Element("CalcFormula") == null)
                {
                    xDoc.Element("Properties").Add(new XElement("CalcFormula"));
                }
                // SetElementValue removes the child when the value is null. A null
                // CalculationFormula or LinkName therefore leaves no element, and
                // ReadMSConfiguration then leaves the object's value unchanged.
                xDoc.Element("Properties").SetElementValue("CalcFormula", objMS.CalculationFormula);

                if (xDoc.Element("Properties").Element("ParentLink") == null)
                {
                    xDoc.Element("Properties").Add(new XElement("ParentLink"));
                }
                xDoc.Element("Properties").SetElementValue("ParentLink", objMS.LinkName);

                if (xDoc.Element("Properties").Element("D2WLinkSeries") == null)
                {
                    xDoc.Element("Properties").Add(new XElement("D2WLinkSeries"));
                }
                xDoc.Element("Properties").SetElementValue("D2WLinkSeries", objMS.D2WLinkedSeries.ToString());

                if (xDoc.Element("Properties").Element("D2WSyncStart") == null)
                {
                    xDoc.Element("Properties").Add(new XElement("D2WSyncStart"));
                }

                xDoc.Element("Properties").SetElementValue("MaxCycleTime", ToMeasurementValueString(objMS.MaxCycleTime, 2));
                xDoc.Element("Properties").SetElementValue("D2WSyncStart", objMS.D2WSyncStart.ToString(DateTimeFormatInfo));
                xDoc.Save(fiMS.FullName);
            }
            catch (System.Exception exc)
            {
                SysMessage sysMsg = new SysMessage(MsgLevel.Error, MsgCategory.Data_Access, MsgAccess.File, exc.Message);
                throw (new ErrorException(sysMsg));
            }
        }
        /// <summary>
        /// Merges table rows into the series data file. It first removes MV entries dated within
        /// SelectedStart..SelectedStop, inclusive, then adds every row and writes all entries
        /// sorted by date. For example, existing dates 1,2,3,4 with a selection 2..3 and one row at
        /// 2.5 give 1,2.5,4. The file is created by the path helper even when the method returns
        /// early.
        /// </summary>
        public void WriteMSData(string szProject, int MSId,
                            DataTable objTable)
        {
            string szFile = this.m_szGetMSDataRepository(szProject, MSId);

            MeasurementSeries objMS = GlobalAPI.GetMSByID((short)MSId, szProject);

            if (objMS == null)
            {
                return;
            }

            if (objTable == null)
            {
                return;
            }

            XElement xDoc = XElement.Load(szFile);
            // The query is deferred. The Remove extension copies the matches into a list before
            // detaching them, so removing while filtering is fine.
            var elementsToDelete = from a in xDoc.Elements("Values").Elements("MV")
                                   where (DateTime.Parse(a.Attribute("Date").Value.ToString(), DateTimeFormatInfo) >= objMS.SelectedStart) &&
                                         (DateTime.Parse(a.Attribute("Date").Value.ToString(), DateTimeFormatInfo) <= objMS.SelectedStop)
                                   select a;
            elementsToDelete.Remove();

            // The table needs Time as DateTime, LogId as Int32 and Data as Double. Field<T> throws
            // for a null in a value-type column, and that exception is not caught here.
            XElement xElemNew = new XElement("Values",
                                       from c in objTable.AsEnumerable()
                                       orderby c.Field<DateTime>("Time")
                                       select new XElement("MV",
                                                new XAttribute("Date", c.Field<DateTime>("Time").ToString(DateTimeFormat, DateTimeFormatInfo)), // DateTime Format !
                                                new XAttribute("LogId", c.Field<Int32>("LogId").ToString()),
                                                c.Field<Double>("Data")));
            // These MV elements already belong to xElemNew, so Add puts copies of them into the
            // document.
            xDoc.Element("Values").Add(xElemNew.Elements("MV"));

            // OrderBy is stable, so entries with equal dates keep document order: kept older
            // entries come before newly added ones.
            IOrderedEnumerable<XElement> xObjTms = from a in xDoc.Element("Values").Elements("MV")
                                                   orderby DateTime.Parse(a.Attribute("Date").Value.ToString(), DateTimeFormatInfo)
                                                   select a;

            // The file is rebuilt as MSData with a single Values child, so any other content of
            // the loaded root is not written back.
            XElement xDocTmp = new XElement("MSData", new XElement("Values"));

            foreach (XElement a in xObjTms)
            {
                xDocTmp.Element("Values").Add(a);
            }
            xDocTmp.Save(szFile);

            // This runs only after the save has succeeded.
            objMS.vChangeProperties();

            // Clearing the in-memory trees does not touch the saved file.
            xDocTmp.RemoveAll();
            xDoc.RemoveAll();
        }

        // We have to work with two xml-Files: MP+MS!!! isnt that stupid !!!
        private string m_szGetMSDataRepository(string szProject, int MSId)
        {
            // szSource holds the ExePath plus a name of a file
            // we need something like ApplPath + Project + DataRepository + MS-Name + MSId.
            string szPath = GlobalAPI.GetRepository(szProject, false);
            // For example, MSId 7 gives the repository path + DataSubPath + "MS_7.xml". A missing
            // file is created from Templates/MSData.txt, so read and write callers alike may
            // create it.
            string szSource = szPath + DataSubPath + string.Format("MS_{0}.xml", MSId);
            if (!File.Exists(szSource))
            {
                FileInfo fiSource = new FileInfo(szSource);
                if (!Directory.Exists(fiSource.DirectoryName))
                {
                    Directory.CreateDirectory(fiSource.DirectoryName);
                }


                string szTemplatePath = GlobalAPI.AppSetting.AppPath + "/Templates/MSData.txt";
                FileInfo fiTemplate = new FileInfo(szTemplatePath);

                ParseTXT2XML(szSource, szTemplatePath);
            }

            return (szSource);
        }
        private string m_szGetMPRepository(MeasurementPoint objMP)
        {
            // The measurement point's project name and ID select the same file as the string/int
            // overload.
            return (m_szGetMPRepository(objMP.RootProject.ProjectName, (int)objMP.ID));
        }
        private string m_szGetMPRepository(string szProject, int MPId)
        {
            // szSource holds the ExePath plus a name of a file
            // we need something like ApplPath + Project + DataRepository + MS-Name + MSId.
            string szPath = GlobalAPI.GetRepository(szProject, false);
            // MP files sit directly in the repository folder, without DataSubPath. For example,
            // MPId 3 gives the repository path + "/MP_3.xml".
            string szSource = szPath + "/MP_" + MPId + ".xml";

            if (!File.Exists(szSource))
            {
                FileInfo fiSource = new FileInfo(szSource);
                if (!Directory.Exists(fiSource.DirectoryName))
                {
                    Directory.CreateDirectory(fiSource.DirectoryName);
                }

                string szTemplatePath = GlobalAPI.AppSetting.AppPath + "/Templates/MeasurementPoint.txt";
                FileInfo fiTemplate = new FileInfo(szTemplatePath);

                ParseTXT2XML(szSource, szTemplatePath);
            }

            return (szSource);
        }

        /// <summary>
        /// Replaces the whole Values element with xElem, without merging or sorting. Unlike the
        /// DataTable overload, it writes even when no series with that ID is found.
        /// </summary>
        public void WriteMSData(string szProject, int MSId, XElement xElem)
        {
            string szFile = this.m_szGetMSDataRepository(szProject, MSId);
            MeasurementSeries objMS = GlobalAPI.GetMSByID((short)MSId, szProject);

            XElement xDoc = XElement.Load(szFile);
            // If the loaded file has no Values child, Element returns null and this call throws,
            // and nothing is caught here.
            xDoc.Element("Values").Remove();
            xDoc.Add(xElem);
            xDoc.Save(szFile);

            if (objMS != null)
            {
                objMS.vChangeProperties();
            }
        }
    }
    #endregion The XML Data Interface

}
