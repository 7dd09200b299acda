/*
 * Uses the unit table in a test API's application settings. It checks that mm converts to and from
 * its base unit by a factor of 1000 (1.25 m gives 1250 mm and back), and that m is the base unit
 * of mm's category. An unknown display name must give null.
 */
using System;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using Xunit;

namespace ValdeFen.Tests.Common
{
	public class UtilsTests
	{
		[Fact]
		public void UnitsConvertThroughTheApplicationSettings()
		{
			ValdeFenAPI objApi = TestApi.Create();
			NUnit objMM = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("mm");
			Assert.Equal(1250, objMM.GetVisualValue(1.25), 9);
			Assert.Equal(1.25, objMM.GetBaseValue(1250), 9);
			Assert.Same(objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m"), objApi.AppSetting.ValdeFenUnits.GetBaseUnit(objApi.AppSetting.ValdeFenUnits.GetCategoryByName(objMM.Category)));
			Assert.Null(objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("furlong"));
		}
	}
}
