using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Graphic;
using ValdeFen.WinComponents.Table;
using ValdeFen.WinComponents.WorkCompStatistic;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The main ribbon's workspace items, through BaseComp's handlers on a host form as the start joins them.</summary>
	[Collection("GlobalAPI")]
	public class RibbonTests
	{
		[Fact]
		public void RibbonOpensGraphTableAndStatisticsWindows()
		{
			TestApi.Create();
			RibbonForm objForm = new RibbonForm { IsMdiContainer = true };
			BaseComp objBaseComp = new BaseComp(objForm, new DockManager());
			objForm.Ribbon = objBaseComp.RibbonControl;
			BaseComp.Menu = objBaseComp;
			objForm.Show();
			foreach (string szHandler in new[] { "btnEmptyGraph_ItemClick", "btnEmptyTable_ItemClick", "btnEmptyStatistic_ItemClick" })
				typeof(BaseComp).GetMethod(szHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objBaseComp, new object[] { null, null });
			Application.DoEvents();

			Control[] aViews = objForm.MdiChildren.Select(f => f.Controls.Cast<Control>().FirstOrDefault(c => c is GraphicPlot || c is TableView || c is StatisticView)).ToArray();
			Assert.Equal(3, aViews.Length);
			Assert.IsType<GraphicPlot>(aViews[0]);
			Assert.IsType<TableView>(aViews[1]);
			Assert.IsType<StatisticView>(aViews[2]);
			objForm.Dispose();
		}
	}
}
