using System;
using System.Xml.Linq;

namespace ValdeFen.Common.BusinessRules
{
	/// <summary>
	/// A default parameter of a calculation method (Param of CalcDefaults.xml): name, value and its range
	/// </summary>
	public class Param
	{
		/// <summary>
		/// This reads the four attributes once. The private setters keep Name, Value, Min and Max
		/// fixed after construction.
		/// </summary>
		public Param(XElement xParam)
		{
			Name = Config.GetStringXMLProperty(xParam, "Name");
			Value = Config.GetDoubleXMLProperty(xParam, "Value");
			Min = Config.GetDoubleXMLProperty(xParam, "Min");
			Max = Config.GetDoubleXMLProperty(xParam, "Max");
		}

		public string Name { get; private set; }
		public double Value { get; private set; }
		public double Min { get; private set; }
		public double Max { get; private set; }
	}
}
