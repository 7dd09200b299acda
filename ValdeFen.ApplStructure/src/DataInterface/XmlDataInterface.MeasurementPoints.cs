/*
 * Reads and writes the XML file that holds one measurement point, stored in the project's
 * DataRepository folder under the file name kept in LinkDataSource. Every method loads the whole
 * file with XElement.Load, changes one part of it and saves it back. The parts are the Properties
 * subtree, the Raw, Working and Final link containers, and the ChangeLog section. No state is kept
 * between calls, so the file on disk is the only shared state, and each method sees the result of
 * the previous save. ReadMPConfiguration fills a MeasurementPoint from the file and
 * WriteMPProperties writes its editable fields back. The other methods add or remove single
 * entries for series links, images, documents, interval statistics and log records. Some methods
 * wrap failures in ErrorException, some discard them, and some let them propagate unchanged.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

using System.Linq;
using System.Xml.Linq;

using ValdeFen.Common;

namespace ValdeFen.ApplStructure.DataInterface
{
    public partial class XmlDataInterface : IDataStorage
    {
        //#####################################################################
        //Measurement Point (Station)
        //#####################################################################

        //#####################################################################
        public void ReadMPConfiguration(string szSource, MeasurementPoint objMP)
        //#####################################################################
        {
            // Only the Name of this FileInfo is used, so LinkDataSource receives the bare file
            // name without its folder. Later methods rebuild the full path from the repository
            // folder plus that name.
            FileInfo localFile = new FileInfo(szSource);

            // Every failure below is rethrown as an ErrorException carrying erLoadMP with the
            // original exception attached. This includes a missing file, a missing required
            // element (Properties, Name, Description, ID, Creation, Start or Stop, where .Value on
            // null throws), a non-numeric ID and an unparsable date.
            try
            {
                //Read the MP
                XElement XMLDoc = XElement.Load(szSource);                
                // Reading has a side effect: a root-level MSDataSetLinks element is removed and
                // the file is rewritten at once. Because this save comes before any property is
                // read, the removal stays on disk even if a later step throws.
                if(XMLDoc.Element("MSDataSetLinks") != null)
                {
                    XMLDoc.Element("MSDataSetLinks").Remove();
                    XMLDoc.Save(szSource);
                }
                XElement xmlProperties = XMLDoc.Element("Properties");
                
                objMP.Name             = xmlProperties.Element("Name").Value;

                // Keeps MPInfo.MPName equal to the point's Name right after loading.
                objMP.MPInfo.MPName = objMP.Name;

                objMP.Description      = xmlProperties.Element("Description").Value;
                // Convert.ToInt16 limits the ID to -32768..32767, so "40000" throws
                // OverflowException, which the catch below wraps. MoveMPRepository casts its new
                // ID to short for the same field.
                objMP.ID               = Convert.ToInt16(xmlProperties.Element("ID").Value);
                // Creation is parsed with the same Config.DateTimeFormatInfo that the writers in
                // this class use for Start, Stop and date attributes. WriteMPProperties never
                // writes Creation, so it keeps its file value.
                objMP.CreationDate     = DateTime.Parse(xmlProperties.Element("Creation").Value.ToString(), Config.DateTimeFormatInfo);
                
                objMP.LinkDataSource = localFile.Name;
                
                // SerialNumber is optional; when the element is absent, objMP.SerialNumber keeps
                // whatever value it had before this call.
                if (xmlProperties.Element("SerialNumber") != null)
                {
                    objMP.SerialNumber = xmlProperties.Element("SerialNumber").Value;
                }
                
                // An empty Start element means "not set" and maps to DateTime.MinValue. The
                // element itself must exist, or .Value throws and the load fails.
                if (xmlProperties.Element("Start").Value.ToString() == string.Empty)
                {
                    objMP.Start        = DateTime.MinValue;
                }
                else
                {
                    objMP.Start        = DateTime.Parse(xmlProperties.Element("Start").Value.ToString(), Config.DateTimeFormatInfo);
                }

                // Same rule as Start: an empty Stop element maps to DateTime.MinValue, and a
                // missing Stop element fails the load.
                if (xmlProperties.Element("Stop").Value.ToString() == string.Empty)
                {
                    objMP.Stop         = DateTime.MinValue;
                }
                else 
                {
                    objMP.Stop         = DateTime.Parse(xmlProperties.Element("Stop").Value.ToString(), Config.DateTimeFormatInfo);
                }

                //Load contact info
                if (xmlProperties.Element("Contact") != null)
                {
                    // Each optional block (Contact, Location, Cycle, AdditionalInfo,
                    // MeasurementEquipment, GeometryInfo) goes to its MPInfo setter only when
                    // present. An absent block leaves the matching MPInfo data unchanged.
                    objMP.MPInfo.SetContactByXML(xmlProperties.Element("Contact"));
                }

                //Load location info
                if (xmlProperties.Element("Location") != null)
                {
                    objMP.MPInfo.SetLocationByXML(xmlProperties.Element("Location"));
                }

                //Load generic 'ASCII file' storage info
                if (xmlProperties.Element("Cycle") != null)
                {
                    objMP.MPInfo.SetCycleByXML(xmlProperties.Element("Cycle"));
                }
                
                //Load additional info
                if (xmlProperties.Element("AdditionalInfo") != null)
                {
                    objMP.MPInfo.SetAddInfoByXML(xmlProperties.Element("AdditionalInfo"));
                }

                //Load ME info
                if (xmlProperties.Element("MeasurementEquipment") != null)
                {
                    objMP.MPInfo.SetMEByXML(xmlProperties.Element("MeasurementEquipment"));
                }
                
                //Load geometry info
                if (xmlProperties.Element("GeometryInfo") != null)
                {
                    objMP.MPInfo.SetGeoInfoByXML(xmlProperties.Element("GeometryInfo"));
                }
                
                //Load IntervalStatistic
                if (xmlProperties.Element("IntervalStatistic") != null)
                {
                    // The three period groups are read the same way. An entry is added only when
                    // GetISByName returns an empty string for its Name, so reading the same file
                    // twice into one object does not create duplicates. Existing statistics are
                    // never removed here, unlike Images and Documents, which are cleared first.
                    string szTemp = string.Empty;
                    IntervalStatistic objIS = null;

                    // Elements() returns an empty sequence, never null, so the Count() > 0 test is
                    // what skips a Hourly group that has no HourStatistic children.
                    if (xmlProperties.Element("IntervalStatistic").Element("Hourly") != null &&
                        xmlProperties.Element("IntervalStatistic").Element("Hourly").Elements("HourStatistic") != null &&
                        xmlProperties.Element("IntervalStatistic").Element("Hourly").Elements("HourStatistic").Count() > 0)
                    {
                        // The loop variable named XElement hides the type name inside the loop.
                        // Each HourStatistic must carry a Name attribute, or reading .Value throws
                        // and the load fails with erLoadMP.
                        foreach (var XElement in xmlProperties.Element("IntervalStatistic").Element("Hourly").Elements("HourStatistic"))
                        {
                            szTemp = XElement.Attribute("Name").Value;
                            //check if intervalstatistic already loaded to mp
                            if (objMP.GetISByName(szTemp, out objIS) == string.Empty)
                            {
                                // Example: the file lists Hourly names "A" and "B" and the point
                                // already holds "A". Only "B" is added, as a new IntervalStatistic
                                // with Config.StatisticPeriods.Hour.
                                objMP.IStatistic.Add(new IntervalStatistic(Config.StatisticPeriods.Hour, szTemp));
                            }
                        }
                    }

                    // Daily group, handled like Hourly but with DayStatistic children and the Day
                    // period.
                    if (xmlProperties.Element("IntervalStatistic").Element("Daily") != null &&
                        xmlProperties.Element("IntervalStatistic").Element("Daily").Elements("DayStatistic") != null &&
                        xmlProperties.Element("IntervalStatistic").Element("Daily").Elements("DayStatistic").Count() > 0)
                    {
                        foreach (var XElement in xmlProperties.Element("IntervalStatistic").Element("Daily").Elements("DayStatistic"))
                        {
                            szTemp = XElement.Attribute("Name").Value;
                            //check if intervalstatistic already loaded to mp
                            if (objMP.GetISByName(szTemp, out objIS) == string.Empty)
                            {
                                objMP.IStatistic.Add(new IntervalStatistic(Config.StatisticPeriods.Day, szTemp));
                            }
                        }
                    }

                    // Monthly group, handled like Hourly but with MonthStatistic children and the
                    // Month period.
                    if (xmlProperties.Element("IntervalStatistic").Element("Monthly") != null &&
                        xmlProperties.Element("IntervalStatistic").Element("Monthly").Elements("MonthStatistic") != null &&
                        xmlProperties.Element("IntervalStatistic").Element("Monthly").Elements("MonthStatistic").Count() > 0)
                    {
                        foreach (var XElement in xmlProperties.Element("IntervalStatistic").Element("Monthly").Elements("MonthStatistic"))
                        {
                            szTemp = XElement.Attribute("Name").Value;
                            //check if intervalstatistic already loaded to mp
                            if (objMP.GetISByName(szTemp, out objIS) == string.Empty)
                            {
                                objMP.IStatistic.Add(new IntervalStatistic(Config.StatisticPeriods.Month, szTemp));
                            }
                        }
                    }
                }

                //Process Images
                if (xmlProperties.Element("ImageCollection") != null)
                {
                    // The list is cleared and refilled only when ImageCollection exists, so the
                    // in-memory list then mirrors the file's order. All children are read whatever
                    // their tag, and each needs a Name attribute. If the collection is absent, the
                    // old list stays as it was.
                    objMP.Images.Clear();                    
                    foreach (var XElement in xmlProperties.Element("ImageCollection").Elements())
                    {
                        objMP.Images.Add(XElement.Attribute("Name").Value.ToString());
                    }
                }

                //Process documents
                if (xmlProperties.Element("DocReportsCollection") != null)
                {
                    // Same rule as the image list: clear and refill only when DocReportsCollection
                    // exists, taking the Name attribute of every child.
                    objMP.Documents.Clear();                    
                    foreach (var XElement in xmlProperties.Element("DocReportsCollection").Elements())
                    {
                        objMP.Documents.Add(XElement.Attribute("Name").Value.ToString());
                    }
                }
                
                //Process geometry configurations
                if (xmlProperties.Element("NF_Schema") != null)
                {
                    // GeometryConfig receives the NF_Schema element itself, still attached to the
                    // tree loaded here. WriteMPProperties later adds a new element built from it
                    // with the XElement copy constructor.
                    objMP.GeometryConfig = xmlProperties.Element("NF_Schema");
                }

            }
            catch(Exception ex)
            {
                throw new ValdeFen.Common.ErrorException(new ValdeFen.Common.SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.All, ValdeFen.Common.MsgAccess.System, ValdeFen.Common.ResMessages.erLoadMP, ex));
            }
        }

        //#####################################################################
        public void AddMSLink(MeasurementPoint objMP, MeasurementSeries objMS)
        //#####################################################################
        {
            // Any exception in this method is caught and discarded. A missing file, a missing
            // container or MSCollection element, or a failed save leaves the file as it was, and
            // the caller gets no error.
            try
            {
                // RootProject is cast to Project because the folder of the project file
                // (ProjectPath) is where DataRepository lives.
                Project objProject = (Project)objMP.RootProject;
                FileInfo file = new FileInfo(objProject.ProjectPath);

                // Example: ProjectPath "C:\p\proj.xml" and LinkDataSource "MP_3.xml" give
                // "C:\p/DataRepository/MP_3.xml", with "/" joined directly onto the folder path.
                string szTemp = file.Directory.FullName + "/DataRepository/" + objMP.LinkDataSource;

                XElement XMLDoc = XElement.Load(szTemp);

                // The link has the form <MS Name="series name">LinkDataSource</MS>. RemoveMSLink
                // matches links by this text value, not by the Name attribute.
                XElement xmlMES = new XElement("MS");
                xmlMES.SetAttributeValue("Name", objMS.Name);
                xmlMES.SetValue(objMS.LinkDataSource);

                XElement xmlLinksNode = null;
                // The series type picks the container, and that container must have an
                // MSCollection child. A Type outside these three cases adds nothing, but the file
                // is still saved.
                switch (objMS.Type)
                {
                    case Config.MeasurmentSeriesContainer.Raw:
                        xmlLinksNode = XMLDoc.Element("Raw");
                        xmlLinksNode.Element("MSCollection").Add(xmlMES);
                        break;
                    case Config.MeasurmentSeriesContainer.Working:
                        xmlLinksNode = XMLDoc.Element("Working");
                        xmlLinksNode.Element("MSCollection").Add(xmlMES);
                        break;
                    case Config.MeasurmentSeriesContainer.Final:
                        xmlLinksNode = XMLDoc.Element("Final");
                        xmlLinksNode.Element("MSCollection").Add(xmlMES);
                        break;
                }

                XMLDoc.Save(szTemp);

            }
            catch (Exception)
            {
            }
        }

        //#####################################################################
        public void RemoveMSLink(MeasurementSeries objMS)
        //#####################################################################
        {
            // Unlike AddMSLink, failures here are rethrown as an ErrorException carrying
            // erRemoveMSLink.
            try
            {
                Project objProject = objMS.RootProject;
                // Parent is cast with "as". If the parent is not a MeasurementPoint, objMP is null
                // and the path building below throws, which the catch wraps.
                MeasurementPoint objMP = objMS.Parent as MeasurementPoint;

                FileInfo file = new FileInfo(objProject.ProjectPath);
                string szTemp = file.Directory.FullName + "/DataRepository/" + objMP.LinkDataSource;

                XElement XMLDoc = XElement.Load(szTemp);

                // Links are found by text equal to objMS.LinkDataSource. The series type is not
                // consulted, so all three containers are searched. Each of Raw, Working and Final
                // must have an MSCollection child, or the Element chain throws.
                var xmlLinkCol = from MSLink in
                                 (XMLDoc.Element("Raw").Element("MSCollection").Elements())
                                 where MSLink.Value == objMS.LinkDataSource
                                 select MSLink;

                foreach (var Element in xmlLinkCol)
                {
                    Element.Remove();                                   
                }
                
                // Same search in the Working container, reusing the query variable.
                xmlLinkCol = from MSLink in
                                 (XMLDoc.Element("Working").Element("MSCollection").Elements())
                             where MSLink.Value == objMS.LinkDataSource
                             select MSLink;

                foreach (var Element in xmlLinkCol)
                {
                    Element.Remove();                    
                }

                // Same search in the Final container.
                xmlLinkCol = from MSLink in
                                 (XMLDoc.Element("Final").Element("MSCollection").Elements())
                             where MSLink.Value == objMS.LinkDataSource
                             select MSLink;

                foreach (var Element in xmlLinkCol)
                {
                    Element.Remove();
                }

                // One save after all three containers are processed.
                XMLDoc.Save(szTemp);
            }
            catch(Exception ex)
            {
                throw new ValdeFen.Common.ErrorException(new ValdeFen.Common.SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.All, ValdeFen.Common.MsgAccess.System, ValdeFen.Common.ResMessages.erRemoveMSLink, ex));
            }
        }

        //#####################################################################
        public void MoveMPRepository(string szSrcRepo, string szDestRepo, object objSource, object objDest, MeasurementPoint objNewMP)
        //#####################################################################
        {
            // objDest must be a Project. Otherwise objNewProject is null, reading NextMPID throws,
            // and the catch wraps it as erMoveMP.
            Project objNewProject = objDest as Project;
            int nMPid = 0;

            try
            {
                String szNewXmlMPFileName, szSrcXmlMPFileName, szNewXmlMPFilePath;
            
                //Get maximum MPid
                nMPid = objNewProject.NextMPID;
                // Example: NextMPID 7 gives the new file name "MP_7.xml" in szDestRepo. This name
                // becomes the point's LinkDataSource.
                szNewXmlMPFileName = "MP_" + nMPid.ToString() + ".xml";
                szNewXmlMPFilePath = szDestRepo + "/" + szNewXmlMPFileName;

                //Move and rename MP datasource file
                FileInfo file = new FileInfo(szSrcRepo + "/" + objNewMP.LinkDataSource);
                // CopyTo without overwrite throws IOException if the target file exists, and then
                // nothing has changed. The copy is made first, and the source is deleted only
                // after the new ID is written, so any earlier failure leaves the source file in
                // place.
                file.CopyTo(szNewXmlMPFilePath);
            
                // The copy is reloaded so its ID can be changed without touching the source file.
                XElement XMLDoc = XElement.Load(szNewXmlMPFilePath);

                // Only Properties/ID is changed in the copy. SetElementValue adds the ID element
                // if it is missing.
                XElement xmlID = XMLDoc.Element("Properties");

                //Update ID in old datasource
                xmlID.SetElementValue("ID", nMPid.ToString());                
                // The copy is saved before the in-memory point is updated, so the object's ID and
                // link change only once the new file holds the matching ID.
                XMLDoc.Save(szNewXmlMPFilePath);

                //Adjust Measurement point data
                objNewMP.LinkDataSource = szNewXmlMPFileName; 
                // The cast to short matches the Int16 that ReadMPConfiguration uses for ID.
                objNewMP.ID = (short)nMPid;

                //Delete MP datasource from old position
                file.Delete();
            }
            catch (Exception ex)
            {
                throw new ValdeFen.Common.ErrorException(new ValdeFen.Common.SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.All, ValdeFen.Common.MsgAccess.System, ValdeFen.Common.ResMessages.erMoveMP, ex));
            }
        }
                
        /// <summary>
        /// Writes the in-memory point into Properties of its file. Name, SerialNumber, Description,
        /// ID, Start and Stop are overwritten, and each MPInfo block and NF_Schema are replaced.
        /// Creation, IntervalStatistic, ImageCollection and DocReportsCollection keep their file
        /// contents.
        /// </summary>
        public void WriteMPProperties(Project objProject, MeasurementPoint objMP)
        {
            XElement xmlContactInfoNode;
            XElement xmlLocationInfoNode;
            XElement xmlMEInfoNode;
            XElement xmlCycleInfoNode;
            XElement xmlAddInfoNode;
            XElement xmlGeoInfoNode;

            try
            {
                FileInfo file = new FileInfo(objProject.ProjectPath);
                FileInfo LocalDataFile = new FileInfo(file.Directory.FullName + "/DataRepository/" + objMP.LinkDataSource);
                // The file path is built from the project folder, as in AddMSLink.
                XElement XMLDoc = XElement.Load(LocalDataFile.FullName);

                XElement xmlProperties = XMLDoc.Element("Properties");
                

                //Properties
                if (xmlProperties.Element("SerialNumber") == null)
                {
                    // If objMP.SerialNumber is null, the SetElementValue call below removes this
                    // element again. ReadMPConfiguration treats a missing SerialNumber as
                    // optional.
                    xmlProperties.Add(new XElement("SerialNumber"));
                }

                // SetElementValue replaces the value of an existing element or appends a new
                // element at the end of Properties.
                xmlProperties.SetElementValue("Name", objMP.Name);
                xmlProperties.SetElementValue("SerialNumber", objMP.SerialNumber);
                xmlProperties.SetElementValue("Description", objMP.Description);
                xmlProperties.SetElementValue("ID", objMP.ID.ToString());
                // Start and Stop are always written with Config.DateTimeFormat, so a
                // DateTime.MinValue is written as a formatted date, not as the empty string that
                // ReadMPConfiguration also accepts.
                xmlProperties.SetElementValue("Start", objMP.Start.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo));
                xmlProperties.SetElementValue("Stop", objMP.Stop.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo));

                //Contact info       
                xmlContactInfoNode = objMP.MPInfo.ContactAsXML();
                
                // Element() returns only the first Contact, so only that one is removed. The new
                // block is then appended, which moves it to the end of Properties. If ContactAsXML
                // returns null, Add ignores it and the point is left without a Contact block.
                if (xmlProperties.Element("Contact") != null && xmlProperties.Elements("Contact").Count() > 0)
                {
                    xmlProperties.Element("Contact").Remove();
                }
                xmlProperties.Add(xmlContactInfoNode);

                //Location info
                xmlLocationInfoNode = objMP.MPInfo.LocationAsXML();
                // Same remove-then-append step for Location.
                if (xmlProperties.Element("Location") != null && xmlProperties.Elements("Location").Count() > 0)
                {
                    xmlProperties.Element("Location").Remove();
                }
                xmlProperties.Add(xmlLocationInfoNode);

                //Measurement Eqipment info
                xmlMEInfoNode = objMP.MPInfo.MEAsXML();
                // Same remove-then-append step for MeasurementEquipment.
                if (xmlProperties.Element("MeasurementEquipment") != null && xmlProperties.Elements("MeasurementEquipment").Count() > 0)
                {
                    xmlProperties.Element("MeasurementEquipment").Remove();
                }
                xmlProperties.Add(xmlMEInfoNode);

                //Cycle info
                xmlCycleInfoNode = objMP.MPInfo.CycleAsXML();
                // Same remove-then-append step for Cycle.
                if (xmlProperties.Element("Cycle") != null && xmlProperties.Elements("Cycle").Count() > 0)
                {
                    xmlProperties.Element("Cycle").Remove();
                }
                xmlProperties.Add(xmlCycleInfoNode);

                //Additional info
                xmlAddInfoNode = objMP.MPInfo.MPInfoAsXML();
                // Same step for AdditionalInfo, whose content comes from MPInfoAsXML.
                if (xmlProperties.Element("AdditionalInfo") != null && xmlProperties.Elements("AdditionalInfo").Count() > 0)
                {
                    xmlProperties.Element("AdditionalInfo").Remove();
                }
                xmlProperties.Add(xmlAddInfoNode);

                //Geometry info
                xmlGeoInfoNode = objMP.MPInfo.GeoInfoAsXML();
                // Same remove-then-append step for GeometryInfo.
                if (xmlProperties.Element("GeometryInfo") != null && xmlProperties.Elements("GeometryInfo").Count() > 0)
                {
                    xmlProperties.Element("GeometryInfo").Remove();
                }
                xmlProperties.Add(xmlGeoInfoNode);

                //Geometry configuration
                if (xmlProperties.Element("NF_Schema") != null)
                {
                    // NF_Schema is always removed first, so a null GeometryConfig removes it from
                    // the file.
                    xmlProperties.Element("NF_Schema").Remove();
                }
                if (objMP.GeometryConfig != null)
                {
                    // The copy constructor builds a new element. The one held in GeometryConfig
                    // stays in the tree it came from.
                    xmlProperties.Add(new XElement(objMP.GeometryConfig));
                }
                
                // A single save covers all the changes above. If any earlier step throws, the file
                // is left untouched.
                XMLDoc.Save(LocalDataFile.FullName);
                
            }
            catch(Exception ex)
            {
                // Errors are reported as Warning level with only ex.Message, and the original
                // exception is not attached.
                var objSysMessage = new ValdeFen.Common.SysMessage(ValdeFen.Common.MsgLevel.Warning, ValdeFen.Common.MsgCategory.All, ValdeFen.Common.MsgAccess.System, ex.Message);
                throw new ValdeFen.Common.ErrorException(objSysMessage);
            }
        }
        
        //#####################################################################
        void IDataStorage.AddImage(MeasurementPoint objMP, string szFileName)
        //#####################################################################
        {
            // These interface methods resolve the folder through GlobalAPI.GetRepository by
            // project name rather than through ProjectPath. They have no catch, so exceptions
            // reach the caller unchanged.
            string szXmlFilePath = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(objMP.RootProject.ProjectName, false), objMP.LinkDataSource);

            XElement XMLDoc = XElement.Load(szXmlFilePath);

            XElement xmlProperties = XMLDoc.Element("Properties");

            if (xmlProperties.Element("ImageCollection") == null)
            {
                // ImageCollection is created on first use.
                xmlProperties.Add(new XElement("ImageCollection"));
            }
            
            XElement xmlImageCol = xmlProperties.Element("ImageCollection");
            // Names are not checked for duplicates, so adding the same file twice gives two Image
            // entries. RemoveImage then removes only the first of them. Date is the current local
            // time in Config.DateTimeFormat.
            xmlImageCol.Add(new XElement("Image",
                                new XAttribute("Name", szFileName),
                                new XAttribute("Date", DateTime.Now.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo))));
            XMLDoc.Save(szXmlFilePath);
        }

        //#####################################################################
        void IDataStorage.RemoveImage(MeasurementPoint objMP, string szFileName)
        //#####################################################################
        {
            string szXmlFilePath = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(objMP.RootProject.ProjectName, false), objMP.LinkDataSource);

            //Get Xml document 
            XElement XMLDoc = XElement.Load(szXmlFilePath);
            
            // Properties must exist, or this line throws.
            XElement xmlImageCol = XMLDoc.Element("Properties").Element("ImageCollection");
            if (xmlImageCol != null)
            {
                // The loop breaks right after Remove, so only the first match is removed and
                // enumeration does not go on over the changed children. Every Image needs a Name
                // attribute, or .Value throws.
                foreach (XElement node in xmlImageCol.Elements("Image"))
                {
                    if (node.Attribute("Name").Value == szFileName)
                    {
                        node.Remove();
                        break;
                    }
                }
            }

            // The file is saved whether or not an entry was removed.
            XMLDoc.Save(szXmlFilePath);
        }

        //#####################################################################
        void IDataStorage.SetImageComment(MeasurementPoint objMP, string szFileName, string szComment)
        //#####################################################################
        {            
            string szXmlFilePath = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(objMP.RootProject.ProjectName, false), objMP.LinkDataSource);

            XElement XMLDoc = XElement.Load(szXmlFilePath);

            XElement xmlImageCol = XMLDoc.Element("Properties").Element("ImageCollection");
            if (xmlImageCol != null)
            {
                //The below sets the comment for the first occurance of the following Query and then breaks out the For Loop.
                var xAttr = (from XmlImage in xmlImageCol.Elements("Image")
                      where XmlImage.Attribute("Name").Value == szFileName
                      select XmlImage).FirstOrDefault();

                // Only the first Image with a matching Name gets the comment. Any old Comment
                // attribute is dropped and a new one is added. If no name matches, nothing
                // changes.
                if (xAttr != null)
                {
                    //remove comment
                    if (xAttr.Attribute("Comment") != null)
                    {
                        xAttr.Attribute("Comment").Remove();
                    }
                    //create new attribute "Comment"
                    //set comment
                    xAttr.Add(new XAttribute("Comment", szComment));
                }
            }
            XMLDoc.Save(szXmlFilePath);
        }

        //#####################################################################
        string IDataStorage.GetImageComment(MeasurementPoint objMP, string szFileName)
        //#####################################################################
        {
            // Returns an empty string when there is no ImageCollection, no matching Image, or no
            // Comment attribute on the first match. Later entries with the same name are never
            // examined.
            string szComment = string.Empty;
            string szXmlFilePath = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(objMP.RootProject.ProjectName, false), objMP.LinkDataSource);

            XElement XMLDoc = XElement.Load(szXmlFilePath);

            XElement xmlImageCol = XMLDoc.Element("Properties").Element("ImageCollection");
            
            if (xmlImageCol != null)
            {
                //loop over nodes
                foreach (XElement Image in xmlImageCol.Elements("Image"))
                {
                    if (Image.Attribute("Name").Value == szFileName)
                    {
                        if (Image.Attribute("Comment") == null) break;
                        szComment = Image.Attribute("Comment").Value;
                        break;
                    }
                }
            }

            XMLDoc.Save(szXmlFilePath);

            return szComment;
        }

        //#####################################################################
        public void AddDocument(MeasurementPoint objMP, string szFileName)
        //#####################################################################
        {
            // Same steps as AddImage, but with DocReportsCollection and Document elements.
            // Duplicate names are not checked.
            string szXmlFilePath = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(objMP.RootProject.ProjectName, false), objMP.LinkDataSource);

            XElement XMLDoc = XElement.Load(szXmlFilePath);

            XElement xmlProperties = XMLDoc.Element("Properties");

            if (xmlProperties.Element("DocReportsCollection") == null)
            {
                xmlProperties.Add(new XElement("DocReportsCollection"));
            }
            
            XElement xmlDocCol = xmlProperties.Element("DocReportsCollection");
            xmlDocCol.Add(new XElement("Document",
                                new XAttribute("Name", szFileName),
                                new XAttribute("Date", DateTime.Now.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo))));
            XMLDoc.Save(szXmlFilePath);
        }

        //#####################################################################
        public void RemoveDocument(MeasurementPoint objMP, string szFileName)
        //#####################################################################
        {
            string szXmlFilePath = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(objMP.RootProject.ProjectName, false), objMP.LinkDataSource);

            XElement XMLDoc = XElement.Load(szXmlFilePath);

            // Properties must exist, or this line throws.
            XElement xmlDocCol = XMLDoc.Element("Properties").Element("DocReportsCollection");
            if (xmlDocCol != null)
            {
                // Only the first Document with a matching Name is removed. The file is saved even
                // when nothing matches.
                foreach (XElement node in xmlDocCol.Elements("Document"))
                {
                    if (node.Attribute("Name").Value == szFileName)
                    {
                        node.Remove();
                        break;
                    }
                }
            }

            XMLDoc.Save(szXmlFilePath);
        }



        //#####################################################################
        void IDataStorage.AddIntervalStatistic(MeasurementPoint objMP, string szFileName, Config.StatisticPeriods nPeriod)
        //#####################################################################
        {
            // Creates IntervalStatistic and the period group when they are missing, giving the
            // layout that ReadMPConfiguration reads. Example: Day with "d1" adds
            // IntervalStatistic/Daily/DayStatistic Name="d1". Duplicates are not checked, but
            // ReadMPConfiguration skips names that are already loaded.
            string szXmlFilePath = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(objMP.RootProject.ProjectName, false), objMP.LinkDataSource);

            XElement XMLDoc = XElement.Load(szXmlFilePath);

            XElement xmlProperties = XMLDoc.Element("Properties");

            if (xmlProperties.Element("IntervalStatistic") == null)
            {
                xmlProperties.Add(new XElement("IntervalStatistic"));
            }

            XElement xmlIntStat = xmlProperties.Element("IntervalStatistic");
            // A period outside Hour, Day and Month adds no entry. An empty IntervalStatistic
            // element created above is still saved.
            switch (nPeriod)
            {
                case Config.StatisticPeriods.Hour:
                    {
                        if (xmlIntStat.Element("Hourly") == null)
                        {
                            xmlIntStat.Add(new XElement("Hourly"));
                        }
                        xmlIntStat.Element("Hourly").Add(new XElement("HourStatistic", new XAttribute("Name", szFileName)));
                        break;
                    }
                case Config.StatisticPeriods.Day:
                    {                        
                        if (xmlIntStat.Element("Daily") == null)
                        {
                            xmlIntStat.Add(new XElement("Daily"));
                        }
                        // Same step as Hourly, for the Daily group.
                        xmlIntStat.Element("Daily").Add(new XElement("DayStatistic", new XAttribute("Name", szFileName)));
                        break;
                    }
                case Config.StatisticPeriods.Month:
                    {
                        if (xmlIntStat.Element("Monthly") == null)
                        {
                            xmlIntStat.Add(new XElement("Monthly"));
                        }
                        // Same step as Hourly, for the Monthly group.
                        xmlIntStat.Element("Monthly").Add(new XElement("MonthStatistic", new XAttribute("Name", szFileName)));
                        break;
                    }
            }

            XMLDoc.Save(szXmlFilePath);
        }

        //#####################################################################
        void IDataStorage.RemoveIntervalStatistic(MeasurementPoint objMP, string szFileName, Config.StatisticPeriods nPeriod)
        //#####################################################################
        {
            string szXmlFilePath = System.IO.Path.Combine(ValdeFenAPI.GlobalAPI.GetRepository(objMP.RootProject.ProjectName, false), objMP.LinkDataSource);

            XElement XMLDoc = XElement.Load(szXmlFilePath);

            XElement xmlIntStat = XMLDoc.Element("Properties").Element("IntervalStatistic");
            if (xmlIntStat != null)
            {
                // Only the first entry with a matching Name in the chosen group is removed. An
                // emptied group element stays in the file.
                switch (nPeriod)
                {
                    case Config.StatisticPeriods.Hour:
                        {
                            if (xmlIntStat.Element("Hourly") != null)
                            {
                                foreach (XElement node in xmlIntStat.Element("Hourly").Elements("HourStatistic"))
                                {
                                    // Every entry in the group needs a Name attribute, or .Value
                                    // throws.
                                    if (node.Attribute("Name").Value == szFileName)
                                    {
                                        //remove node
                                        node.Remove();
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    case Config.StatisticPeriods.Day:
                        {
                            if (xmlIntStat.Element("Daily") != null)
                            {
                                foreach (XElement node in xmlIntStat.Element("Daily").Elements("DayStatistic"))
                                {
                                    if (node.Attribute("Name").Value == szFileName)
                                    {
                                        //remove node
                                        node.Remove();
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    case Config.StatisticPeriods.Month:
                        {
                            if (xmlIntStat.Element("Monthly") != null)
                            {
                                foreach (XElement node in xmlIntStat.Element("Monthly").Elements("MonthStatistic"))
                                {
                                    if (node.Attribute("Name").Value == szFileName)
                                    {
                                        //remove node
                                        node.Remove();
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                }
            }

            XMLDoc.Save(szXmlFilePath);
        }

        //#####################################################################
        int IDataStorage.AddChangeLog(string szProject, int MPId, string szComment)
        //#####################################################################
        {
            // szRepo is the file path returned for this project and point id, and the whole file
            // is loaded from it.
            string szRepo = m_szGetMPRepository(szProject, MPId);
            int nLogId = -1;

            XElement XMLDoc = XElement.Load(szRepo);

            XElement logNode = null;

            // ChangeLog is created at the root on first use.
            if (XMLDoc.Element("ChangeLog") == null)
            {
                XMLDoc.Add(new XElement("ChangeLog"));
            }
            logNode = XMLDoc.Element("ChangeLog");
            
            // The query is deferred, so it runs for both Count() and Max(). Every "add" entry
            // needs a numeric LOG_ID attribute, or Convert.ToInt32 or .Value throws.
            var logCol = from log in logNode.Elements("add")
                         select Convert.ToInt32(log.Attribute("LOG_ID").Value);

            if (logCol.Count() > 0)
            {
                // Example: existing LOG_IDs 0, 1 and 4 give 5. With no entries the first id is 0.
                // Gaps are not reused.
                nLogId = logCol.Max() + 1;
            }
            else
            {
                nLogId = 0;
            }

            // Each entry records the new id, the current time in Config.DateTimeFormat and the
            // comment text.
            logNode.Add(new XElement("add",
                new XAttribute("LOG_ID", nLogId),
                new XAttribute("Time", DateTime.Now.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)),
                new XAttribute("Comment", szComment)));

            XMLDoc.Save(szRepo);

            // The id returned is the one just written, so the caller can refer to this entry
            // later.
            return nLogId;
        }



        //#####################################################################
        //End
        //#####################################################################



    }
}
