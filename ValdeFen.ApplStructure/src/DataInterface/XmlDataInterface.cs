/*
 * Implements IDataStorage on top of XML files, mostly through LINQ to XML. ReadApplicationPath
 * reads a per-user settings file into the given ApplSettings and the shared GlobalAPI.AppSetting,
 * and writes default sections back to that file when they are absent. WriteApplicationSettings
 * later writes the same values back, and it relies on the D2WServer element that the read has
 * ensured. The other members read or rewrite fixed files: CalcDefaults.xml, SystemDefaults.xml and
 * the import/export profile files under AppPath/Settings, and Project.xml under
 * AppDataPath/Settings. Each call loads its file afresh, and each write saves the whole document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Data;
using ValdeFen.Common;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common.BusinessRules;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace ValdeFen.ApplStructure.DataInterface {
    /// <summary>XmlDataInterface.</summary>
	public partial class XmlDataInterface : IDataStorage {

		#region IDataStorage Members

		/// <summary>
		/// Open.
		/// </summary>
		/// <param name="szFileName">sz file name</param>
		/// <returns>object</returns>
		public object Open(string szFileName) {
			try {
				XmlDocument xmlStandardCols = new XmlDocument();
				// Clearing the resolver means Load does not fetch external resources, such as a
				// DTD, that the file refers to.
				xmlStandardCols.XmlResolver = null;
				// The caller receives the loaded XmlDocument as a plain object and must cast it
				// back.
				xmlStandardCols.Load(szFileName);
				return xmlStandardCols;
			} catch (Exception hException) {
				throw new Exception();
			}
		}

		/// <summary>
		/// Close.
		/// </summary>
		public void Close() { }

		/// <summary>
		/// Create.
		/// </summary>
		/// <param name="szDestination">sz destination</param>
		/// <param name="szTemplate">sz template</param>
		public void Create(string szDestination, string szTemplate) {
			FileInfo fileInfo = new FileInfo(szTemplate);
			// CopyTo is called without the overwrite flag, so it throws IOException when the
			// destination already exists.
			fileInfo.CopyTo(szDestination);
		}

		/// <summary>
		/// Delete.
		/// </summary>
		/// <param name="szHandle">sz handle</param>
		public void Delete(string szHandle) {
			FileInfo fileInfo = new FileInfo(szHandle);
			// FileInfo.Delete does not throw when the file is already missing.
			fileInfo.Delete();
		}

		/// <summary>
		/// Read application path.
		/// </summary>
		/// <param name="szConnectionString">sz connection string</param>
		/// <param name="szUserName">sz user name</param>
		/// <param name="pAppSettings">p app settings</param>
		public void ReadApplicationPath(string szConnectionString, string szUserName, ApplSettings pAppSettings) {
			// Every step below is inside one try whose catch discards the exception. A failure,
			// such as a missing file, a User element without a username attribute or a non-numeric
			// port, stops the remaining steps. Values that were already assigned stay set.
			try {
				var XmlData = XElement.Load(szConnectionString);

				var User = from user in XmlData.Descendants("User")
									 where user.Attribute("username").Value == szUserName
									 select user;

				// When no User entry matches, a new one is appended with an empty AppDataPath and
				// UseCentralUnit false, then saved immediately. In this branch LastDirectory and
				// TempDirectory are not touched.
				if (User.Count() == 0) {
					XmlData.Add(new XElement("User",
						new XAttribute("username", szUserName),
						new XElement("AppDataPath", string.Empty),
						new XElement("UnitManager", new XAttribute("UseCentralUnit", false))));
					XmlData.Save(szConnectionString);
					pAppSettings.AppDataPath = string.Empty;
				} else {
					// Elements() spans every matching User. If the name appears twice, the
					// AppDataPath of the last match wins.
					foreach (XElement UserProperty in User.Elements()) {
						if (UserProperty.Name == "AppDataPath") {
							pAppSettings.AppDataPath = UserProperty.Value;

							// An empty path gives null here. LastDirectory then falls back to C:\
							// and no temp folder is created.
							DirectoryInfo dInfo = string.IsNullOrEmpty(UserProperty.Value) ? null : new DirectoryInfo(UserProperty.Value);
							if (dInfo != null && dInfo.Exists) {
								pAppSettings.LastDirectory = dInfo;
							} else {
								pAppSettings.LastDirectory = new DirectoryInfo(@"C:\");
							}

							// The temp path is built with a forward slash. For example, an
							// AppDataPath of D:\Data gives D:\Data/~Temp, which Windows accepts.
							pAppSettings.TempDirectory = string.Format(@"{0}/{1}", pAppSettings.AppDataPath, "~Temp");
							// The check is only that the path is non-empty, not that it exists.
							// CreateDirectory also creates any missing parent folders, so a
							// configured but absent AppDataPath gets created along with ~Temp.
							if (dInfo != null && !Directory.Exists(pAppSettings.TempDirectory)) {
								Directory.CreateDirectory(pAppSettings.TempDirectory);
							}
						}
					}
				}

				#region Updateinfo
				// UpdateInfo is optional. When it is present, it must carry both url and product,
				// because a missing attribute throws on .Value.
				XElement UpdateInfo = XmlData.Element("UpdateInfo");
				if (UpdateInfo != null) {
					pAppSettings.InfoUrl = UpdateInfo.Attribute("url").Value.ToString();
					pAppSettings.Product = UpdateInfo.Attribute("product").Value.ToString();
				}
				#endregion

				#region D2WServer
				// When the element is present, a missing url leaves D2WServer unchanged, while a
				// missing port or BrowserPort falls back to the Config defaults. When it is
				// absent, it is added with all three defaults and saved, so later runs take the
				// first branch.
				XElement d2wServer = XmlData.Element("D2WServer");
				if (d2wServer != null) {
					if (XmlData.Element("D2WServer").Attribute("url") != null) {
						GlobalAPI.AppSetting.D2WServer = d2wServer.Attribute("url").Value.ToString();
					}
					if (XmlData.Element("D2WServer").Attribute("port") != null) {
						GlobalAPI.AppSetting.D2WServerPort = Convert.ToInt32(d2wServer.Attribute("port").Value.ToString());
					} else {
						GlobalAPI.AppSetting.D2WServerPort = Config.D2WDefaultServerPort;
					}
					if (XmlData.Element("D2WServer").Attribute("BrowserPort") != null) {
						GlobalAPI.AppSetting.D2WServerBrowserPort = Convert.ToInt32(d2wServer.Attribute("BrowserPort").Value.ToString());
					} else {
						GlobalAPI.AppSetting.D2WServerBrowserPort = Config.D2WDefaultServerBrowserPort;
					}
				} else {
					XmlData.Add(new XElement("D2WServer"));
					XmlData.Element("D2WServer").Add(new XAttribute("url", Config.D2WDefaultServer));
					XmlData.Element("D2WServer").Add(new XAttribute("port", Config.D2WDefaultServerPort.ToString()));
					XmlData.Element("D2WServer").Add(new XAttribute("BrowserPort", Config.D2WDefaultServerBrowserPort.ToString()));
					GlobalAPI.AppSetting.D2WServer = Config.D2WDefaultServer;
					GlobalAPI.AppSetting.D2WServerPort = Config.D2WDefaultServerPort;
					GlobalAPI.AppSetting.D2WServerBrowserPort = Config.D2WDefaultServerBrowserPort;
					XmlData.Save(szConnectionString);
				}
				#endregion

				#region Appl components
				// The Name attribute must parse as a Guid, or a FormatException ends the method.
				// It is compared with the Professional identifier and then with the EasyD2W
				// identifier. Any other Guid selects Easy. If Components is missing, the edition
				// is left as it was.
				if (XmlData.Element("Components") != null) {
					if (new Guid(XmlData.Element("Components").Attribute("Name").Value) == Config.ProfessionalIdentifier) {
						GlobalAPI.AppSetting.ValdeFenVersion = Config.ValdeFenVersion.Professional;
						pAppSettings.UpdateApplicationComponents(GlobalAPI.AppSetting.ValdeFenVersion);
					} else if (new Guid(XmlData.Element("Components").Attribute("Name").Value) == Config.EasyD2WIdentifier) {
						GlobalAPI.AppSetting.ValdeFenVersion = Config.ValdeFenVersion.EasyD2W;
						pAppSettings.UpdateApplicationComponents(GlobalAPI.AppSetting.ValdeFenVersion);
					} else {
						GlobalAPI.AppSetting.ValdeFenVersion = Config.ValdeFenVersion.Easy;
						pAppSettings.UpdateApplicationComponents(GlobalAPI.AppSetting.ValdeFenVersion);
					}
				}
				#endregion

				#region Geerbtes Profil
				// The section is created and saved if missing, so the assignment below always gets
				// an element. The stored reference is the live element inside this loaded tree.
				if (XmlData.Element("ProfileCollection") == null) {
					XmlData.Add(new XElement("ProfileCollection"));
					XmlData.Save(szConnectionString);
				}
				GlobalAPI.AppSetting.MyDataNetImportProfiles = XmlData.Element("ProfileCollection");
				#endregion

				#region COM-Port
				// A missing PCOComPort element clears the setting to an empty string.
				if (XmlData.Element("PCOComPort") != null) {
					GlobalAPI.AppSetting.PCOComPort = XmlData.Element("PCOComPort").Value;
				} else {
					GlobalAPI.AppSetting.PCOComPort = string.Empty;
				}
				// A missing element leaves PCOComBaudRate untouched. An empty one gives 115200.
				// Any other text goes through int.Parse, and a non-numeric value throws.
				if (XmlData.Element("PCOComBaudrate") != null) {
					if (XmlData.Element("PCOComBaudrate").Value != string.Empty) {
						GlobalAPI.AppSetting.PCOComBaudRate = int.Parse(XmlData.Element("PCOComBaudrate").Value);
					} else {
						GlobalAPI.AppSetting.PCOComBaudRate = 115200;
					}
				}
				// Parity follows the same rule as the port: a missing element gives an empty
				// string.
				if (XmlData.Element("PCOComParity") != null) {
					GlobalAPI.AppSetting.PCOComParity = XmlData.Element("PCOComParity").Value;
				} else {
					GlobalAPI.AppSetting.PCOComParity = string.Empty;
				}
				#endregion
			} catch (Exception e) {
			}
		}

		/// <summary>
		/// Write application settings.
		/// </summary>
		/// <param name="szAppSettingsPath">sz app settings path</param>
		/// <param name="objAppSettings">object app settings</param>
		/// <param name="szUserName">sz user name</param>
		public void WriteApplicationSettings(string szAppSettingsPath, ApplSettings objAppSettings, string szUserName) {
			// Save runs only as the last step, and any exception is discarded by the catch. A
			// failure anywhere, for example when D2WServer or its url attribute is missing because
			// ReadApplicationPath never ran, therefore leaves the file exactly as it was.
			try {
				var XmlData = XElement.Load(szAppSettingsPath);
				var User = from user in XmlData.Descendants("User")
									 where user.Attribute("username").Value == szUserName
									 select user;

				// Only AppDataPath is updated. If no User matches szUserName, nothing is added for
				// that user.
				foreach (XElement UserProperty in User.Elements()) {
					if ((UserProperty.Name == "AppDataPath")) {
						UserProperty.Value = objAppSettings.AppDataPath;
					}
				}

				XmlData.Element("D2WServer").Attribute("url").Value = GlobalAPI.AppSetting.D2WServer;
				// The port and BrowserPort attributes are created empty when missing, so the
				// assignments that follow always have a target.
				if (XmlData.Element("D2WServer").Attribute("port") == null) {
					XmlData.Element("D2WServer").Add(new XAttribute("port", string.Empty));
				}
				XmlData.Element("D2WServer").Attribute("port").Value = GlobalAPI.AppSetting.D2WServerPort.ToString();
				if (XmlData.Element("D2WServer").Attribute("BrowserPort") == null) {
					XmlData.Element("D2WServer").Add(new XAttribute("BrowserPort", string.Empty));
				}
				XmlData.Element("D2WServer").Attribute("BrowserPort").Value = GlobalAPI.AppSetting.D2WServerBrowserPort.ToString();

				// Components and its Name attribute are created on demand. For example, a file
				// without them ends up with a new Components element whose Name is set by the
				// switch below.
				if (XmlData.Element("Components") == null) {
					XmlData.Add(new XElement("Components"));
				}
				if (XmlData.Element("Components").Attribute("Name") == null) {
					XmlData.Element("Components").Add(new XAttribute("Name", string.Empty));
				}
				// The stored edition is written as its identifier Guid string. An edition value
				// outside these cases leaves Name as it was, or empty if it was just created.
				switch (GlobalAPI.AppSetting.ValdeFenVersion) {
					case Config.ValdeFenVersion.Easy:
						XmlData.Element("Components").Attribute("Name").Value = Config.EasyIdentifier.ToString();
						break;
					case Config.ValdeFenVersion.Professional:
						XmlData.Element("Components").Attribute("Name").Value = Config.ProfessionalIdentifier.ToString();
						break;
					case Config.ValdeFenVersion.EasyD2W:
						XmlData.Element("Components").Attribute("Name").Value = Config.EasyD2WIdentifier.ToString();
						break;
					case Config.ValdeFenVersion.ProfessionalD2W:
						XmlData.Element("Components").Attribute("Name").Value = Config.EasyIdentifier.ToString();
						break;
				}

				// The old section is removed and rebuilt, which moves it to the end of the root.
				// Only MyDataNetProfile children are kept. Elements that already have a parent
				// elsewhere are copied by LINQ to XML, so the source collection stays intact.
				if (XmlData.Element("ProfileCollection") != null) {
					XmlData.Element("ProfileCollection").Remove();
				}
				XmlData.Add(new XElement("ProfileCollection", objAppSettings.MyDataNetImportProfiles.Elements("MyDataNetProfile")));

				//COM-Port
				if (XmlData.Element("PCOComPort") == null) {
					// Each COM element is appended when missing and then overwritten, so after a
					// save all three always exist. The baud rate is stored as its decimal text.
					XmlData.Add(new XElement("PCOComPort"));
				}
				XmlData.Element("PCOComPort").Value = GlobalAPI.AppSetting.PCOComPort;

				if (XmlData.Element("PCOComBaudrate") == null) {
					XmlData.Add(new XElement("PCOComBaudrate"));
				}
				XmlData.Element("PCOComBaudrate").Value = GlobalAPI.AppSetting.PCOComBaudRate.ToString();

				if (XmlData.Element("PCOComParity") == null) {
					XmlData.Add(new XElement("PCOComParity"));
				}
				XmlData.Element("PCOComParity").Value = GlobalAPI.AppSetting.PCOComParity;

				// A single save writes every change made above to the same path that was loaded.
				XmlData.Save(szAppSettingsPath);

			} catch (Exception e) {
			}
		}

		/// <summary>
		/// Read panel components.
		/// </summary>
		/// <returns>data table</returns>
		public DataTable ReadPanelComponents() {
			// The path is based on the user's AppDataPath, not the install AppPath that the other
			// readers use.
			string szPath = GlobalAPI.AppSetting.AppDataPath + "/Settings/Project.xml";
			DataTable dtPanels = new DataTable();
			dtPanels.Columns.Add("PanelID");
			dtPanels.Columns.Add("ComponentType");

			// A load failure is swallowed, and the table with its two columns is still returned.
			try {
				XElement XmlData = XElement.Load(szPath);
				var PanelCollection =
					from panelcollection in XmlData.Descendants("DefaultProjectComponents")
					select panelcollection.Descendants("Panel");

				// Each match yields one Panel sequence, so Count counts DefaultProjectComponents
				// elements. The result is null only when the file has none, whatever Panel
				// children they hold.
				if (PanelCollection.Count() == 0) {
					dtPanels = null;
				}
			} catch (Exception e) { }
			return dtPanels;
		}


		/// <summary>
		/// IDataStorage.read calc params.
		/// </summary>
		/// <param name="szCategory">sz category</param>
		/// <returns>list</returns>
		List<Param> IDataStorage.ReadCalcParams(string szCategory) {
			List<Param> lstCalcParams = new List<Param>();
			// The file is read from the install AppPath. A load failure is not caught and reaches
			// the caller.
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"CalcDefaults.xml");
			XElement XmlCalcDefaults = XElement.Load(szPath);
			XElement hParams = XmlCalcDefaults.Element(szCategory);
			// Method elements are matched on their Name attribute. Params from several matches are
			// concatenated in document order, and a Method without Name throws.
			var Method =
				from method in XmlCalcDefaults.Elements("Method")
				where method.Attribute("Name").Value == szCategory
				select method;
			var Params =
				from param in Method.Elements("Param")
				select new Param(param);
			// Count and ToList each run the query, so Param objects are built twice and the list
			// keeps those from the second pass. No matching Method gives an empty list, never
			// null.
			if (Params.Count() > 0) {
				lstCalcParams = Params.ToList<Param>();
			}
			return lstCalcParams;
		}


		/// <summary>
		/// IDataStorage.read date parse strings.
		/// </summary>
		/// <returns>list</returns>
		List<ParseStringClass> IDataStorage.ReadDateParseStrings() {
			List<ParseStringClass> lstDateParseStrings = new List<ParseStringClass>();
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"SystemDefaults.xml");
			XElement XmlSystemDefaults = XElement.Load(szPath);
			// A missing DateParseStrings section yields an empty list.
			if (XmlSystemDefaults.Element("DateParseStrings") != null && XmlSystemDefaults.Element("DateParseStrings").Elements("ParseString") != null) {
				ParseStringClass objParseString;
				foreach (XElement xPair in XmlSystemDefaults.Element("DateParseStrings").Elements("ParseString")) {
					// The element text becomes the parse string, and every attribute is optional.
					// Type must exactly name a Config.ParseStringType member, or Enum.Parse throws
					// and the exception reaches the caller.
					objParseString = new ParseStringClass(xPair.Value);
					if (xPair.Attribute("Type") != null) {
						objParseString.ParseType = (Config.ParseStringType)Enum.Parse(typeof(Config.ParseStringType), xPair.Attribute("Type").Value);
					}
					if (xPair.Attribute("Example") != null) {
						objParseString.ExampleString = Config.GetStringXMLProperty(xPair, "Example");
					}
					if (xPair.Attribute("IsSystemConfig") != null) {
						objParseString.IsSystemConfiguration = Config.GetBoolXMLProperty(xPair, "IsSystemConfig");
					}
					lstDateParseStrings.Add(objParseString);
				}
			}
			return lstDateParseStrings;
		}


		/// <summary>
		/// IDataStorage.write date parse strings.
		/// </summary>
		/// <param name="cobjDateParseStrings">cobj date parse strings</param>
		void IDataStorage.WriteDateParseStrings(List<ParseStringClass> cobjDateParseStrings) {
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"SystemDefaults.xml");
			XElement XmlSystemDefaults = XElement.Load(szPath);
			// The whole section is replaced by what the list serializes through
			// GetClassConfigurationAsXML, in list order. An empty list leaves an empty
			// DateParseStrings element. Other sections of the file are preserved.
			if (XmlSystemDefaults.Element("DateParseStrings") != null) {
				XmlSystemDefaults.Element("DateParseStrings").Remove();
			}
			XmlSystemDefaults.Add(new XElement("DateParseStrings"));
			XElement xParent = XmlSystemDefaults.Element("DateParseStrings");
			foreach (ParseStringClass objParseString in cobjDateParseStrings) {
				xParent.Add(objParseString.GetClassConfigurationAsXML());
			}
			XmlSystemDefaults.Save(szPath);
		}


		/// <summary>
		/// IDataStorage.read time parse strings.
		/// </summary>
		/// <returns>list</returns>
		List<ParseStringClass> IDataStorage.ReadTimeParseStrings() {
			List<ParseStringClass> lstTimeParseStrings = new List<ParseStringClass>();
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"SystemDefaults.xml");
			XElement XmlSystemDefaults = XElement.Load(szPath);
			// This follows the date reader's rules, applied to the TimeParseStrings section of the
			// same file.
			if (XmlSystemDefaults.Element("TimeParseStrings") != null && XmlSystemDefaults.Element("TimeParseStrings").Elements("ParseString") != null) {
				ParseStringClass objParseString;
				foreach (XElement xPair in XmlSystemDefaults.Element("TimeParseStrings").Elements("ParseString")) {
					objParseString = new ParseStringClass(xPair.Value);
					if (xPair.Attribute("Type") != null) {
						objParseString.ParseType = (Config.ParseStringType)Enum.Parse(typeof(Config.ParseStringType), xPair.Attribute("Type").Value);
					}
					if (xPair.Attribute("Example") != null) {
						objParseString.ExampleString = Config.GetStringXMLProperty(xPair, "Example");
					}
					if (xPair.Attribute("IsSystemConfig") != null) {
						objParseString.IsSystemConfiguration = Config.GetBoolXMLProperty(xPair, "IsSystemConfig");
					}
					lstTimeParseStrings.Add(objParseString);
				}
			}
			return lstTimeParseStrings;
		}


		/// <summary>
		/// IDataStorage.write time parse strings.
		/// </summary>
		/// <param name="cobjTimeParseStrings">cobj time parse strings</param>
		void IDataStorage.WriteTimeParseStrings(List<ParseStringClass> cobjTimeParseStrings) {
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"SystemDefaults.xml");
			XElement XmlSystemDefaults = XElement.Load(szPath);
			// This follows the date writer's rules: TimeParseStrings is removed, rebuilt at the
			// end of the root and saved.
			if (XmlSystemDefaults.Element("TimeParseStrings") != null) {
				XmlSystemDefaults.Element("TimeParseStrings").Remove();
			}
			XmlSystemDefaults.Add(new XElement("TimeParseStrings"));
			XElement xParent = XmlSystemDefaults.Element("TimeParseStrings");
			foreach (ParseStringClass objParseString in cobjTimeParseStrings) {
				xParent.Add(objParseString.GetClassConfigurationAsXML());
			}
			XmlSystemDefaults.Save(szPath);
		}


		/// <summary>
		/// IDataStorage.read import profiles.
		/// </summary>
		/// <returns>xElement</returns>
		XElement IDataStorage.ReadImportProfiles() {
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"ImportProfiles.xml");
			// The whole root element is returned, and the caller interprets the profile layout.
			return XElement.Load(szPath);
		}


		/// <summary>
		/// IDataStorage.write import profiles.
		/// </summary>
		/// <param name="xProfilConfig">x profil config</param>
		void IDataStorage.WriteImportProfiles(XElement xProfilConfig) {
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"ImportProfiles.xml");
			// The given element becomes the entire file, replacing its previous contents.
			xProfilConfig.Save(szPath);
		}


		/// <summary>
		/// IDataStorage.read export profiles.
		/// </summary>
		/// <returns>xElement</returns>
		XElement IDataStorage.ReadExportProfiles() {
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"ExportProfiles.xml");
			// As with the import file, the caller receives the complete root element.
			return XElement.Load(szPath);
		}


		/// <summary>
		/// IDataStorage.write export profiles.
		/// </summary>
		/// <param name="xProfilConfig">x profil config</param>
		void IDataStorage.WriteExportProfiles(XElement xProfilConfig) {
			string szPath = string.Format(@"{0}/{1}/{2}",
				GlobalAPI.AppSetting.AppPath,
				"Settings",
				"ExportProfiles.xml");
			// Saving overwrites ExportProfiles.xml with just the given element.
			xProfilConfig.Save(szPath);
		}
		#endregion
	}

}
