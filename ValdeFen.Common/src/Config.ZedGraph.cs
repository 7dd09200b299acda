/*
 * Reads ZedGraph fill and marker enum values by name from XML configuration elements, and holds
 * the default fill types for graphs and text labels.
 */
using System;
using System.Xml.Linq;
using ZedGraph;

namespace ValdeFen.Common
{
	/// <summary>
	/// The members of the application configuration that use ZedGraph types
	/// </summary>
	public static partial class Config
	{
		public static readonly FillType FillType = FillType.None;
		public static readonly FillType TextLabelFillType = FillType.Solid;

		/// <summary>
		/// Enum.Parse matches names case-sensitively and throws ArgumentException when the text
		/// names no member, so a misspelt value fails instead of falling back to a default.
		/// </summary>
		public static FillType GetFillTypeXMLProperty(XElement xElem, string szName)
			=> (FillType)Enum.Parse(typeof(FillType), GetStringXMLProperty(xElem, szName));
		public static SymbolType GetMarkerXMLProperty(XElement xElem, string szName)
			=> (SymbolType)Enum.Parse(typeof(SymbolType), GetStringXMLProperty(xElem, szName));
	}
}
