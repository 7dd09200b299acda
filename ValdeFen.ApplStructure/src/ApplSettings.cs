using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using ValdeFen.Common;
using ValdeFen.Utils;

namespace ValdeFen.ApplStructure
{
	/// <summary>
	/// Application settings: program and data folders, edition and its components, servers, units and parse strings
	/// </summary>
	public class ApplSettings
	{
		#region pvtmMember

		/// <summary>components that only the Professional editions have</summary>
		private static readonly string[] m_cszProfessional = { "ProjectMaster", "SupportMultipleProjects", "AddOnMng", "SupportAddOns",
			"ValdeFenStormWater", "PelraTo", "PSI_HCcomp", "PSI_EValComb", "PeriodAlignment", "ExternTools", "Cmp" };
		/// <summary>components that the D2W editions (and Professional) add</summary>
		private static readonly string[] m_cszD2W = { "D2WBas", "SupportLiveConnections", "Pco" };

		#endregion

		/// <summary>
		/// Property initializers run first, but ValdeFenVersion still holds its default value here.
		/// After setting the edition, call UpdateApplicationComponents again.
		/// </summary>
		public ApplSettings()
		{
			UpdateApplicationComponents(ValdeFenVersion);
		}

		/// <summary>
		/// Turns the component flags on or off by the edition
		/// </summary>
		public void UpdateApplicationComponents(Config.ValdeFenVersion nVersion)
		{
			bool bProfessional = nVersion == Config.ValdeFenVersion.Professional || nVersion == Config.ValdeFenVersion.ProfessionalD2W;
			bool bD2W = bProfessional || nVersion == Config.ValdeFenVersion.EasyD2W;
			// Professional editions get every component, and D2W editions get everything except
			// the Professional list. Other editions also lose the D2W list, while components in
			// neither list are always on. For example, EasyD2W turns D2WBas on and Cmp off.
			foreach (string szName in Enum.GetNames(typeof(Config.ApplComponents)))
				ApplComponents.SetBitValue(szName, bProfessional || (!m_cszProfessional.Contains(szName) && (bD2W || !m_cszD2W.Contains(szName))));
		}

		#region pblmProperties

		/// <summary>folder of the program, where Settings and Templates lie</summary>
		public string AppPath { get; set; } = Application.StartupPath;
		/// <summary>folder of the user's projects</summary>
		public string AppDataPath { get; set; } = string.Empty;
		public string TempDirectory { get; set; } = Path.GetTempPath();
		public DirectoryInfo LastDirectory { get; set; }
		/// <summary>
		/// There is one flag per ApplComponents value, keyed by its enum name, which is what
		/// SetBitValue and GetBitValue look up.
		/// </summary>
		public ConfigFlags ApplComponents { get; } = new ConfigFlags(Enum.GetValues(typeof(Config.ApplComponents)));
		public bool SupportMultipleProjects => ApplComponents.GetBitValue(Config.ApplComponents.SupportMultipleProjects.ToString());
		public Config.ValdeFenVersion ValdeFenVersion { get; set; }
		public List<ParseStringClass> DateParseStrings { get; set; }
		public List<ParseStringClass> TimeParseStrings { get; set; }
		public UnitManager ValdeFenUnits { get; set; }
		/// <summary>culture name and its display name</summary>
		public Hashtable SupportedCultures { get; } = new Hashtable { { "en-US", "English" }, { "de-DE", "Deutsch" }, { "fr-FR", "Français" } };
		public string InfoUrl { get; set; } = string.Empty;
		public string Product { get; set; } = string.Empty;
		public string D2WServer { get; set; } = Config.D2WDefaultServer;
		public int D2WServerPort { get; set; } = Config.D2WDefaultServerPort;
		public int D2WServerBrowserPort { get; set; } = Config.D2WDefaultServerBrowserPort;
		public string PCOComPort { get; set; } = string.Empty;
		public int PCOComBaudRate { get; set; } = 115200;
		public string PCOComParity { get; set; } = string.Empty;
		/// <summary>MyDataNet import profiles (ProfileCollection of MyDataNetProfile elements)</summary>
		public XElement MyDataNetImportProfiles { get; set; } = new XElement("ProfileCollection");

		#endregion
	}
}
