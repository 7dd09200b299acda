/*
 * Declares the delegate types of the MSDataSet events; each takes the raising object as sender,
 * and those for data changes also pass the changed items, values or axis setting.
 */
using ValdeFen.ApplStructure;
using static ValdeFen.Common.Config;

namespace ValdeFen.Utilities
{
	// Handlers of the MSDataSet events (ValdeFen.Templates' Delegate_TI_* have the same shapes).
	public delegate void Delegate_MSItemsChanged(object sender, MSItemsChanged_EventArgs e);
	public delegate void Delegate_ComponentsChanged(object sender);
	public delegate void Delegate_MSDataValueChanged(object sender, ChangedDataValues objChangedValue);
	public delegate void Delegate_DataValuesChanged(object sender, DataValuesChanged_EventArgs e);
	public delegate void Delegate_AxisRangeCanged(object sender, CurveSettings objCS, AxisValues nAxisValue, double fNewValue);
	/// <summary>
	/// The delegates from here on carry only the sender, as Delegate_ComponentsChanged does.
	/// </summary>
	public delegate void Delegate_CalculatorUpdate(object sender);
	public delegate void Delegate_StatisticUpdate(object sender);
	public delegate void Delegate_AddGraphPane(object sender);
	public delegate void Delegate_RemoveGraphPane(object sender);
	public delegate void Delegate_PrepareClose(object sender);
}
