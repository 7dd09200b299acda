/*
 * Keeps per-user settings in one XML file, where each user is a User element matched by its
 * lower-cased "username" attribute. ReadUserSettings loads the file into a UserSettings object,
 * creating the user on request and adding default child elements missing from older files.
 * ReadUserUnits, WriteUserUnits, WriteUserSettings and WriteRecentUserProjects each reload the
 * file, change one part of the user's element and save the whole tree back.
 * ReadDefaultImportConfig adds the application-wide import profiles to the same ImportSettings
 * list that user profiles go into. Most failures are rethrown as ErrorException, but the unit
 * methods return null or do nothing instead.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

using ValdeFen.Common;
using static ValdeFen.Common.Config;

namespace ValdeFen.ApplStructure.DataInterface
{
    public partial class XmlDataInterface : IDataStorage
    {
        #region IDataStorage Members

        /// <summary>
        /// Returns null only when the user is absent and doGenNewUser is false. Otherwise the
        /// result has every section filled, either from the file or from the defaults written here.
        /// </summary>
        public UserSettings ReadUserSettings(string szUserSettingsPath, string szUserName, bool doGenNewUser)
        {
            UserSettings objUserSettings;
            XElement xSettingsTree;
            IEnumerable<IEnumerable<XElement>> xUsers;
            IEnumerable<XElement> xUser, xUserNodes;

            // This runs outside the try, so a null name throws a plain NullReferenceException and
            // is not wrapped. Lower-casing means a stored attribute written in upper case will
            // never match.
            szUserName = szUserName.ToLower();
            objUserSettings = new UserSettings { Username = szUserName };

            try
            {
                xSettingsTree = XElement.Load(szUserSettingsPath);

                //LANGUAGE
                xUsers = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements());
                // Any User element without a "username" attribute makes the lambda throw. That
                // error surfaces as the wrapped read error below.
                if (xUsers.Count() == 0)
                {
                    if (doGenNewUser)
                    {
                        // A new user starts with the current UI culture, no interpolation and the
                        // Zero no-data text. The sections below then add the remaining default
                        // elements to it.
                        xSettingsTree.Add(new XElement("User",
                            new XAttribute("username", szUserName.ToLower()),
                            new XElement("Language", Thread.CurrentThread.CurrentUICulture.Name),
                            new XElement("DataInterpolation", DataInterpolation.None),
                            new XElement("NoData", Config.NoDataHT[NoDataReplace.Zero])));
                        xSettingsTree.Save(szUserSettingsPath);
                        objUserSettings.UserLanguage = Thread.CurrentThread.CurrentUICulture.Name;
                    }
                    else
                        return null;
                }
                else
                {
                    // The outer loop only counts matching users, and the inner query finds them
                    // again. With duplicate user entries, the last one's Language wins.
                    foreach (IEnumerable<XElement> cszUser in xUsers)
                    {
                        xUser = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName);
                        foreach (XElement xeUser in xUser)
                        {
                            objUserSettings.UserLanguage = xeUser.Element("Language").Value;
                        }
                    }
                }

                // This is a deferred query, so it is re-run each time a default-filling loop below
                // enumerates it. It therefore sees elements added by earlier sections.
                xUserNodes = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName);
                //IMPORT SETTINGS
                IEnumerable<IEnumerable<XElement>> xImport = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements("ImportSettings"));
                // Only ImportSettings elements that have children become profiles. An empty
                // placeholder element is skipped rather than failing the Int16 conversions.
                foreach (IEnumerable<XElement> cszImport in xImport)
                {
                    foreach (XElement xeImport in cszImport)
                    {
                        if (xeImport.Elements().Count() != 0)
                        {
                            ImportSettings objImportSettings = new ImportSettings(xeImport.Attribute("Name").Value,  //name of import profile
                                (ASCISeperators)Enum.Parse(typeof(ASCISeperators), xeImport.Element("Separator").Value),
                                Convert.ToInt16(xeImport.Element("StartDataLine").Value),
                                Convert.ToInt16(xeImport.Element("StartHeaderLine").Value),
                                Convert.ToInt16(xeImport.Element("DateColumn").Value),
                                Convert.ToInt16(xeImport.Element("TimeColumn").Value));
                            // Marks this profile as coming from the user file, which tells it
                            // apart from the shared profiles added by ReadDefaultImportConfig.
                            objImportSettings.IsUserProfile = true;
                            objUserSettings.ImportSettings.Add(objImportSettings);
                        }
                    }
                }
                //INTERPOLATION TYPE
                IEnumerable<IEnumerable<XElement>> xInterpolations = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements("DataInterpolation"));
                foreach (IEnumerable<XElement> cszInt in xInterpolations)
                {
                    // Elements("DataInterpolation") is lazy. After the default is added here, the
                    // loop below re-enumerates it and reads "None" back, so InterpMethod is set
                    // even for old files.
                    if (cszInt.Count() == 0)  //Create new node if this is a old xml file
                    {
                        XElement xeInterpolation = new XElement("DataInterpolation", DataInterpolation.None);
                        foreach (XElement el in xUserNodes)
                        {
                            el.Add(xeInterpolation);
                        }
                        // The file is saved immediately, so the upgrade persists even if a later
                        // section throws.
                        xSettingsTree.Save(szUserSettingsPath);
                    }

                    foreach (XElement el in cszInt)
                    {
                        objUserSettings.InterpMethod = (DataInterpolation)Enum.Parse(typeof(DataInterpolation), el.Value);
                    }
                }
                //NO DATA REPLACE
                IEnumerable<IEnumerable<XElement>> xNoData = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements("NoData"));
                foreach (IEnumerable<XElement> cszND in xNoData)
                {
                    // Same upgrade pattern as the interpolation section. The default is the text
                    // that Config.NoDataHT maps to NoDataReplace.Zero, and it is read straight
                    // back below.
                    if (cszND.Count() == 0)  //Create new node if this is a old xml file
                    {
                        XElement el = new XElement("NoData", Config.NoDataHT[NoDataReplace.Zero]);
                        foreach (XElement xe in xUserNodes)
                        {
                            xe.Add(el);
                        }
                        xSettingsTree.Save(szUserSettingsPath);
                    }

                    foreach (XElement el in cszND)
                    {
                        objUserSettings.NoData = el.Value;
                    }
                }
                //NO DATA TABLE DRAW REPLACE
                IEnumerable<IEnumerable<XElement>> xNoDataGridDraw = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements("NoDataGrid"));
                foreach (IEnumerable<XElement> cszNDGD in xNoDataGridDraw)
                {
                    if (cszNDGD.Count() == 0)  //Create new node if this is a old xml file
                    {
                        XElement el = new XElement("NoDataGrid", double.MaxValue.ToMeasurementValueString());
                        foreach (XElement xe in xUserNodes)
                        {
                            xe.Add(el);
                        }
                        xSettingsTree.Save(szUserSettingsPath);
                    }

                    foreach (XElement el in cszNDGD)
                    {
                        objUserSettings.NoDataTableValue = el.Value.ToDouble();
                    }
                }
                //FLAG SETTINGS
                foreach(UserSettings.Flags flag in Enum.GetValues(typeof(UserSettings.Flags)))
                {
                    // Each Flags value maps to its own element through getFlagTag. A file is
                    // upgraded one missing flag at a time, each defaulting to "False".
                    IEnumerable<IEnumerable<XElement>> flags = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements(UserSettings.getFlagTag(flag)));
                    foreach(IEnumerable<XElement> ie in flags)
                    {
                        if (ie.Count() == 0)  //Create new node if this is a old xml file
                        {
                            XElement flagSetting = new XElement(UserSettings.getFlagTag(flag), false.ToString());
                            foreach (XElement xe in xUserNodes)
                            {
                                xe.Add(flagSetting);
                            }
                            xSettingsTree.Save(szUserSettingsPath);
                        }
                        foreach(XElement el in ie)
                        {
                            // Convert.ToBoolean accepts "True"/"False" in any case. Any other text
                            // throws and becomes the wrapped read error.
                            objUserSettings.setFlagValue(flag, Convert.ToBoolean(el.Value));
                        }
                    }
                }
                //GET RECENT PROJECTS
                IEnumerable<IEnumerable<XElement>> xRecentProjects = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements("RecentProjectCollection"));
                foreach (IEnumerable<XElement> cszRecent in xRecentProjects)
                {
                    // A newly created collection is empty, so no projects are read for it.
                    if (cszRecent.Count() == 0)
                    {
                        XElement el = new XElement("RecentProjectCollection");
                        foreach (XElement xe in xUserNodes)
                        {
                            xe.Add(el);
                        }
                        xSettingsTree.Save(szUserSettingsPath);
                    }
                    IEnumerable<XElement> projects = cszRecent.Elements().Select(a => a);
                    foreach (XElement el in projects)
                    {
                        // Inserting at index 0 reverses file order: stored A, B, C becomes the
                        // list C, B, A. WriteRecentUserProjects writes the list in its own order.
                        objUserSettings.ProjectList.Insert(0, el.Value);
                    }
                }
                //COLORS
                IEnumerable<IEnumerable<XElement>> xColors = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements("Colors"));
                foreach (IEnumerable<XElement> cszColors in xColors)
                {
                    // Each Color element contributes its "index" and "value" attributes as a pair.
                    // Missing attributes throw.
                    foreach (XElement xeColors in cszColors.Elements("Color"))
                    {
                        objUserSettings.LineColors.Add(xeColors.Attribute("index").Value, xeColors.Attribute("value").Value);
                    }
                }
                //GRAPPHIC BACKGROUND COLOR
                IEnumerable<XElement> Users = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a);
                foreach (XElement xeUsers in Users)
                {
                    if (xeUsers.Element("LookAndFeel") == null)
                    {
                        // The LookAndFeel, GraphicBackgroundColor, MDITabbed and UnitManager
                        // defaults are added without a Save of their own. They reach disk only if
                        // a later step in this call saves the tree.
                        xeUsers.Add(new XElement("LookAndFeel", "Office 2007 Blue"));
                    }
                    objUserSettings.LookAndFeel = xeUsers.Element("LookAndFeel").Value;

                    if (xeUsers.Element("GraphicBackgroundColor") == null)
                    {
                        xeUsers.Add(new XElement("GraphicBackgroundColor", "White"));
                    }
                    objUserSettings.GraphicBackgroundColor = xeUsers.Element("GraphicBackgroundColor").Value;

                    if (xeUsers.Element("MDITabbed") == null)
                    {
                        xeUsers.Add(new XElement("MDITabbed", "True"));
                    }
                    // Convert.ToBoolean parses the stored text, so a default added just above
                    // yields true.
                    objUserSettings.MDITabbed = Convert.ToBoolean(xeUsers.Element("MDITabbed").Value);
                }

                //DOCK PANELS
                IEnumerable<IEnumerable<XElement>> xPanels = xSettingsTree.Descendants("User").Where(a => a.Attribute("username").Value == szUserName).Select(a => a.Elements("DockPanels"));
                foreach (IEnumerable<XElement> cszPanel in xPanels)
                {
                    // Panel IDs and values are copied as raw strings. Their meaning is left to the
                    // DockControls consumer.
                    foreach (XElement xePanel in cszPanel.Elements("Panel"))
                    {
                        objUserSettings.DockControls.Add(xePanel.Attribute("ID").Value, xePanel.Attribute("Value").Value);
                    }
                }

                foreach (XElement xeUsers in Users)
                {
                    if (xeUsers.Element("D2WUsername") == null)
                    {
                        xeUsers.Add(new XElement("D2WUsername", ""));
                        // This Save also writes out any earlier defaults that were only added to
                        // the tree.
                        xSettingsTree.Save(szUserSettingsPath);
                    }
                    objUserSettings.D2WUsername = xeUsers.Element("D2WUsername").Value;

                    if (xeUsers.Element("D2WPassword") == null)
                    {
                        xeUsers.Add(new XElement("D2WPassword", ""));
                        xSettingsTree.Save(szUserSettingsPath);
                    }
                    // Read the same way as the username. A missing element defaults to an empty
                    // string and is saved at once.
                    objUserSettings.D2WPassword = xeUsers.Element("D2WPassword").Value;
                    
                }

                foreach (XElement xeUsers in Users)
                {
                    if (xeUsers.Element("UseCentralUnit") == null)
                    {
                        xeUsers.Add(new XElement("UseCentralUnit", false.ToString()));
                        xSettingsTree.Save(szUserSettingsPath);
                    }
                    // Boolean.Parse is stricter than Convert and throws on anything but true/false
                    // text. That error is wrapped by the catch below.
                    objUserSettings.IsCentralUnit = Boolean.Parse(xeUsers.Element("UseCentralUnit").Value);

                    if (xeUsers.Element("UnitManager") == null)
                    {
                        xeUsers.Add(new XElement("UnitManager",""));
                    }
                    // Hands out the live element from the loaded tree, not a copy. Changes made to
                    // it are not saved unless WriteUserUnits is called.
                    objUserSettings.UnitManagerConfig = xeUsers.Element("UnitManager");
                }
            }
            catch (ErrorException err)
            {
                // An ErrorException is passed on as it is, so it is not wrapped a second time by
                // the general catch.
                throw err;
            }
            catch (Exception e)
            {
                // Any other failure, such as a missing file, malformed XML, a bad enum or number,
                // or a missing element, becomes one Stop-level XML read error that keeps the
                // cause.
                throw new ErrorException(new SysMessage(MsgLevel.Stop, MsgCategory.XML, MsgAccess.ReadXML, ResMessages.erReadUserSettingsXML, e));
            }

            return objUserSettings;
        }

        public void ReadDefaultImportConfig(UserSettings objUserSettings, string szAppPath)
        {
            try
            {
                // The path is the application folder plus a fixed "Settings" subfolder plus the
                // file name held in Config.ImportConfig.
                XElement xeConfig = XElement.Load(szAppPath + "/Settings/" + Config.ImportConfig);
                ImportSettings objImportSettings;

                foreach (XElement xeProfile in xeConfig.Elements("Profile"))
                {
                    objImportSettings = new ImportSettings();
                    objImportSettings.ConfigName = xeProfile.Attribute("name").Value;
                    // Marks shared profiles so they can be told apart from the user profiles
                    // loaded by ReadUserSettings.
                    objImportSettings.IsUserProfile = false;
                    // Children are matched by name. Unknown elements are ignored, and fields
                    // without an element keep whatever the parameterless constructor gave them.
                    foreach (XElement xeElement in xeProfile.Elements())
                    {
                        switch (xeElement.Name.ToString())
                        {
                            case "Separator":
                                objImportSettings.Separator = (ASCISeperators)Enum.Parse(typeof(ASCISeperators), xeElement.Value);
                                break;
                            case "StartDataLine":
                                objImportSettings.StartDataLine = Convert.ToInt16(xeElement.Value);
                                break;
                            case "StartHeaderLine":
                                objImportSettings.StartHeaderLine = Convert.ToInt16(xeElement.Value);
                                break;
                            case "DateColumn":
                                objImportSettings.DateColumn = Convert.ToInt16(xeElement.Value);
                                break;
                            case "TimeColumn":
                                objImportSettings.TimeColumn = Convert.ToInt16(xeElement.Value);
                                break;
                        }
                    }
                    // Profiles are appended after any already in the list, so calling this after
                    // ReadUserSettings puts the defaults last.
                    objUserSettings.ImportSettings.Add(objImportSettings);
                }
            }
            catch (ErrorException err)
            {
                throw err;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Stop, MsgCategory.XML, MsgAccess.ReadXML, ResMessages.erReadUserSettingsXML, e));
            }
        }

        /// <summary>
        /// Returns the user's UnitManager element, creating and saving an empty one if it is
        /// absent. Returns null on any error, including an unknown user.
        /// </summary>
        public XElement ReadUserUnits(string szUserSettingsPath, string szUserName)
        {
            XElement xUserSettings;
            IEnumerable<XElement> xeUser;
            XElement xeUnitManager = null;

            try
            {
                szUserName = szUserName.ToLower();
                xUserSettings = XElement.Load(szUserSettingsPath);
                xeUser = xUserSettings.Descendants("User").Where(a => a.Attribute("username").Value == szUserName);

                // Children of all matching users are scanned in order. The first UnitManager found
                // is used.
                foreach (XElement xe in xeUser.Elements())
                {
                    if (xe.Name == "UnitManager")
                    {
                        xeUnitManager = xe;
                        break;
                    }
                }

                if (xeUnitManager == null)
                {
                    // First() throws when no user matches. The catch turns that into a null
                    // return.
                    xeUser.First().Add(new XElement("UnitManager"));
                    xUserSettings.Save(szUserSettingsPath);
                    xeUnitManager = xeUser.First().Element("UnitManager");
                }
            }
            catch (Exception)
            {
                return null;
            }
            return xeUnitManager;
        }

        /// <summary>
        /// Replaces the user's UnitManager element with the one given and saves the file. All
        /// errors are silently dropped.
        /// </summary>
        public void WriteUserUnits(string szUserSettingsPath, string szUserName, XElement xUnitManager)
        {
            XElement xUserSettings;
            IEnumerable<XElement> xeUser;
            UserSettings objUserSettings;

            szUserName = szUserName.ToLower();
            objUserSettings = new UserSettings { Username = szUserName };

            try
            {
                xUserSettings = XElement.Load(szUserSettingsPath);
                xeUser = xUserSettings.Descendants("User").Where(a => a.Attribute("username").Value == szUserName);
                // The loop breaks right after Remove, so the enumeration does not continue over
                // the changed tree. Only the first UnitManager found is removed.
                foreach (XElement xe in xeUser.Elements())
                {
                    if (xe.Name == "UnitManager")
                    {
                        xe.Remove();
                        break;
                    }
                }
                // The new element goes on the first matching user. If xUnitManager already belongs
                // to another tree, LINQ to XML adds a copy instead.
                xeUser.First().Add(xUnitManager);
                xUserSettings.Save(szUserSettingsPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets or creates one named child element of the user's entry. SetElementValue removes
        /// that child when szValue is null.
        /// </summary>
        public void WriteUserSettings(string szUserSettingsPath, string szElementName, string szValue, string szUserName)
        {
            try
            {
                szUserName = szUserName.ToLower();
                XElement xSettingsTree = XElement.Load(szUserSettingsPath);
                // Only direct children of the root are checked, unlike the Descendants searches
                // used for reading. A root child without a username attribute throws.
                foreach (var el in xSettingsTree.Elements())
                {

                    if (el.Attribute("username").Value.ToString() == szUserName)
                    {
                        el.SetElementValue(szElementName, szValue);
                        // The file is saved once per matching user.
                        xSettingsTree.Save(szUserSettingsPath);
                    }
                }
            }
            catch (ErrorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Stop, MsgCategory.XML, MsgAccess.ReadXML, ResMessages.erUpdateUserSettingsXML, e));
            }
        }

        /// <summary>
        /// Rewrites the user's RecentProjectCollection as one Project element per list entry, in
        /// list order.
        /// </summary>
        public void WriteRecentUserProjects(string szUserSettingsPath, string szUserName, ArrayList cszRecentProjects)
        {
            try
            {
                szUserName = szUserName.ToLower();
                XElement objSettingTree = XElement.Load(szUserSettingsPath);
                foreach (var el in objSettingTree.Elements())
                {

                    if (el.Attribute("username").Value.ToString() == szUserName)
                    {
                        if (el.Element("RecentProjectCollection") == null)
                        {
                            el.Add(new XElement("RecentProjectCollection"));
                        }
                        // RemoveAll clears the old children and attributes, so the collection
                        // holds only the entries written below.
                        el.Element("RecentProjectCollection").RemoveAll();
                        // Each item is cast to string. A non-string item throws
                        // InvalidCastException, which becomes the wrapped update error.
                        foreach (string szProject in cszRecentProjects)
                        {
                            XElement e = new XElement("Project");
                            e.SetValue(szProject);
                            el.Element("RecentProjectCollection").Add(e);
                        }
                        objSettingTree.Save(szUserSettingsPath);
                    }
                }
            }
            catch (ErrorException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new ErrorException(new SysMessage(MsgLevel.Stop, MsgCategory.XML, MsgAccess.ReadXML, ResMessages.erUpdateUserSettingsXML, e));
            }
        }
        #endregion
    }
}
