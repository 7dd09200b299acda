/*
 * Checks two rules of ValdeFen.Common. ConfigFlags packs named ApplComponents into one ulong bit
 * mask that a fresh instance can read back. TimeRange refuses a start or stop outside its MinTime
 * to MaxTime borders and pulls them inside when the borders narrow.
 */
using System;
using ValdeFen.Common;
using Xunit;

namespace ValdeFen.Tests.Common
{
	public class CommonRulesTests
	{
		[Fact]
		public void ConfigFlagsCodeTheSetComponentsAsBits()
		{
			ConfigFlags objFlags = new ConfigFlags(Enum.GetValues(typeof(Config.ApplComponents)));
			objFlags.SetBitValue(Config.ApplComponents.ProjectMaster.ToString(), true);
			objFlags.SetBitValue(Config.ApplComponents.SupportLiveConnections.ToString(), true);
			// The expected mask is bit 0 for ProjectMaster plus the bit at SupportLiveConnections'
			// enum value; two flags set means two active.
			Assert.Equal(1UL + (1UL << (int)Config.ApplComponents.SupportLiveConnections), objFlags.CodedValue);
			Assert.Equal(2, objFlags.GetNumActiveFlags());

			ConfigFlags objRead = new ConfigFlags(Enum.GetValues(typeof(Config.ApplComponents)));
			objRead.SetCodedValue(objFlags.CodedValue);
			Assert.True(objRead.GetBitValue("SupportLiveConnections"));
			Assert.False(objRead.GetBitValue("MSWork"));
			// An unknown name reads as false, while setting one throws, as the next line requires.
			Assert.False(objRead.GetBitValue("NoSuchFlag"));
			Assert.Throws<Exception>(() => objRead.SetBitValue("NoSuchFlag", true));
		}

		[Fact]
		public void TimeRangeKeepsStartAndStopInsideItsBorders()
		{
			TimeRange objRange = new TimeRange(new DateTime(2020, 1, 1), new DateTime(2020, 1, 31));
			objRange.Start = new DateTime(2020, 1, 10, 6, 30, 0);
			Assert.Equal(new TimeSpan(6, 30, 0), objRange.StartTime);
			Assert.Throws<Exception>(() => objRange.Start = new DateTime(2019, 12, 31));
			Assert.Throws<Exception>(() => objRange.Stop = new DateTime(2020, 2, 1));

			// narrowing the borders pulls start and stop in
			objRange.MinTime = new DateTime(2020, 1, 15);
			// Raising MinTime to 15 Jan moves the start from 10 Jan up to it; lowering MaxTime to
			// 20 Jan moves the stop from 31 Jan down to it.
			objRange.MaxTime = new DateTime(2020, 1, 20);
			Assert.Equal(new DateTime(2020, 1, 15), objRange.Start);
			Assert.Equal(new DateTime(2020, 1, 20), objRange.Stop);
		}
	}
}
