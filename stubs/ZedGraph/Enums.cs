// Stand-in for ZedGraph (the charting library), written for ValdeFen: the enums its callers use.
namespace ZedGraph
{
	public enum FillType { None, Solid }
	public enum SymbolType { None, Circle, Square }
	public enum AxisType { Linear, Date }
	public enum CoordType { AxisXYScale, AxisXY2Scale, ChartFraction }
	public enum AlignH { Left, Center, Right }
	public enum AlignV { Top, Center, Bottom }
	public enum AlignP { Center, Inside }
	public enum LegendPos { Top, Float }
	public enum PaneLayout { ExplicitCol }
	/// <summary>Drawing order of a graph object: A in front of everything, E behind the curves.</summary>
	public enum ZOrder { A_InFront, C_BehindChartBorder, D_BehindAxis, E_BehindCurves }
}
