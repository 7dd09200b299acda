using System;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using ValdeFen.Common;
using static ValdeFen.ApplStructure.ValdeFenAPI;

namespace ValdeFen.ApplStructure.DataInterface {
    public partial class XmlDataInterface : IDataStorage {

        #region Property settings methods
        /// <summary>
        /// Sets the import settings for a specific user
        /// </summary>
        /// <param name="szUserSettingsPath"></param>
        /// <param name="objImpSettings"></param>
        /// <param name="nSelection"> 0=Insert, 1=update</param>
        public void UpdateUserImportSettings(string szUserSettingsPath, ImportSettings objImpSettings, Int16 nSelection, UserSettings objUserSettings) {
            // All failures are swallowed, including a missing file, a User without a username
            // attribute, or a missing child element. The caller gets no sign that nothing was
            // written.
            try {
                XElement xdoc = XElement.Load(szUserSettingsPath);
                // 0 appends a new entry and 1 updates existing ones. Any other value leaves the
                // file untouched.
                if (nSelection == 0) {
                    IEnumerable<XElement> users = from a in xdoc.Descendants("User") where a.Attribute("username").Value == objUserSettings.Username select a;

                    foreach (XElement elem in users) {
                        elem.Add(new XElement("ImportSettings",
                                new XAttribute("Name", objImpSettings.ConfigName),
                                new XElement("Separator", objImpSettings.Separator),
                                new XElement("StartDataLine", objImpSettings.StartDataLine),
                                new XElement("StartHeaderLine", objImpSettings.StartHeaderLine),
                                new XElement("DateColumn", objImpSettings.DateColumn),
                                new XElement("TimeColumn", objImpSettings.TimeColumn)));
                        // The file is saved once per matching user. With no matching user, nothing
                        // is written.
                        xdoc.Save(szUserSettingsPath);
                    }
                } else if (nSelection == 1) {
                    // Every ImportSettings entry with this Name under the user is updated, not
                    // just the first.
                    IEnumerable<XElement> imports = from u in xdoc.Descendants("User") where u.Attribute("username").Value == objUserSettings.Username from a in u.Descendants("ImportSettings") where a.Attribute("Name").Value == objImpSettings.ConfigName select a;

                    foreach (XElement elem in imports) {
                        elem.Element("Separator").Value = objImpSettings.Separator.ToString();
                        elem.Element("StartDataLine").Value = objImpSettings.StartDataLine.ToString(); 
                        elem.Element("StartHeaderLine").Value = objImpSettings.StartHeaderLine.ToString();
                        elem.Element("DateColumn").Value = objImpSettings.DateColumn.ToString();
                        elem.Element("TimeColumn").Value = objImpSettings.TimeColumn.ToString();
                        xdoc.Save(szUserSettingsPath);
                    }
                }
            } catch (Exception) { }
        }
        /// <summary>
        /// writes all user settings to the xml file
        /// </summary>
        public void WriteAllUserSettings(string szUserSettingsPath, UserSettings objUserSettings) {
            try {
                XElement xdoc = XElement.Load(szUserSettingsPath);
                XElement myobj = null;  // A pointer used to work in xml
                IEnumerable<XElement> sel = from a in xdoc.Descendants("User") where a.Attribute("username").Value == objUserSettings.Username select a;

                // For an unknown user, an empty User element is appended and then found again by
                // the same query, so it is filled in just like an existing one.
                if (sel.Count() == 0) { // New user creation
                    xdoc.Add(new XElement("User", new XAttribute("username", objUserSettings.Username)));
                    IEnumerable<XElement> user = from a in xdoc.Descendants("User") where a.Attribute("username").Value == objUserSettings.Username select a;
                                        
                    foreach (XElement elem in user) {
                        myobj = elem;
                        break;
                    }
                } else {
                    // Only the first User with this username is rewritten. Later duplicates are
                    // left as they are.
                    foreach (XElement elem in sel) {
                            myobj = elem;
                            break;
                    }
                }
                if (myobj != null) {
                    // RemoveAll strips attributes as well as children, so the username attribute
                    // has to be added back first, or the next lookup by username would no longer
                    // find this user.
                    myobj.RemoveAll();
                    myobj.Add(new XAttribute("username", objUserSettings.Username),
                              new XElement("Language", objUserSettings.UserLanguage),
                              new XElement("DataInterpolation", objUserSettings.InterpMethod),
                              new XElement("NoData", objUserSettings.NoData),
                              new XElement("GraphicBackgroundColor", objUserSettings.GraphicBackgroundColor),
                              new XElement("LookAndFeel", objUserSettings.LookAndFeel),
                              new XElement("MDITabbed", objUserSettings.MDITabbed));
                    // double.MaxValue is written as the token DoubleMax rather than as its numeric
                    // text.
                    if (objUserSettings.NoDataTableValue == double.MaxValue) {
                        myobj.Add(new XElement("NoDataGrid", "DoubleMax"));
                    } else {
                        myobj.Add(new XElement("NoDataGrid", objUserSettings.NoDataTableValue));
                    }
                    // One element is written per flag, named by its tag text. Each tag must be a
                    // valid XML name, or the XElement constructor throws.
                    foreach (KeyValuePair<UserSettings.Flags, String> tagele in UserSettings.FlagTags) {
                        string szElement = tagele.Value.ToString();
                        myobj.Add(new XElement(szElement, objUserSettings.getFlagValue(tagele.Key)));
                    }

                    myobj.Add(new XElement("Colors"));
                    // RemoveAll cleared the children above, so this finds the Colors element just
                    // added. The same applies to DockPanels.
                    XElement colors =  myobj.Element("Colors");
                    foreach (DictionaryEntry entry in objUserSettings.LineColors) {
                        colors.Add(new XElement("Color", new XAttribute("index", entry.Key), new XAttribute("value", entry.Value)));
                    }

                    myobj.Add(new XElement("DockPanels"));
                    XElement dockpanels = myobj.Element("DockPanels");
                    foreach (DictionaryEntry entry in objUserSettings.DockControls) {
                        dockpanels.Add(new XElement("Panel", new XAttribute("ID", entry.Key), new XAttribute("Value", entry.Value)));
                    }

                    myobj.Add(new XElement("D2WUsername", objUserSettings.D2WUsername));
                    myobj.Add(new XElement("D2WPassword", objUserSettings.D2WPassword));
                    myobj.Add(new XElement("UseCentralUnit", objUserSettings.IsCentralUnit.ToString()));
                    // Passing an XElement to the XElement constructor makes a deep copy, so the
                    // caller's UnitManagerConfig element is not moved into this document.
                    myobj.Add(new XElement(objUserSettings.UnitManagerConfig));

                    // The tree is saved before the recent-projects write, which receives the file
                    // path and not this in-memory tree.
                    xdoc.Save(szUserSettingsPath);
                    // Write recent user
                    WriteRecentUserProjects(szUserSettingsPath, objUserSettings.Username, objUserSettings.ProjectList);

                } else {
                    throw (new Exception("User not found"));
                }
            } catch (Exception ex) {
                // Every failure, including the User not found case, is wrapped as a critical
                // erUpdateUserSettingsXML error.
                throw (new ErrorException(new SysMessage(MsgLevel.Critical, MsgCategory.XMLFileError, MsgAccess.User, ResMessages.erUpdateUserSettingsXML, ex)));
            }
        }
        #endregion

        #region New Project methods

        /// <summary>
        /// Creates the new database based on the template file
        /// </summary>
        public void CreateNewProjectRepository(Config.RepositoryTypes type, string szDestination, Project objNewProject) {
            //Copy specified repository template in the new folder
            string szTplFilename = ValdeFenAPI.GlobalAPI.AppSetting.AppPath + @"/Templates/" + type.ToString() + ".txt";
            // Runs outside the try, so template conversion errors reach the caller. Failures while
            // filling in the properties are swallowed, and the file is then left as the template
            // produced it.
            ParseTXT2XML(szDestination, szTplFilename);

            //Fill in details in the .mgf file
            try {
                XElement xdoc = XElement.Load(szDestination);
                XElement props = xdoc.Element("Properties");

                // GetCallingAssembly gives the version of the assembly that called this method,
                // which is not necessarily the one containing this class.
                Version nver = System.Reflection.Assembly.GetCallingAssembly().GetName().Version;

                props.SetElementValue("Version", nver.ToString());
                props.SetElementValue("Name", objNewProject.ProjectName);
                props.SetElementValue("Description", objNewProject.ProjectDescription);
                props.SetElementValue("Creation", objNewProject.CreationDate.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo));
                // The ID counters start at "0". The IncrementNext methods hand out the stored
                // value before bumping it, so the first MP, MS and CA all get ID 0.
                props.SetElementValue("NextMPID", "0");
                props.SetElementValue("NextMSID", "0");
                props.SetElementValue("NextCAID", "0");
                xdoc.Save(szDestination);
            } catch (Exception) { }
        }
        #endregion

        #region Project methods

        /// <summary>
        /// Reads the project definition
        /// </summary>
        /// <param name="szProjectPath">Filename containing the project</param>
        /// <returns></returns>
        public Project ReadProjectConfiguration(string szProjectPath) {
            Project objPrj = null;
            FileInfo objProjFile = new FileInfo(szProjectPath);

            try {
                XElement xdoc = XElement.Load(szProjectPath);
                string prjname = xdoc.Descendants("Properties").Elements("Name").First().Value;
                string prjdesc = xdoc.Descendants("Properties").Elements("Description").First().Value;

                objPrj = new Project(prjname, prjdesc);
                // The date is parsed with the same format info that CreateNewProjectRepository
                // used to write it.
                objPrj.CreationDate = DateTime.Parse(xdoc.Descendants("Properties").Elements("Creation").First().Value, Config.DateTimeFormatInfo);
                objPrj.ProjectPath = szProjectPath;

                // Read Measurement Points
                foreach (XElement elem in xdoc.Elements("MPCollection").Elements("MP")) {
                    DirectoryInfo objDataDir = new DirectoryInfo(objProjFile.Directory.FullName);

                    MeasurementPoint objMP = new MeasurementPoint();
                    objMP.vReadFromSource(objDataDir.FullName + "/DataRepository/" + elem.Value);
                    objMP.Parent = objPrj;
                    objPrj.MP_List.Add(objMP);

                    // Read MS
                    XElement ms_xdoc = XElement.Load(objDataDir.FullName + "/DataRepository/" + elem.Value);
                    foreach (XElement ms_elem in ms_xdoc.Descendants("MS")) {
                        MeasurementSeries objMS = new MeasurementSeries();
                        objMS.vReadFromSource(objDataDir.FullName + "/DataRepository/" + ms_elem.Value);
                        objMS.Parent = objMP;
                        objMP.MS_List.Add(objMS);
                    }
                }

                //Read Campaigns
                foreach (XElement elem in xdoc.Elements("CACollection").Elements("CA")) {
                    DirectoryInfo objDataDir = new DirectoryInfo(objProjFile.Directory.FullName);

                    Campaign objCA = new Campaign();
                    objCA.vReadFromSource(objDataDir.FullName + "/DataRepository/" + elem.Value);
                    objCA.Parent = objPrj;
                    objPrj.CA_List.Add(objCA);


                    // Read MP
                    XElement mp_xdoc = XElement.Load(objDataDir.FullName + "/DataRepository/" + elem.Value);
                    // Campaign MPs are built as new MeasurementPoint objects parented to the
                    // campaign. They are separate instances from any project-level MP that points
                    // at the same file.
                    foreach (XElement mp_elem in mp_xdoc.Descendants("MP")) {
                        objDataDir = new DirectoryInfo(objProjFile.Directory.FullName);
                        MeasurementPoint objMP = new MeasurementPoint();
                        objMP.vReadFromSource(objDataDir.FullName + "/DataRepository/" + mp_elem.Value);
                        objMP.Parent = objCA;
                        objCA.MP_List.Add(objMP);

                        // Read MS
                        XElement ms_xdoc = XElement.Load(objDataDir.FullName + "/DataRepository/" + mp_elem.Value);
                        foreach (XElement ms_elem in ms_xdoc.Descendants("MS")) {
                            MeasurementSeries objMS = new MeasurementSeries();
                            objMS.vReadFromSource(objDataDir.FullName + "/DataRepository/" + ms_elem.Value);
                            objMS.Parent = objMP;
                            objMP.MS_List.Add(objMS);
                        }
                    }
                }
            } catch (ErrorException ex) {
                throw ex;
            } catch (Exception ex) {
                throw (new ErrorException(new SysMessage(MsgLevel.Critical, MsgCategory.ProjectError, MsgAccess.User, ResMessages.erLoadProjectXML, ex)));
            }
            // Never null here, because every failure path throws.
            return objPrj;
        }


        /// <summary>
        /// Update project name in main project file (.niv Properties) and in the name of all related data files (.md)
        /// </summary>
        /// <param name="objProject">Related project</param>
        /// <param name="szNewProjectName">New project name</param>
        public void UpdateProjectName(Project curProject, string szNewProjectName) {
            try {
                // Access to project file
                FileInfo objProjFile = new FileInfo(curProject.ProjectPath);
                string szNewPath = string.Empty;

                // Check if project name already present 
                if (Directory.Exists(objProjFile.Directory.Parent.FullName + "/" + szNewProjectName)) {
                    throw new Exception("Project name already used");
                }

                // Actually simple on the file system. We need to 
                // - (1) edit project descriptor file (.niv), rename the containing folder and the file within (2)
                // - (2) rename the file containing the project data (.md)
                XElement xdoc = XElement.Load(curProject.ProjectPath);
                // This assumes the properties block is the first child element of the root. The
                // same holds for the description update and the ID counters.
                XElement descriptor = xdoc.Elements().First();
                descriptor.SetElementValue("Name", szNewProjectName);
                // The new Name is saved before the folder copy, so the copied descriptor already
                // carries it. If a later step fails, the original folder keeps the new Name under
                // its old folder and file names.
                xdoc.Save(curProject.ProjectPath);

                // (1) Rename the folder containing all related project files
                DirectoryInfo objProjDir = new DirectoryInfo(objProjFile.DirectoryName);
                szNewPath = objProjFile.Directory.Parent.FullName + "/" + szNewProjectName;
                // The rename is a copy followed by a recursive delete. If the copy throws, the
                // delete is never reached and the original folder is left in place.
                FileSystem.copyDirectory(objProjFile.DirectoryName, szNewPath);
                FileSystem.deleteDirectory(objProjFile.DirectoryName, true);

                // (2) Rename the project descriptor file (.niv)
                File.Move(szNewPath + "/" + objProjFile.Name, szNewPath + "/" + szNewProjectName + ".niv");

                // ProjectPath is updated only after every file operation has succeeded.
                curProject.ProjectPath = szNewPath + "/" + szNewProjectName + ".niv";

            } catch (Exception ex) {
                throw ex;
            }
        }



        /// <summary>
        /// Updates project description in project file (.niv)
        /// </summary>
        /// <param name="objProject">Project generating the call</param>
        /// <param name="szNewProjectDesc">New project description</param>
        public void UpdateProjectDesc(Project objProject, string szNewProjectDesc) {
            // Failures are swallowed, so the description may stay unchanged without any notice.
            try {
                // Access Project file
                XElement xdoc = XElement.Load(objProject.ProjectPath);
                XElement descriptor = xdoc.Elements().First();

                // Modify descriptor and save file
                descriptor.SetElementValue("Description", szNewProjectDesc);
                xdoc.Save(objProject.ProjectPath);
            } catch (Exception) { }
        }


        /// <summary>
        /// Increments the next available ID for data measurement series
        /// </summary>
        /// <param name="objProject"></param>
        /// <returns>Next ID available</returns>
        public Int16 IncrementNextMSID(Project objProject) {
            Int16 rValue = -1;

            try {
                XElement xdoc = XElement.Load(objProject.ProjectPath);
                XElement descriptor = xdoc.Elements().First();
                // Returns the stored value and writes value + 1. For example, a stored "0" returns
                // 0 and leaves "1" in the file. Once 32767 has been returned, the stored 32768 no
                // longer fits Int16, so the next call throws here and the error is wrapped.
                rValue = System.Convert.ToInt16(descriptor.Element("NextMSID").Value);

                descriptor.SetElementValue("NextMSID", (rValue + 1).ToString());
                xdoc.Save(objProject.ProjectPath);
            } catch (Exception ex) {
                SysMessage objErr = new SysMessage(MsgLevel.Critical, MsgCategory.XMLFileError, MsgAccess.User, ex.Message);
                throw (new ErrorException(objErr));
            }
            return rValue;
        }

        
        /// <summary>
        /// Increments the next available ID for measurement points
        /// </summary>
        /// <param name="objProject"></param>
        /// <returns>ID available for new measurement point</returns>
        public Int16 IncrementNextMPID(Project objProject) {
            Int16 rValue = -1;
            try {
                XElement xdoc = XElement.Load(objProject.ProjectPath);
                XElement descriptor = xdoc.Elements().First();
                rValue = System.Convert.ToInt16(descriptor.Element("NextMPID").Value);

                descriptor.SetElementValue("NextMPID", (rValue + 1).ToString());
                xdoc.Save(objProject.ProjectPath);
            } catch (Exception ex) {
                SysMessage objErr = new SysMessage(MsgLevel.Critical, MsgCategory.XMLFileError, MsgAccess.User, ex.Message);
                throw (new ErrorException(objErr));
            }
            return rValue;
        }

        /// <summary>
        /// Returns the next available ID for campaign
        /// </summary>
        /// <param name="objProject"></param>
        /// <returns></returns>
        public Int16 IncrementNextCAID(Project objProject) {
            Int16 rValue = -1;
            try {
                XElement xdoc = XElement.Load(objProject.ProjectPath);
                XElement descriptor = xdoc.Elements().First();
                rValue = System.Convert.ToInt16(descriptor.Element("NextCAID").Value);

                descriptor.SetElementValue("NextCAID", (rValue + 1).ToString());
                xdoc.Save(objProject.ProjectPath);
            } catch (Exception ex) {
                SysMessage objErr = new SysMessage(MsgLevel.Critical, MsgCategory.XMLFileError, MsgAccess.User, ex.Message);
                throw (new ErrorException(objErr));
            }
            return rValue;
        }
        #endregion

        #region Project/MP/CA Related links

        /// <summary>
        /// Records a new measurement point as being linked to a specific project or campaign
        /// </summary>
        /// <param name="objProject">Project concerned</param>
        /// <param name="objMP">Measurement point to link</param>
        /// <param name="objCA">Optional campaign, in this case objMP should contain the initial link</param>
        public void AddMPLink(Project objProject, MeasurementPoint objMP, Campaign objCA) {
            try {
                XElement xdoc = null;
                string szFile = string.Empty;

                if (objCA == null) {
                    szFile = objProject.ProjectPath;
                    xdoc = XElement.Load(szFile);
                } else {
                    FileInfo curPrj = new FileInfo(objProject.ProjectPath);
                    // With a campaign, the link goes into the campaign's own file under
                    // DataRepository instead of the project file. Either file needs an
                    // MPCollection directly under its root.
                    szFile = curPrj.Directory.FullName + "/DataRepository/" + objCA.LinkDataSource;
                    xdoc = XElement.Load(szFile);
                }
                // Add element
                XElement elem = new XElement("MP");
                elem.SetAttributeValue("Name", objMP.Name);
                // The element value is the data source that ReadProjectConfiguration resolves. The
                // Name attribute is not used when reading.
                elem.SetValue(objMP.LinkDataSource);
                xdoc.Element("MPCollection").Add(elem);

                xdoc.Save(szFile);
            } catch (Exception ex) {
                SysMessage SysEx = new SysMessage(MsgLevel.Critical, MsgCategory.XMLFileError, MsgAccess.User, ex.Message);
                throw (new ErrorException(SysEx));
            }
        }
        
        /// <summary>
        /// Remove a MP link from its owner can be either a Project or a Campaign
        /// </summary>
        /// <param name="objMP">MP to remove link from</param>
        public void RemoveMPLink(MeasurementPoint objMP) {
            try {
                XElement xdoc = null;
                string szFile = string.Empty;

                Project objPrj = objMP.RootProject;
                Campaign objCamp = objMP.RootCampaign;
                if (objCamp == null) {
                    szFile = objMP.RootProject.ProjectPath;
                    xdoc = XElement.Load(szFile);
                } else {
                    FileInfo curPrj = new FileInfo(objPrj.ProjectPath);
                    szFile = curPrj.Directory.FullName + "/DataRepository/" + objCamp.LinkDataSource;
                    xdoc = XElement.Load(szFile);
                }

                // Links are matched by element value, not by Name, and every match is removed.
                IEnumerable<XElement> filtered = from a in xdoc.Element("MPCollection").Elements() where a.Value == objMP.LinkDataSource select a;
                foreach (XElement elem in filtered) {
                    elem.Remove();
                }
                xdoc.Save(szFile);
            } catch (Exception ex) {
                throw (new ErrorException(new SysMessage(MsgLevel.Critical, MsgCategory.XMLFileError, MsgAccess.User, ResMessages.erRemoveMPLink, ex)));
            }
        }

        /// <summary>
        /// Records a link between a Campaign and a Project
        /// </summary>
        /// <param name="objProject">Project concerned</param>
        /// <param name="objCA">Campaign to link</param>
        public void AddCALink(Project objProject, Campaign objCA) {
            try {
                XElement xdoc = XElement.Load(objProject.ProjectPath);
                XElement elem = new XElement("CA");
                // The Name attribute takes the campaign's Description.
                elem.SetAttributeValue("Name", objCA.Description);
                elem.SetValue(objCA.LinkDataSource);
                xdoc.Element("CACollection").Add(elem);
                xdoc.Save(objProject.ProjectPath);
            } catch (Exception ex) {
                SysMessage objErr = new SysMessage(MsgLevel.Critical, MsgCategory.XMLFileError, MsgAccess.User, ex.Message);
                throw (new ErrorException(objErr));
            }
        }

        #endregion

        #region Workspace methods
        /// <summary>
        /// Reads the workspaces defined for a specific measurement point
        /// </summary>
        /// <param name="objMP"></param>
        /// <returns></returns>
        public List<Workspace> ReadWorkspaces(MeasurementPoint objMP) {
            List<Workspace> nRetList = new List<Workspace>();
            try {

                XElement xdoc = XElement.Load(objMP.FullFilePath);
                if (xdoc.Element("Workspaces") != null) {
                    if (xdoc.Element("Workspaces").Elements("Workspace").Count() != 0) {
                        foreach (XElement a in xdoc.Element("Workspaces").Elements("Workspace")) {

                            // The ID attribute must be a valid Guid, or the whole read fails.
                            Workspace ws = new Workspace( objMP, new Guid(a.Attribute("ID").Value.ToString())) ;
                            ws.InitializeByXML(a);

                            // process containers
                            foreach (XElement cs in a.Elements("LinkContainer")) {
                                WCContainer wcContainer = ws.AddNewLinkContainer();
                                wcContainer.InitializeByXML(cs);

                                // hidden configurations
                                if (cs.Element("Configs") != null) {
                                    foreach (XElement b in cs.Element("Configs").Elements("Method")) {
                                        wcContainer.HCconfigs.Add(b);
                                    }
                                }


                                // process work components
                                foreach (XElement wcs in cs.Elements("WorkingComponent")) {
                                    WorkspaceComponent nwc = new WorkspaceComponent();
                                    nwc.InitializeByXML(wcs);
                                    // The component keeps a reference to its XElement from the
                                    // loaded document, rather than a detached copy.
                                    nwc.PlainConfiguration = wcs;

                                    wcContainer.Components.Add(nwc);

                                    // add objects
                                    foreach (XElement xAddObject in wcs.Elements("AdditionalObject")) {
                                        Config.WSCurveType objType;
                                        try {
                                            objType = (Config.WSCurveType)Enum.Parse(typeof(Config.WSCurveType), xAddObject.Attribute("Type").Value);
                                        } catch {
                                            // An additional object whose Type is missing or
                                            // unknown falls back to KernelCurve.
                                            objType = Config.WSCurveType.KernelCurve;
                                        }

                                        AddObject objAO = new AddObject(objType, new Guid(xAddObject.Attribute("ID").Value));
                                        objAO.Defintion = xAddObject;
                                        nwc.AdditionalObjects.Add(objAO);
                                    }
                                }// end work components

                                // process curvesettings
                                foreach (XElement cs2 in cs.Elements("CurveSettings")) {
                                    // Curve settings have no fallback, so an unknown Type or a bad
                                    // ID or LinkID fails the whole read.
                                    CurveSettings nCrvSet = new CurveSettings((Config.WSCurveType)Enum.Parse(typeof(Config.WSCurveType), cs2.Attribute("Type").Value.ToString()), new Guid(cs2.Attribute("ID").Value));
                                    // link to ms...
                                    MeasurementSeries nLinkMS = GlobalAPI.GetMSByID(Convert.ToInt16(cs2.Attribute("LinkID").Value), objMP.RootProject.ProjectName);
                                    // A curve whose linked series is not found is dropped without
                                    // an error.
                                    if (nCrvSet != null && nLinkMS != null) {
                                        nCrvSet.InitializeByXML(cs2);
                                        nCrvSet.LinkedMS = nLinkMS;
                                        wcContainer.Curves.Add(nCrvSet);
                                    }
                                }
                            } // end container
                           
                            nRetList.Add(ws);
                        }
                    }
                }
            } catch (Exception e) {
                throw (e);
            }

            return nRetList;
        }


        /// <summary>
        /// Updates additional settings to the various workspace  (e.g. data conversion)
        /// </summary>
        /// <param name="objWS"></param>
        /// <param name="objAttribute"></param>
        public void ExtendWorkSpacComSettings(Workspace objWS, List<XAttribute> cAttributes, Config.MSDataSetComponents nComponent) {
            try {
                // A missing root MP, section or workspace returns without any error.
                if (objWS.RootMP == null) {
                    return;
                }

                XElement xdoc = XElement.Load(objWS.RootMP.FullFilePath);
                XElement xws = null;

                if (xdoc.Element("MSDataSetLinks") == null) {
                    return;
                }

                xws = m_xFindWorkSpace(xdoc.Element("MSDataSetLinks"), objWS);
                if (xws == null) {
                    return;
                }

                if (xws != null) {
                    // Only the first component whose Type matches is changed. Components are
                    // looked up under MSDataSetLinks, not under Workspaces.
                    IEnumerable<XElement> comps = from a in xws.Elements("MSDataSetComponent") where a.Attribute("Type").Value == nComponent.ToString() select a;
                    XElement comp = comps.FirstOrDefault();
                    if (comp != null) {
                        // Attributes that already exist are overwritten, and new ones are
                        // appended.
                        foreach (XAttribute a in cAttributes) {
                            if (comp.Attribute(a.Name) != null) {
                                comp.Attribute(a.Name).Value = a.Value;
                            } else {
                                comp.Add(new XAttribute(a.Name, a.Value));
                            }

                        }
                    }
                    // The file is saved even when no component matched, in which case its content
                    // is unchanged.
                    xdoc.Save(objWS.RootMP.FullFilePath);
                }
            } catch (Exception ex) {
                throw (ex);
            }
        }


        public void AddCalcMethodToWorkspace( Workspace objWS, XElement xElem, Guid nContainerID) {
        
            try {
                if (objWS.RootMP == null) {
                    return;
                }
                XElement xdoc = XElement.Load(objWS.RootMP.FullFilePath);
                XElement  xws = null;   

                // process
                if (xdoc.Element("Workspaces") == null) {
                    return;
                }
                xws = m_xFindNewContainer(xdoc.Element("Workspaces"), objWS, nContainerID);
                if (xws == null) {
                    return;
                }

                if (xws != null) {
                    // Add if non existing, replace if existing
                    if (xws.Element("Configs") == null) {
                        // When Configs is missing, it is created with xElem as its first entry and
                        // no Label check is made. A Label attribute is only required in the other
                        // branch.
                        xws.Add(new XElement("Configs", xElem));
                    }
                    else {
                        string szNewLabel = xElem.Attribute("Label").Value;
                        // Only Config children with the same Label count as duplicates. A match
                        // throws a warning-level error and nothing is saved.
                        IEnumerable<XElement> elemArray = from x in xws.Element("Configs").Elements("Config") where x.Attribute("Label").Value == szNewLabel select x;
                        if (elemArray.Count() > 0)
                        {
                            throw new ErrorException(new SysMessage(MsgLevel.Warning , MsgCategory.XMLFileError, MsgAccess.System, "Configuration is already present ! "));
                        }
                        else
                        {
                            xws.Element("Configs").Add(xElem);
                        }
                    }
                        
                
                    xdoc.Save(objWS.RootMP.FullFilePath);
                }

            } catch (Exception ex) {
                throw (ex);
            }
        }

        
        #endregion
    }
}
