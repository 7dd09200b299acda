namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Parameter set of an open-channel calculation kept by the PelraTo calculation view
	/// </summary>
	public class CalcParaOpenChannel
	{
	}
}
