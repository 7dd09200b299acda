// Stand-in for ZedGraph (the charting library), written for ValdeFen: points, point lists and XL dates.
using System;
using System.Collections.Generic;

namespace ZedGraph
{
	public class PointPairBase
	{
		/// <summary>A coordinate that is not drawn.</summary>
		public const double Missing = double.MaxValue;
		public double X, Y;
		protected PointPairBase(double x, double y) { X = x; Y = y; }
		internal bool IsInvalid => X == Missing || Y == Missing || double.IsNaN(X) || double.IsNaN(Y) || double.IsInfinity(X) || double.IsInfinity(Y);
	}

	public class PointPair : PointPairBase
	{
		public object Tag;
		public PointPair(double x, double y) : base(x, y) { }
	}

	public interface IPointList : ICloneable
	{
		PointPair this[int index] { get; }
		int Count { get; }
	}

	public class PointPairList : List<PointPair>, IPointList
	{
		public PointPairList() { }
		internal PointPairList(double[] x, double[] y) { for (int i = 0; i < Math.Min(x.Length, y.Length); i++) Add(new PointPair(x[i], y[i])); }
		public PointPairList(PointPairList list) { foreach (PointPair p in list) Add(new PointPair(p.X, p.Y)); }
		public PointPairList Clone() => new PointPairList(this);
		object ICloneable.Clone() => Clone();
		/// <summary>Y at x, linear between the neighbouring points of the list sorted by X; Missing outside the points.</summary>
		public double InterpolateX(double x)
		{
			for (int i = 1; i < Count; i++)
				if (this[i - 1].X <= x && x <= this[i].X)
					return this[i].X == this[i - 1].X ? this[i].Y : this[i - 1].Y + (x - this[i - 1].X) / (this[i].X - this[i - 1].X) * (this[i].Y - this[i - 1].Y);
			return Count == 1 && this[0].X == x ? this[0].Y : PointPairBase.Missing;
		}
	}

	/// <summary>A date as an XL date: days since 30 Dec 1899, the fraction is the time of day.</summary>
	public struct XDate
	{
		static readonly DateTime s_dtBase = new DateTime(1899, 12, 30);
		double m_fXLDate;
		public XDate(double fXLDate) { m_fXLDate = fXLDate; }
		public XDate(DateTime dt) { m_fXLDate = (dt - s_dtBase).TotalDays; }
		public DateTime DateTime { get => XLDateToDateTime(m_fXLDate); set => m_fXLDate = (value - s_dtBase).TotalDays; }
		internal static DateTime XLDateToDateTime(double fXLDate) => s_dtBase.AddTicks((long)Math.Round(Math.Max(-693593, Math.Min(2958465.99999, fXLDate)) * TimeSpan.TicksPerDay / TimeSpan.TicksPerMillisecond) * TimeSpan.TicksPerMillisecond);
		public static implicit operator double(XDate d) => d.m_fXLDate;
		public static implicit operator DateTime(XDate d) => d.DateTime;
		public static implicit operator XDate(DateTime dt) => new XDate(dt);
		public static implicit operator XDate(double fXLDate) => new XDate(fXLDate);
	}
}
