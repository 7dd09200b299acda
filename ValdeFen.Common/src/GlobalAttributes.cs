using System;
using System.ComponentModel;

namespace ValdeFen.Common
{
	/// <summary>
	/// Category of a property, given by its key in ResPropLabels (the key itself when ResPropLabels lacks it)
	/// </summary>
	public class GlobalCategoryAttribute : CategoryAttribute
	{
		public GlobalCategoryAttribute(string szKey)
			: base(szKey)
		{
			// Key keeps the raw key, because CategoryAttribute caches the looked-up text after its
			// first read.
			Key = szKey;
		}

		public string Key { get; private set; }

		protected override string GetLocalizedString(string value)
		{
			return GlobalizedObject.GetLabel(value);
		}
	}

	/// <summary>
	/// Description of a property, given by its key in ResPropLabels (the key itself when ResPropLabels lacks it)
	/// </summary>
	public class GlobalDescriptionAttribute : DescriptionAttribute
	{
		public GlobalDescriptionAttribute(string szKey)
			: base(szKey)
		{
		}

		public override string Description
		{
			// The text is looked up on every read, so a culture change shows without rebuilding
			// the attribute.
			get { return GlobalizedObject.GetLabel(DescriptionValue); }
		}
	}
}
