/*
 * Reads, merges and rewrites the XML files that hold unit definitions, per-control settings and
 * import profiles. ReadUnits layers the embedded base units and an optional local units file onto
 * the current user's saved unit configuration, writes the result back, and loads it into the
 * application's unit manager. The Add/Remove methods edit the local units file, and unit removal
 * also edits every user's saved profile, so that the next ReadUnits call sees the change.
 * Categories are matched by their Name attribute and units by their DisplayName attribute. Each
 * public method catches and discards every exception, so a failure only shows up as a missing
 * result or an unchanged file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ValdeFen.Utils;
using ValdeFen.Common;
using System.Xml;
using System.Xml.Linq;

namespace ValdeFen.ApplStructure.DataInterface
{
    public partial class XmlDataInterface : IDataStorage
    {
        public void ReadUnits(ApplSettings objAppSettings, UserSettings objUserSettings)
        {
            try
            {

                // The manager is emptied rather than replaced when it already exists, so callers
                // holding a reference to it see the reloaded units.
                if (objAppSettings.ValdeFenUnits == null)
                    objAppSettings.ValdeFenUnits = new UnitManager();
                else
                {
                    objAppSettings.ValdeFenUnits.Categories.Clear();
                    objAppSettings.ValdeFenUnits.Units.Clear();
                }
                //read user settings
                string szUserSettingsPath = string.Format("{0}{1}", objAppSettings.AppPath, Config.UserSettingsPath);

                // The user's saved UnitManager element is the merge target: everything below adds
                // only what it lacks, so entries already saved for the user keep their own values.
                XElement xmlUserSettings = ReadUserUnits(szUserSettingsPath, objUserSettings.Username);

                XElement xBaseSettings = XElement.Parse(ValdeFen.Utils.ResUtils.BaseUnits);

                foreach (XElement xCategory in xBaseSettings.Elements("Category"))
                {
                    // A base category is copied into the user settings only when no user category
                    // has the same Name, so a category the user already has is never overwritten.
                    if (xmlUserSettings != null && xmlUserSettings.Elements("Category") != null)
                    {
                        XElement category = xCategory;
                        // The loop variable is copied into a local before the deferred query
                        // captures it.
                        IEnumerable<XElement> xresult = from a in xmlUserSettings.Elements("Category")
                                                        where a.Attribute("Name").Value == category.Attribute("Name").Value
                                                        select a;
                        if (!xresult.Any())
                            xmlUserSettings.Add(new XElement(xCategory));
                    }
                    else if (xmlUserSettings != null)
                        xmlUserSettings.Add(new XElement(xCategory));

                    if (xmlUserSettings != null)
                    {
                        // This query is deferred and runs again each time it is enumerated, so it
                        // sees a category that was added just above.
                        var userSettingsCategories = xmlUserSettings.Elements("Category");
                        var xusercategory =
                            from a in userSettingsCategories
                            where a.Attribute("Name").Value == xCategory.Attribute("Name").Value
                            select a;


                        foreach (XElement xUnit in xCategory.Elements("Unit"))
                        {
                            // Materialising the match once per unit lets the Elements query and
                            // the First call below work on the same category list; First assumes
                            // the category exists, which the step above ensures.
                            XElement[] array = xusercategory as XElement[] ?? xusercategory.ToArray();
                            var xUnitResult =
                                from a in array.Elements("Unit")
                                where a.Attribute("DisplayName").Value == xUnit.Attribute("DisplayName").Value
                                select a;
                            // A base unit is added only when the user's category has no unit with
                            // the same DisplayName; for example, if the base has "m" and "km" and
                            // the user has only "m", only "km" is added.
                            if (!xUnitResult.Any())
                                array.First().Add(xUnit);

                            var xuserUnit =
                                from a in array.First().Elements("Unit")
                                where a.Attribute("DisplayName").Value == xUnit.Attribute("DisplayName").Value
                                select a;

                            // Parse names are merged one by one by their Name attribute, so a
                            // user-added alias stays and any new base alias is appended next to
                            // it.
                            foreach (XElement xParseName in xUnit.Elements("ParseName"))
                            {
                                XElement[] elements = xuserUnit as XElement[] ?? xuserUnit.ToArray();
                                IEnumerable<XElement> xresult =
                                    from a in elements.Elements("ParseName")
                                    where a.Attribute("Name").Value == xParseName.Attribute("Name").Value
                                    select a;
                                if (!xresult.Any())
                                    elements.First().Add(new XElement(xParseName));
                            }
                        }
                    }
                }

                //Load local unit file if exists

                FileInfo localUnitFile = new FileInfo(string.Format("{0}{1}", objAppSettings.AppPath, Config.LocalUnitsPath));
                // The local units file is optional; when it is missing, only the base and user
                // units take part.
                if (localUnitFile.Exists)
                {
                    XElement xLocalSettings = XElement.Load(localUnitFile.FullName);
                    foreach (XElement xCategory in xLocalSettings.Elements("Category"))
                    {
                        var xresult =
                            from a in xmlUserSettings.Elements("Category")
                            where a.Attribute("Name").Value == xCategory.Attribute("Name").Value
                            select a;

                        // Local categories are merged the same way as base categories: a copy is
                        // added only when the Name is new.
                        if (xresult == null || xresult.Count() == 0)
                            xmlUserSettings.Add(new XElement(xCategory));

                        var xusercategory =
                            from a in xmlUserSettings.Elements("Category")
                            where a.Attribute("Name").Value == xCategory.Attribute("Name").Value
                            select a;



                        foreach (XElement xUnit in xCategory.Elements("Unit"))
                        {
                            var xresult2 =
                                from a in xusercategory.Elements("Unit")
                                where a.Attribute("DisplayName").Value == xUnit.Attribute("DisplayName").Value
                                select a;

                            // A local unit is added to the first user category with a matching
                            // Name, and only when its DisplayName is not already there.
                            if (xresult2 == null || xresult2.Count() == 0)
                                xusercategory.First().Add(xUnit);

                            // Local parse names are added straight to the unit object held by the
                            // manager, not to the XML, and only when the manager returns a unit
                            // for that display name.
                            NUnit objUnit = objAppSettings.ValdeFenUnits.GetUnitByDisplayName(xUnit.Attribute("DisplayName").Value);
                            if (objUnit != null)
                            {
                                foreach (XElement xParseName in xUnit.Elements("ParseName"))
                                {
                                    // The Contains check keeps the unit's Name list free of
                                    // duplicates when the same alias appears in more than one
                                    // source.
                                    if (!objUnit.Name.Contains(xParseName.GetStringXMLProperty("Name")))
                                        objUnit.Name.Add(xParseName.GetStringXMLProperty("Name"));
                                }
                            }
                        }
                    }
                }

                // The merged result is written back first and then handed to the manager, so the
                // file and the in-memory units start from the same XML.
                WriteUserUnits(szUserSettingsPath, objUserSettings.Username, xmlUserSettings);
                objUserSettings.UnitManagerConfig = xmlUserSettings;
                objAppSettings.ValdeFenUnits.InitializeWithXML(xmlUserSettings);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes from the local units file every category whose Name equals the given category's
        /// name; the file is saved only when something was removed.
        /// </summary>
        public void RemoveCategoryFromLocalUnit(NUnitCategory objCategory, ApplSettings objAppSettings)
        {
            try
            {
                string szPath = string.Format("{0}{1}", objAppSettings.AppPath, Config.LocalUnitsPath);
                FileInfo localUnitFile = new FileInfo(szPath);
                if (localUnitFile.Exists)
                {
                    XElement xLocalSettings = XElement.Load(localUnitFile.FullName);
                    var xresult =
                        from a in xLocalSettings.Elements("Category")
                        where a.Attribute("Name").Value == objCategory.Name
                        select a;

                    if (xresult != null && xresult.Count() > 0)
                    {
                        xresult.Remove();
                        xLocalSettings.Save(szPath);
                    }
                }                
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Adds the category's current configuration to the local units file, and creates the file
        /// with an empty Categories root when it does not exist.
        /// </summary>
        public void AddCategory2LocalUnit(NUnitCategory objCategory, ApplSettings objAppSettings)
        {
            try
            {
                string szPath = string.Format("{0}{1}", objAppSettings.AppPath, Config.LocalUnitsPath);
                FileInfo file = new FileInfo(szPath);
                if (!file.Exists)
                {
                    XElement xNew = new XElement("Categories");
                    xNew.Save(file.FullName);
                }

                XElement xSave = XElement.Load(file.FullName);

                var xresult =
                            from a in xSave.Elements("Category")
                            where a.Attribute("Name").Value == objCategory.Name
                            select a;

                // An existing category with the same Name makes this a no-op, so the saved
                // definition of that category is left as it is.
                if (xresult != null && xresult.Count() > 0)
                    return;

                xSave.Add(new XElement(objCategory.CurrentConfigurationAsXML()));

                xSave.Save(szPath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Deletes the unit from the local units file and then from every user's profile in the
        /// user settings file, matching on the unit's DisplayUnit against the DisplayName
        /// attribute.
        /// </summary>
        public void RemoveUnitFromLocalUnit(NUnit objUnit, ApplSettings objAppSettings)
        {
            try
            {
                //remove from local units
                string szPath = string.Format("{0}{1}", objAppSettings.AppPath, Config.LocalUnitsPath);
                FileInfo localUnitFile = new FileInfo(szPath);
                // When there is no local units file, the method returns before the user profiles
                // are touched.
                if (!localUnitFile.Exists)
                    return;

                // The host category is looked up through the global unit manager, not through the
                // objAppSettings argument.
                NUnitCategory objHostCategory = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetCategoryByName(objUnit.Category);

                XElement xLocalSettings = XElement.Load(localUnitFile.FullName);

                var xresult =
                           from a in xLocalSettings.Elements("Category")
                           where a.Attribute("Name").Value == objHostCategory.Name
                           select a;

                if (xresult != null && xresult.Count() > 0)
                {
                    // Only the first matching category in the local file is searched; all units in
                    // it with that display name are removed.
                    var yresult =
                           from a in xresult.First().Elements("Unit")
                           where a.Attribute("DisplayName").Value == objUnit.DisplayUnit
                           select a;

                    if (yresult != null && yresult.Count() > 0)
                    {
                        yresult.Remove();
                        xLocalSettings.Save(szPath);
                    }
                }


                //also remove from user profile
                szPath = string.Format("{0}{1}", objAppSettings.AppPath, Config.UserSettingsPath);
                localUnitFile = new FileInfo(szPath);
                if (!localUnitFile.Exists)
                    return;


                XElement xUserSettings = XElement.Load(localUnitFile.FullName);

                bool bResult = false;
                // Each user element with a UnitManager section is scanned across all of its
                // categories, so the unit is removed from every user's profile and not only the
                // current user's.
                foreach (XElement xUser in xUserSettings.Elements("User"))
                {
                    if (xUser.Element("UnitManager") != null)
                    {
                        foreach (XElement xCategory in xUser.Element("UnitManager").Elements("Category"))
                        {
                            var yresult =
                                from a in xCategory.Elements("Unit")
                                where a.Attribute("DisplayName").Value == objUnit.DisplayUnit
                                select a;

                            if (yresult != null && yresult.Count() > 0)
                            {
                                yresult.Remove();
                                bResult = true;
                            }
                        }
                    }
                }

                // The user settings file is rewritten only when at least one unit was removed.
                if (bResult)
                    xUserSettings.Save(szPath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Appends the unit's current configuration to its category in the local units file, and
        /// creates the file or the category from the host category's configuration when either is
        /// missing.
        /// </summary>
        public void AddUnit2LocalUnit(NUnit objUnit, ApplSettings objAppSettings)
        {
            try
            {
                string szPath = string.Format("{0}{1}", objAppSettings.AppPath, Config.LocalUnitsPath);
                FileInfo file = new FileInfo(szPath);

                NUnitCategory objHostCategory = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetCategoryByName(objUnit.Category);
                if (!file.Exists)
                {
                    // A new file starts with the whole host category already in it; the steps
                    // below then find that category and append the unit to it.
                    XElement xNew = new XElement("Categories", new XElement(objHostCategory.CurrentConfigurationAsXML()));
                    xNew.Save(file.FullName);
                }

                XElement xSave = XElement.Load(file.FullName);

                var xresult =
                            from a in xSave.Elements("Category")
                            where a.Attribute("Name").Value == objHostCategory.Name
                            select a;

                if (xresult == null || xresult.Count() == 0)
                    xSave.Add(new XElement(objHostCategory.CurrentConfigurationAsXML()));

                // The query is rebuilt after the possible Add so that First finds the category
                // even when it was just created.
                xresult =
                           from a in xSave.Elements("Category")
                           where a.Attribute("Name").Value == objHostCategory.Name
                           select a;

                xresult.First().Add(new XElement(objUnit.CurrentConfigurationAsXML()));

                xSave.Save(szPath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Treats the connection string as a file path and returns the first Control element whose
        /// ID attribute parses to the given Guid, or null when the file is missing or nothing
        /// matches.
        /// </summary>
        public XElement GetControlSettings(string szConnectionString, Guid nUCID)
        {
            try
            {
                FileInfo fiSettings = new FileInfo(szConnectionString);
                if (!fiSettings.Exists)
                    return null;
                
                XElement xSettings = XElement.Load(szConnectionString);
                var xControls =
                                from a in xSettings.Elements("Control") 
                                where new Guid(a.Attribute("ID").Value.ToString()) == nUCID
                                select a;

                if (xControls == null || xControls.Count() == 0)
                    return null;

                return xControls.First();                
            }
            catch (Exception)
            {
                // Any load or parse failure gives the same null as "not found", so callers cannot
                // tell the two cases apart.
                return null;                
            }
        }

        /// <summary>
        /// Replaces the stored settings for one control: all Control elements with a matching ID
        /// are removed, then a copy of the given element is appended and the file is saved.
        /// </summary>
        public void SetControlSettings(string szConnectionString, Guid nUCID, XElement xUCConfig)
        {
            try
            {
                FileInfo fiSettings = new FileInfo(szConnectionString);
                // The settings file must already exist; this method never creates it, so nothing
                // is stored when it is missing.
                if (!fiSettings.Exists)
                    return;
                
                XElement xSettings = XElement.Load(szConnectionString);
                var xControls =
                                from a in xSettings.Elements("Control")
                                where new Guid(a.Attribute("ID").Value.ToString()) == nUCID
                                select a;

                if (xControls != null && xControls.Count() > 0)
                    xControls.Remove();

                // The new element is added whatever ID it carries; nUCID is used only to choose
                // which old entries are removed.
                xSettings.Add(new XElement(xUCConfig));

                xSettings.Save(szConnectionString);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Makes sure the saved import profiles file contains every profile from the embedded
        /// defaults, copying the whole default set when no file exists yet.
        /// </summary>
        void IDataStorage.MergeImportProfiles(string szAppPath)
        {
            try
            {
                XElement xBaseProjects = XElement.Parse(ValdeFen.Utils.ResUtils.ImporterProfiles);
                FileInfo fiProjects = new FileInfo(szAppPath + "/Settings/" + Config.ImportProfiles);
                if (!fiProjects.Exists)
                {
                    xBaseProjects.Save(fiProjects.FullName);
                    return;
                }

                XElement xSavedProjects = XElement.Load(fiProjects.FullName);
                if(xSavedProjects == null)
                {
                    xBaseProjects.Save(fiProjects.FullName);
                    return;
                }

                bool bHadChanges = false;
                foreach (XElement config in xBaseProjects.Elements("ImportConfig"))
                {
                    // Saved entries without a ProfileName attribute are skipped in the comparison,
                    // so a default profile is added unless an entry with the same ProfileName is
                    // already saved.
                    IEnumerable<XElement> xresult =
                                            from a in xSavedProjects.Elements("ImportConfig")
                                            where a.Attribute("ProfileName") != null && a.Attribute("ProfileName").Value == config.Attribute("ProfileName").Value
                                            select a;

                    if (xresult.Any() == false)
                    {
                        xSavedProjects.Add(config);
                        bHadChanges = true;
                    }
                }

                // The file is rewritten only when at least one default profile was added, which
                // leaves an up-to-date file untouched.
                if (bHadChanges == true)
                    xSavedProjects.Save(fiProjects.FullName);
            }
            catch
            {
            }
        }


        #region private

        /// <summary>
        /// Builds an XML file from an indented text template: the first line names the root
        /// element, and each later line names an element whose depth is the position after its last
        /// '&gt;' character, so "&gt;A" has depth 1 and "&gt;&gt;B" has depth 2.
        /// </summary>
        private static void ParseTXT2XML(string destination, string template)
        {
            StreamReader sr;
            string szLine = string.Empty;
            try
            {
                sr = File.OpenText(template);
            }
            catch (Exception)
            {
                // A template that cannot be opened ends the method without creating the
                // destination file.
                return;
            }

            List<string> xlLines = new List<string>();
            // xlXmlNodes holds the most recent element at each depth, so index d is the parent for
            // the next element at depth d+1.
            List<XmlNode> xlXmlNodes = new List<XmlNode>();
            int nCurrCount = 0;

            XmlDocument xDoc = new XmlDocument();

            if ((szLine = sr.ReadLine()) != null)
            {
                xlXmlNodes.Add(xDoc.CreateElement(szLine));
                xDoc.AppendChild(xlXmlNodes[nCurrCount]);
            }
            while ((szLine = sr.ReadLine()) != null)
            {
                xlLines.Add(szLine);
                // A line shallower than the current depth moves the cursor up; for example, after
                // ">>B" (depth 2) the line ">C" gives 2 + (2 - 2 - 1) = 1, so C becomes a child of
                // the root.
                if (szLine.LastIndexOf(">") + 1 - nCurrCount < 0)
                {
                    nCurrCount = nCurrCount + (szLine.LastIndexOf(">") + 1 - nCurrCount);
                    // Returning to depth 0 stops the parse, so only one root element is built.
                    if (nCurrCount == 0)
                        break;
                    // Every '>' is stripped from the line, and what is left is used as the element
                    // name.
                    xlXmlNodes[nCurrCount] = xDoc.CreateElement(szLine.Replace(">", ""));
                    xlXmlNodes[nCurrCount - 1].AppendChild(xlXmlNodes[nCurrCount]);

                }
                else if (szLine.LastIndexOf(">") + 1 - nCurrCount > 0)
                {
                    // A line more than one level deeper than the current one stops the parse; the
                    // nodes built up to that point are still saved.
                    if (szLine.LastIndexOf(">") + 1 - nCurrCount > 1)
                        break;

                    nCurrCount++;
                    // The list grows only when a depth is reached for the first time; otherwise
                    // the slot is overwritten, so earlier siblings stay in the document but are no
                    // longer used as parents.
                    if (xlXmlNodes.Count <= nCurrCount)
                    {
                        xlXmlNodes.Add(xDoc.CreateElement(szLine.Replace(">", "")));
                        xlXmlNodes[nCurrCount - 1].AppendChild(xlXmlNodes[nCurrCount]);
                    }
                    else
                    {
                        xlXmlNodes[nCurrCount] = xDoc.CreateElement(szLine.Replace(">", ""));
                        xlXmlNodes[nCurrCount - 1].AppendChild(xlXmlNodes[nCurrCount]);
                    }
                }
                else if (nCurrCount - (szLine.LastIndexOf(">") + 1) == 0)
                {
                    xlXmlNodes[nCurrCount] = xDoc.CreateElement(szLine.Replace(">", ""));
                    xlXmlNodes[nCurrCount - 1].AppendChild(xlXmlNodes[nCurrCount]);

                }
            }

            // The reader is disposed only after the document is saved.
            xDoc.Save(destination);
            sr.Dispose();
        }

        /// <summary>
        /// Parses a date string with the configured DateTimeFormatInfo and returns it boxed as an
        /// object; DateTime.Parse throws FormatException on text it cannot read.
        /// </summary>
        private object orderBy(string szStart)
        {
            return DateTime.Parse(szStart, Config.DateTimeFormatInfo);            
        }

        #endregion
    }
}
