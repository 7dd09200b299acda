using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace ValdeFen.WinComponents.Graphic
{
	/// <summary>
	/// Several graphs in one window, one tab page each
	/// </summary>
	public class UC_MultiTabGraphs : DevExpress.XtraEditors.XtraUserControl
	{
		private XtraTabControl tcGraphs;

		/// <summary>
		/// The tab control fills this control, which fills its parent. The 640x480 size holds only
		/// until docking lays it out.
		/// </summary>
		public UC_MultiTabGraphs()
		{
			tcGraphs = new XtraTabControl();
			tcGraphs.Dock = DockStyle.Fill;
			Controls.Add(tcGraphs);
			Size = new Size(640, 480);
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Adds a tab page with its graph
		/// </summary>
		public void AddTabPage(XtraTabPage objPage)
		{
			tcGraphs.TabPages.Add(objPage);
		}
	}
}
