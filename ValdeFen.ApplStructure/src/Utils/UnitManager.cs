using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using ValdeFen.ApplStructure;

namespace ValdeFen.Utils
{
	/// <summary>
	/// The unit categories and measurement units of the application, read from and written to
	/// &lt;UnitManager&gt;&lt;Category ...&gt;&lt;Unit ...&gt;&lt;ParseName Name=".."/&gt;&lt;/Unit&gt;&lt;/Category&gt;&lt;/UnitManager&gt;.
	/// </summary>
	public class UnitManager
	{
		public List<NUnitCategory> Categories { get; } = new List<NUnitCategory>();
		public List<NUnit> Units { get; } = new List<NUnit>();

		#region Public methods

		/// <summary>
		/// Adds the categories and their units of the given configuration.
		/// </summary>
		public void InitializeWithXML(XElement xConfig)
		{
			// Adds to what is already loaded; calling this twice without clearing duplicates every
			// category and unit.
			foreach (XElement xCategory in xConfig.Elements("Category"))
			{
				NUnitCategory objCategory = new NUnitCategory(string.Empty);
				objCategory.Initialize(xCategory);
				Categories.Add(objCategory);
				// Units are tied to their category by name only, so two categories with the same
				// name share their units on export.
				foreach (XElement xUnit in xCategory.Elements("Unit"))
					Units.Add(new NUnit(xUnit) { Category = objCategory.Name });
			}
		}

		/// <summary>
		/// Categories are written in list order, each followed by its units. Units whose category
		/// name matches no category are left out.
		/// </summary>
		public XElement CurrentConfigurationAsXML()
		{
			return new XElement("UnitManager", Categories.Select(c =>
			{
				XElement xCategory = c.CurrentConfigurationAsXML();
				xCategory.Add(GetUnitsInCategory(c.Name).Select(u => u.CurrentConfigurationAsXML()));
				return xCategory;
			}));
		}

		public NUnitCategory GetCategoryByName(string szName)
		{
			return Categories.FirstOrDefault(c => c.Name == szName);
		}

		public List<NUnit> GetUnitsInCategory(string szCategory)
		{
			return Units.Where(u => u.Category == szCategory).ToList();
		}

		/// <summary>
		/// The unit values of the category are stored in.
		/// </summary>
		public NUnit GetBaseUnit(NUnitCategory objCategory)
		{
			// Null if the category has no unit flagged as base; with several, the first in load
			// order wins.
			return GetUnitsInCategory(objCategory.Name).FirstOrDefault(u => u.IsBase);
		}

		/// <summary>
		/// The unit the category's values are shown in by default.
		/// </summary>
		public NUnit GetCentralUnit(NUnitCategory objCategory)
		{
			return GetUnitsInCategory(objCategory.Name).FirstOrDefault(u => u.IsCentralUnit);
		}

		/// <summary>
		/// The unit shown as szDisplayName, or null.
		/// </summary>
		public NUnit GetUnitByDisplayName(string szDisplayName)
		{
			return Units.FirstOrDefault(u => u.DisplayUnit == szDisplayName);
		}

		/// <summary>
		/// The unit with szName among its names, or null.
		/// </summary>
		public NUnit GetUnitByName(string szName)
		{
			// Exact, case-sensitive match against one of the unit's names; GetUnitByParseName is
			// the lenient lookup.
			return Units.FirstOrDefault(u => u.Name.Contains(szName));
		}

		/// <summary>
		/// The unit of a name read from a file (any case, surrounding blanks ignored), or null.
		/// </summary>
		public NUnit GetUnitByParseName(string szParseName)
		{
			// Only the argument is trimmed; stored names are compared as they are. A null argument
			// throws once a unit with names is reached.
			return Units.FirstOrDefault(u => u.Name.Any(n => string.Equals(n, szParseName.Trim(), StringComparison.OrdinalIgnoreCase)));
		}

		/// <summary>
		/// The unit with szUnitName as its name or display name, or null.
		/// </summary>
		public NUnit GetUnitByUnitName(string szUnitName)
		{
			// A name match takes precedence over a display name match.
			return GetUnitByName(szUnitName) ?? GetUnitByDisplayName(szUnitName);
		}

		#endregion
	}
}
