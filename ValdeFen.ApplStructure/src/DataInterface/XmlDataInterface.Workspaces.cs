/*
 * Reads and edits the workspace part of a measurement point's XML repository file. Every public
 * method loads the whole file from disk, finds or changes one element and saves the whole file
 * again, so nothing is cached between calls. Two layouts are handled:
 * Workspaces/Workspace/LinkContainer/CurveSettings, found through m_xFindNewWorkSpace and
 * m_xFindNewContainer, and MSDataSetLinks/MSDataSetLink/CurveSettings, found through
 * m_xFindWorkSpace. Curve entries are matched on their numeric ID and their type name. The last
 * two methods edit a campaign's project file and create a new repository from a text template.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ValdeFen.Common;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ZedGraph;

#endregion

namespace ValdeFen.ApplStructure.DataInterface
{
    /// <summary>
    /// DataInterface for Measurementpoints
    /// </summary>
    public partial class XmlDataInterface : IDataStorage
    {
        #region IDataStorage Members

        #region Calculation methods

        /// <summary>
        /// Reading calcmethodconfigs of the workspace link container config at container with guid
        /// </summary>
        /// <param name="objWS">Workspace object with connected root mp </param>
        /// <param name="nContainerID">identification of the workspace container</param>
        /// <returns>configuration of the calcmethods</returns>
        XElement IDataStorage.ReadCalcMethodsOfWorkspace(Workspace objWS, Guid nContainerID)
        {
            // Implemented explicitly, so callers reach this method only through an IDataStorage
            // reference.
            try
            {
                // Without a root measurement point there is no file to read, so null is returned
                // before any I/O.
                if (objWS.RootMP == null)
                {
                    return null;
                }

                // The file path comes from the root measurement point, so all workspaces of that
                // point share one file.
                XElement xRootProject = XElement.Load(objWS.RootMP.FullFilePath);
                XElement xWorkSpaceContainer = null;

                if (xRootProject.Element("Workspaces") == null)
                {
                    return null;
                }

                // Returns null when no Workspace has this workspace's ID or when none of its
                // LinkContainer children has the container ID.
                xWorkSpaceContainer = m_xFindNewContainer(xRootProject.Element("Workspaces"),
                                                          objWS, nContainerID);

                // Returns the container's Configs child. This is also null when the container has
                // no Configs element.
                return xWorkSpaceContainer == null ? null : xWorkSpaceContainer.Element("Configs");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Writing new WorkSPace configuration
        /// </summary>
        /// <param name="objWS"></param>
        /// <param name="xWSConfig"></param>
        public void WriteWorkSpace(Workspace objWS, XElement xWSConfig)
        {
            // Any exception from loading, searching or saving is caught and discarded, so the
            // method returns and the file may be left unchanged.
            try
            {
                if (objWS.RootMP == null)
                {
                    return;
                }

                XElement xDataSetLinks = XElement.Load(objWS.RootMP.FullFilePath);
                XElement xMp = null;

                // A file without a Workspaces section gets an empty one, so the first workspace
                // can be stored.
                if (xDataSetLinks.Element("Workspaces") == null)
                {
                    xDataSetLinks.Add(new XElement("Workspaces"));
                }

                // The existing entry is found by objWS.ID in the Workspaces layout, not by any ID
                // inside xWSConfig.
                xMp = m_xFindNewWorkSpace(xDataSetLinks.Element("Workspaces"),
                                         objWS);

                // The old entry is removed before the new one is added, so a workspace is replaced
                // rather than duplicated.
                if (xMp != null)
                {
                    xMp.Remove();
                }

                // If xWSConfig already belongs to another tree, LINQ to XML adds a copy and leaves
                // the original where it is.
                xDataSetLinks.Element("Workspaces").Add(xWSConfig);

                xDataSetLinks.Save(objWS.RootMP.FullFilePath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes workspace time range
        /// </summary>
        /// <param name="objWS"></param>
        public void WriteWSTimeRange(Workspace objWS)
        {
            try
            {
                // This method uses the MSDataSetLinks layout, not the Workspaces layout used by
                // WriteWorkSpace.
                XElement xDataSetLinks = XElement.Load(objWS.RootMP.FullFilePath);
                XElement xWorkSpace = null;

                // If the file has no MSDataSetLinks element, the search gets null and the file is
                // not saved.
                xWorkSpace = m_xFindWorkSpace(xDataSetLinks.Element("MSDataSetLinks"),
                                          objWS);

                if (xWorkSpace != null)
                {
                    // Start and stop are written in Config.DateTimeFormat with
                    // Config.DateTimeFormatInfo, so readers must parse them with the same pair.
                    xWorkSpace.SetAttributeValue("StartTime",
                                             objWS.SelectedStart.ToString(Config.DateTimeFormat,
                                                                      Config.DateTimeFormatInfo));
                    xWorkSpace.SetAttributeValue("StopTime",
                                             objWS.SelectedStop.ToString(Config.DateTimeFormat,
                                                                      Config.DateTimeFormatInfo));

                    // The file is saved only when a matching MSDataSetLink exists. Otherwise
                    // nothing is created.
                    xDataSetLinks.Save(objWS.RootMP.FullFilePath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writing Workspace SettingsData
        /// </summary>
        /// <param name="objWS"></param>
        /// <param name="objCS"></param>
        public void WriteWSCurveSettings(Workspace objWS, CurveSettings objCS)
        {
            try
            {
                //Reading xmlfile
                XElement xDataSetLinks = XElement.Load(objWS.RootMP.FullFilePath);
                XElement xWorkSpace = null;
                XElement xCurveSetting = null;

                // A negative LinkID returns before any change. The file has already been loaded by
                // then, but it is not written.
                if (objCS.LinkID < 0)
                {
                    return;
                }

                //Throw exception if no valid mpdataset
                if (xDataSetLinks == null)
                {
                    throw new Exception("No root entry found");
                }

                // This needs an MSDataSetLinks element in the file. Without one, the Add below
                // runs on null and the exception is rethrown.
                xWorkSpace = m_xFindWorkSpace(xDataSetLinks.Element("MSDataSetLinks"),
                                          objWS);

                //Workspace does not exist, workspace has to be added
                if (xWorkSpace == null)
                {
                    // A missing workspace entry is created with the workspace's ID, name,
                    // description and the current local time as Date (current culture format).
                    xDataSetLinks.Element("MSDataSetLinks").Add(
                                new XElement("MSDataSetLink",
                                             new XAttribute("ID", objWS.ID.ToString()),
                                             new XAttribute("Date", DateTime.Now.ToString()),
                                             new XAttribute("Name", objWS.Name),
                                             new XElement("Description", objWS.Description)));

                    // The entry is searched again so that xWorkSpace points to the element that
                    // now sits in the tree.
                    xWorkSpace = m_xFindWorkSpace(xDataSetLinks.Element("MSDataSetLinks"),
                                               objWS);
                }

                if (xWorkSpace != null)
                {
                    // The match uses both the numeric ID and the parsed Type, so one ID can hold
                    // several curves of different types.
                    xCurveSetting = m_xFindCurveSettings(xWorkSpace, objCS);

                    if (xCurveSetting != null)
                    {
                        //wenn bereits vorhanden muss Attribute und PointPairCollection nur aktualisiert 
                        //werden
                        xCurveSetting.SetAttributeValue("Name", objCS.Name);
                        // An existing entry is updated in place. Its ID, Type and LinkedID
                        // attributes are left as they are, and ShowAxis and ShowTitle are written
                        // whether true or false.
                        xCurveSetting.SetAttributeValue("Color", objCS.LineColor.Name);
                        xCurveSetting.SetAttributeValue("Marker",
                                                    objCS.Marker.ToString());
                        xCurveSetting.SetAttributeValue("Width",
                                                    objCS.Width.ToString());
                        xCurveSetting.SetAttributeValue("Connection",
                                                    objCS.ConnectingPoints.ToString());
                        xCurveSetting.SetAttributeValue("FillColor",
                                                    objCS.FillColor.Name);
                        xCurveSetting.SetAttributeValue("FillColor2",
                                                    objCS.FillColor2.Name);
                        xCurveSetting.SetAttributeValue("FillType",
                                                    objCS.FillType.ToString());
                        xCurveSetting.SetAttributeValue("TextColor",
                                                    objCS.TextColor.Name);
                        xCurveSetting.SetAttributeValue("LabelText",
                                                    objCS.TextLabel);
                        xCurveSetting.SetAttributeValue("ShowAxis",
                                    objCS.doShowAxis);
                        xCurveSetting.SetAttributeValue("ShowTitle",
                                    objCS.doShowTitle);

                        // The limits are read for this workspace's ID, so one curve settings
                        // object can carry separate limits per workspace.
                        double YMaxValue = objCS.GetMaxValue(objWS.ID);
                        double YMinValue = objCS.GetMinValue(objWS.ID);
                        // A value is written only if it is a number and not double.MaxValue.
                        // Otherwise the attribute from an earlier save stays unchanged in the
                        // file.
                        if (!double.IsNaN(YMaxValue) && YMaxValue != double.MaxValue)
                            xCurveSetting.SetAttributeValue("YMaxValue",
                                Config.ToMeasurementValueString(objCS.GetMaxValue(objWS.ID), 5));

                        if (!double.IsNaN(YMinValue) && YMinValue != double.MaxValue)
                            xCurveSetting.SetAttributeValue("YMinValue",
                            Config.ToMeasurementValueString(objCS.GetMinValue(objWS.ID), 5));

                        //Bestehende Punkte werden alle neu geschrieben
                        if (xCurveSetting.Element("PointPairCollection") != null)
                        {
                            // Old PointPair elements are deleted but the PointPairCollection
                            // element is kept. m_vWritePoints then writes the full current point
                            // list, so saved points always mirror objCS.Points.
                            xCurveSetting.Element("PointPairCollection").Elements("PointPair").
                                Remove();
                        }
                    }
                    else
                    {
                        // A new entry gets its PointPairCollection here only when there are
                        // points. m_vWritePoints fills it afterwards.
                        m_vAddNewCurve(xWorkSpace, objCS, objWS.ID);
                    }

                    // This runs on both branches: it finds the curve entry again and appends one
                    // PointPair per point.
                    m_vWritePoints(xWorkSpace, objCS);
                    xDataSetLinks.Save(objWS.RootMP.FullFilePath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Read curve settings of given workspace
        /// </summary>
        /// <param name="objWS"></param>
        public XElement ReadWSCurveSettings(Workspace objWS)
        {
            XElement xRootProject = null;

            // Any failure (missing file, no Workspaces section, a Workspace without ID) is caught
            // and turns into a null result.
            try
            {
                xRootProject = XElement.Load(objWS.RootMP.FullFilePath);

                // The IDs are compared as strings against Guid.ToString(), which gives lowercase
                // hex with hyphens, so an ID stored in another form does not match.
                IEnumerable<XElement> xWSs = from e in xRootProject.Element("Workspaces").Elements("Workspace")
                                             where e.Attribute("ID").Value == objWS.ID.ToString()
                                             select e;

                // The whole Workspace element is returned, not only its curve settings. If several
                // share the ID, the first one in document order wins.
                return xWSs.Count() > 0 ? xWSs.First() : null;
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Add new node of newly linked curvesetting
        /// </summary>
        /// <param name="xWorkSpace">workspace node</param>
        /// <param name="objCS">curve settings</param>
        /// <param name="nGuid">reading only from specified reader</param>
        private void m_vAddNewCurve(XElement xWorkSpace, CurveSettings objCS, Guid nGuid)
        {
            XElement xcurveSetting = null;

            // The attribute is named ID here, as m_xFindCurveSettings expects. Series curves get
            // the type name "Series" instead of objCS.Type.
            xWorkSpace.Add(new XElement("CurveSettings",
                                        new XAttribute("ID", objCS.LinkID),
                                        new XAttribute("Name", objCS.Name),
                                        new XAttribute("Type", objCS.IsSeries ? "Series" : objCS.Type.ToString()),
                                        new XAttribute("Color", objCS.LineColor.Name),
                                        new XAttribute("Marker", objCS.Marker.ToString()),
                                        new XAttribute("Width", objCS.Width.ToString()),
                                        new XAttribute("Connection", objCS.ConnectingPoints.ToString()),
                                        new XAttribute("LabelText", objCS.TextLabel),
                                        new XAttribute("FillColor", objCS.FillColor.Name),
                                        new XAttribute("FillColor2", objCS.FillColor2.Name),
                                        new XAttribute("FillType", objCS.FillType.ToString()),
                                        new XAttribute("TextColor", objCS.TextColor.Name)));

            // The new element is found again through the ID and Type match. That match parses
            // "Series" as a Config.WSCurveType name and compares it to objCS.Type.
            xcurveSetting = m_xFindCurveSettings(xWorkSpace, objCS);

            // Only non-series curves record the ID of their linked measurement series. On a
            // freshly added element the attribute is always missing, so the first branch runs.
            if (!objCS.IsSeries)
            {
                if (xcurveSetting.Attribute("LinkedID") == null)
                    xcurveSetting.Add(new XAttribute("LinkedID", objCS.LinkedMS.ID));
                else if (xcurveSetting.Attribute("LinkedID").Value != objCS.LinkedMS.ID.ToString())
                    xcurveSetting.Attribute("LinkedID").Value = objCS.LinkedMS.ID.ToString();
            }

            // An empty point list leaves out the PointPairCollection element, and m_vWritePoints
            // then writes nothing.
            if (objCS.Points.Count > 0)
            {
                xcurveSetting.Add(new XElement("PointPairCollection"));
            }

            double YMaxValue = objCS.GetMaxValue(nGuid);
            double YMinValue = objCS.GetMinValue(nGuid);
            // Unlike the update path in WriteWSCurveSettings, infinity is excluded here as well as
            // NaN and double.MaxValue. Values are formatted with Config.ToMeasurementValueString,
            // passing 5.
            if (!double.IsNaN(YMaxValue) && !double.IsInfinity(YMaxValue) && YMaxValue != double.MaxValue)
                xcurveSetting.SetAttributeValue("YMaxValue",
                    Config.ToMeasurementValueString(YMaxValue, 5));
            if (!double.IsNaN(YMinValue) && !double.IsInfinity(YMinValue) && YMinValue != double.MaxValue)
                xcurveSetting.SetAttributeValue("YMinValue",
                    Config.ToMeasurementValueString(YMinValue, 5));
            // ShowAxis and ShowTitle are written only when false, so on a new entry a missing
            // attribute means true.
            if (!objCS.doShowAxis)
                xcurveSetting.SetAttributeValue("ShowAxis",
                                                objCS.doShowAxis);
            if (!objCS.doShowTitle)
                xcurveSetting.SetAttributeValue("ShowTitle",
                                                objCS.doShowTitle);
        }

        /// <summary>
        /// Write points
        /// </summary>
        /// <param name="xWorkSpace"></param>
        /// <param name="objCS"></param>
        private void m_vWritePoints(XElement xWorkSpace, CurveSettings objCS)
        {
            // The entry is looked up again rather than passed in, so this works the same after an
            // update or after m_vAddNewCurve.
            XElement xcurveSetting = m_xFindCurveSettings(xWorkSpace, objCS);

            if (xcurveSetting != null)
            {
                // The collection is created only when there are points. With no points the loop
                // below does not run, so the Element lookup inside it is never reached with a
                // missing collection.
                if (xcurveSetting.Element("PointPairCollection") == null && objCS.Points.Count > 0)
                {
                    xcurveSetting.Add(new XElement("PointPairCollection"));
                }

                // Points are appended in list order. The caller must have cleared older PointPair
                // children, or they remain in front of the new ones.
                foreach (PointPair ppPoint in objCS.Points)
                {
                    xcurveSetting.Element("PointPairCollection").Add(
                        new XElement("PointPair",
                                     new XAttribute("X",
                                         Config.ToMeasurementValueString((double) ppPoint.X)),
                                     new XAttribute("Y",
                                         Config.ToMeasurementValueString((double) ppPoint.Y))));
                }
            }
        }

        /// <summary>
        /// Find curvesettings by id and type
        /// </summary>
        /// <param name="xWorkSpace"></param>
        /// <param name="objCS"></param>
        /// <returns></returns>
        private XElement m_xFindCurveSettings(XElement xWorkSpace, CurveSettings objCS)
        {
            // A null workspace element gives null, so callers can pass the result of a failed
            // search straight in.
            if (xWorkSpace != null)
            {
                // Convert.ToInt16 and Enum.Parse throw on a missing, non-numeric or unknown
                // attribute value. The query is lazy, so this happens during the loop below.
                IEnumerable<XElement> xCurveSettings =
                    from e in xWorkSpace.Elements("CurveSettings")
                    where Convert.ToInt16(e.Attribute("ID").Value) == objCS.LinkID
                          &&
                          (Config.WSCurveType) Enum.Parse(typeof (Config.WSCurveType),
                                                          e.Attribute("Type").Value.ToString()) ==
                          objCS.Type
                    select e;

                // Only the first match in document order is returned. The loop ends at its first
                // element.
                foreach (XElement xCurveSetting in xCurveSettings)
                {
                    return xCurveSetting;
                }
            }

            return null;
        }

        /// <summary>
        /// Find curvesettings in workspace links by id and type
        /// </summary>
        /// <param name="xWorkSpace"></param>
        /// <param name="objCS"></param>
        /// <returns></returns>
        private XElement m_xFindNewCurveSettings(XElement xWorkSpace, CurveSettings objCS)
        {
            XElement removeCurves = null;

            if (xWorkSpace != null)
            {
                // This searches the LinkContainer layout, where the numeric key is held in LinkID
                // rather than ID.
                IEnumerable<XElement> xCurveSettings =
                    from e in xWorkSpace.Elements("LinkContainer").Elements("CurveSettings")
                    where Convert.ToInt16(e.Attribute("LinkID").Value) == objCS.LinkID
                          &&
                          (Config.WSCurveType) Enum.Parse(typeof (Config.WSCurveType),
                                                          e.Attribute("Type").Value.ToString()) ==
                          objCS.Type
                    select e;

                // The matches are gathered under a new RemoveCurves element that is not part of
                // the file. The result is null only when xWorkSpace is null, and otherwise may
                // have no children.
                removeCurves = new XElement("RemoveCurves");

                foreach (XElement xCurveSetting in xCurveSettings)
                {
                    // Each match still has its parent in the file, so Add puts a copy here and the
                    // file tree is not changed.
                    removeCurves.Add(xCurveSetting);
                }
                return removeCurves;
            }

            return removeCurves;
        }

        /// <summary>
        /// Find workspace by id
        /// </summary>
        /// <param name="xDataSetLinks"></param>
        /// <param name="objWS"></param>
        /// <returns></returns>
        private XElement m_xFindWorkSpace(XElement xDataSetLinks, Workspace objWS)
        {
            if (xDataSetLinks != null)
            {
                // new Guid throws FormatException on an ID that is not a GUID. The comparison is
                // by value, so case and braces in the text do not matter.
                IEnumerable<XElement> xWorkSpaces =
                    from e in xDataSetLinks.Elements("MSDataSetLink")
                    where new Guid(e.Attribute("ID").Value) == objWS.ID
                    select e;

                foreach (XElement xWorkSpace in xWorkSpaces)
                {
                    return xWorkSpace;
                }
            }

            return null;
        }

        /// <summary>
        /// Find workspace by id
        /// </summary>
        /// <param name="xDataSetLinks"></param>
        /// <param name="objWS"></param>
        /// <returns></returns>
        private XElement m_xFindNewWorkSpace(XElement xDataSetLinks, Workspace objWS)
        {
            if (xDataSetLinks != null)
            {
                // Same search as m_xFindWorkSpace, but over Workspace children of the Workspaces
                // section.
                IEnumerable<XElement> xWorkSpaces =
                    from e in xDataSetLinks.Elements("Workspace")
                    where new Guid(e.Attribute("ID").Value) == objWS.ID
                    select e;

                foreach (XElement xWorkSpace in xWorkSpaces)
                {
                    return xWorkSpace;
                }
            }

            return null;
        }

        /// <summary>
        /// Find container by id
        /// </summary>
        /// <param name="xDataSetLinks"></param>
        /// <param name="objWS"></param>
        /// <param name="nContainerID"></param>
        /// <returns></returns>
        private XElement m_xFindNewContainer(XElement xDataSetLinks, Workspace objWS, Guid nContainerID)
        {
            if (xDataSetLinks != null)
            {
                // All Workspace elements with the ID are kept, so containers of duplicate entries
                // are searched as well.
                IEnumerable<XElement> xWorkSpaces =
                    from e in xDataSetLinks.Elements("Workspace")
                    where new Guid(e.Attribute("ID").Value) == objWS.ID
                    select e;

                // Returns early when no Workspace has the ID. The query itself is never null.
                if (xWorkSpaces == null || xWorkSpaces.Count() == 0)
                {
                    return null;
                }

                // Elements on the sequence gives the LinkContainer children of every matching
                // workspace, in document order.
                foreach (XElement xWorkSpace in xWorkSpaces.Elements("LinkContainer"))
                {
                    // Container IDs are compared as text with Guid.ToString(), lowercase and
                    // hyphenated, unlike the GUID value comparison used for workspaces.
                    if (xWorkSpace.Attribute("ID").Value == nContainerID.ToString())
                    {
                        return xWorkSpace;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Remove workspace
        /// </summary>
        /// <param name="objWS"></param>
        public void RemoveWorkspace(Workspace objWS)
        {
            try
            {
                XElement xDataSetLinks = XElement.Load(objWS.RootMP.FullFilePath);

                // Only the first Workspace with this ID is removed. Any duplicate stays in the
                // file.
                XElement xMp = m_xFindNewWorkSpace(xDataSetLinks.Element("Workspaces"), objWS);

                // The file is written only when something was removed.
                if (xMp != null)
                {
                    xMp.Remove();

                    xDataSetLinks.Save(objWS.RootMP.FullFilePath);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            } 
        }

        /// <summary>
        /// Remove curvesettings from workspace
        /// </summary>
        /// <param name="objWS"></param>
        /// <param name="objCS"></param>
        public void RemoveWSCurveSettings(Workspace objWS, CurveSettings objCS)
        {
            try
            {
                //Reading xmlfile
                XElement xDataSetLinks = XElement.Load(objWS.RootMP.FullFilePath);
                XElement xWorkSpace = null;

                xWorkSpace = m_xFindNewWorkSpace(xDataSetLinks.Element("Workspaces"),
                                          objWS);

                if (xWorkSpace != null)
                {
                    // Curve entries are matched through LinkID in every LinkContainer of the
                    // workspace, using the same Int16 and enum parsing as m_xFindNewCurveSettings.
                    IEnumerable<XElement> xCurveSettings =
                        from e in xWorkSpace.Elements("LinkContainer").Elements("CurveSettings")
                        where Convert.ToInt16(e.Attribute("LinkID").Value) == objCS.LinkID
                              &&
                              (Config.WSCurveType)Enum.Parse(typeof(Config.WSCurveType),
                                                             e.Attribute("Type").Value.ToString()) ==
                              objCS.Type
                        select e;

                    foreach (XElement xCurveSetting in xCurveSettings)
                    {
                        xCurveSetting.Remove();
                    }
                }

                // The file is saved even when no workspace or curve matched.
                xDataSetLinks.Save(objWS.RootMP.FullFilePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lösche link in msdatasetlink workspaces
        /// </summary>
        /// <param name="objMP"> </param>
        /// <param name="nMSDataSetIndicator"> </param>
        /// <param name="nMSID"> </param>
        public void RemoveMSFromMSDataSetLink(MeasurementPoint objMP, Guid nMSDataSetIndicator,
                                              short nMSID)
        {
            try
            {
                // Here the file comes from the given measurement point instead of a workspace's
                // root point.
                XElement xDataSetLinks = XElement.Load(objMP.FullFilePath);

                if (xDataSetLinks.Element("Workspaces") != null &&
                    xDataSetLinks.Element("Workspaces").Elements("Workspace").Count() != 0)
                {
                    // Each result item is the LinkContainer sequence of one Workspace whose ID
                    // text equals the indicator's Guid string.
                    IEnumerable<IEnumerable<XElement>> xWorkspaces =
                        from ws in xDataSetLinks.Element("Workspaces").Elements("Workspace")
                        where ws.Attribute("ID").Value == nMSDataSetIndicator.ToString()
                        select ws.Elements("LinkContainer");

                    if (xWorkspaces != null && xWorkspaces.Count() > 0)
                    {
                        //alle cs löschen
                        IEnumerable<XElement> xContainer;
                        foreach (IEnumerable<XElement> xWS in xWorkspaces)
                        {
                            // CurveSettings are matched on ID as text, for example nMSID 7 matches
                            // ID="7" but not ID="07" and not a LinkID attribute.
                            xContainer = from e in xWS.Elements("CurveSettings")
                                         where e.Attribute("ID").Value == nMSID.ToString()
                                         select e;

                            // The Remove extension copies the matches into a list before detaching
                            // them, so every match is removed even though the query reads the same
                            // tree.
                            xContainer.Remove();
                        }

                        //Save xmlfile
                        xDataSetLinks.Save(objMP.FullFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Entferne Campaign Link aus Root Project
        /// </summary>
        /// <param name="objCA">Campaign </param>
        public void RemoveCALink(Campaign objCA)
        {
            try
            {
                XElement xDataSetLinks = null;
                string szCompleteLink = string.Empty;        

                // The campaign link is removed from the root project's file, not from a
                // measurement point file.
                szCompleteLink = objCA.RootProject.ProjectPath;

              
                xDataSetLinks = XElement.Load(szCompleteLink);

                // Every child of CACollection whose full text value equals the campaign's
                // LinkDataSource is selected, whatever its element name.
                IEnumerable<XElement> xNodeCollection = from xElement in
                                                                     xDataSetLinks.Element("CACollection").Elements()
                                                        where xElement.Value == objCA.LinkDataSource
                                                        select xElement;

                if (xNodeCollection != null)
                    foreach (XElement xElement in xNodeCollection)
                        xElement.Remove();

                xDataSetLinks.Save(szCompleteLink);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing CACollection element, is rethrown as an
                // ErrorException that carries the original exception.
                throw new ErrorException(new SysMessage(MsgLevel.Low, MsgCategory.Exception,
                                                 MsgAccess.Repository,
                                                 ResMessages.erRemoveMPLink, ex));
            }
        }

        /// <summary>
        /// Methode kreiert ein neues Repository. Das Template wird reproduziert und in das gewünschte
        /// Verzeichnis geschrieben.
        /// </summary>
        /// <param name="type"> </param>
        /// <param name="szDestination"> Das Ziel für die Erstellung des Repositories muss ein existierender
        /// Ordner sein. </param>
        /// <param name="objNewMP"> </param>
        /// <param name="nMPID"> </param>
        public void CreateNewMPRepository(Config.RepositoryTypes type, string szDestination,
                                          MeasurementPoint objNewMP, short nMPID)
        {
            // The enum value's name picks the template, so a type member named Basic reads
            // Templates/Basic.txt below the application path.
            string szTemplatePath = GlobalAPI.AppSetting.AppPath + @"/Templates/" + type + ".txt";
            FileInfo fiMPData = new FileInfo(szDestination);

            // This runs outside the try, so exceptions from building the XML file out of the
            // template reach the caller.
            ParseTXT2XML(szDestination, szTemplatePath);

            try
            {
                XElement xDataSetLinks = XElement.Load(szDestination);

                XElement xDataSetProperties = xDataSetLinks.Element("Properties");

                // GetCallingAssembly gives the assembly of the code that called this method, and
                // that version is stamped into Properties.
                Version app_version = Assembly.GetCallingAssembly().GetName().Version;

                xDataSetProperties.SetElementValue("Version", app_version.ToString());
                xDataSetProperties.SetElementValue("Name", objNewMP.Name);
                xDataSetProperties.SetElementValue("Description", objNewMP.Description);
                // Formatted with Config.DateTimeFormatInfo only, which gives the general date and
                // time pattern rather than Config.DateTimeFormat.
                xDataSetProperties.SetElementValue("Creation",
                                                   objNewMP.CreationDate.ToString(
                                                       Config.DateTimeFormatInfo));
                xDataSetProperties.SetElementValue("ID", nMPID.ToString());
                // SetElementValue creates a missing child itself, and a null serial number removes
                // the SerialNumber element again.
                if (xDataSetProperties.Element("SerialNumber") == null)
                    xDataSetProperties.Add(new XElement("SerialNumber"));
                xDataSetProperties.SetElementValue("SerialNumber", objNewMP.SerialNumber);
                
                xDataSetLinks.Save(szDestination);

                // Only the file name is stored, so data/mp1.xml gives LinkDataSource "mp1.xml".
                // These two assignments run only after a successful save, because any exception in
                // the block is discarded and leaves objNewMP unchanged.
                objNewMP.LinkDataSource = fiMPData.Name;

                objNewMP.ID = nMPID;
            }
            catch(Exception)
            {
            } 
        }
        #endregion
    }
}
