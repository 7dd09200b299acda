/*
 * Read-only grid view of a DataTable in an 800 by 500 control.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace ValdeFen.WinComponents.D2W_WSPlugIn
{
	/// <summary>
	/// Shows a data table in a grid.
	/// </summary>
	public class D2W_DataViewer : XtraUserControl
	{
		public D2W_DataViewer(XtraForm objHost, DataTable objData)
		{
			// The GridView columns come from the table's schema through DataSource binding.
			GridControl gcData = new GridControl() { Dock = DockStyle.Fill };
			gcData.MainView = new GridView();
			gcData.DataSource = objData;
			this.Size = new Size(800, 500);
			this.Controls.Add(gcData);
		}
	}
}
