using ValdeFen.WinComponents;

namespace ValdeFen.Utilities
{
	/// <summary>
	/// A dropdown entry: a key and its label (WinComponentsDropDownItem under the name the MyDataNet dialog uses).
	/// </summary>
	public class DropDownItem : WinComponentsDropDownItem
	{
		/// <summary>
		/// Adds no behaviour; key and label go unchanged to the base.
		/// </summary>
		public DropDownItem(object key, string szLabel)
			: base(key, szLabel)
		{
		}
	}
}
