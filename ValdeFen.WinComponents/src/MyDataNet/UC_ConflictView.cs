/*
 * Shows an import's conflicts in a list box that fills an 800 by 300 control, one line per
 * conflict in list order, formatted as status, source type, a colon, source and message label.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.MyDataNet
{
	/// <summary>
	/// Lists the conflicts of an import, one line each.
	/// </summary>
	public class UC_ConflictView : XtraUserControl
	{
		public UC_ConflictView(List<ImportConflict> cobjConflicts, XtraForm objHost)
		{
			ListBox lbConflicts = new ListBox() { Dock = DockStyle.Fill };
			foreach (ImportConflict objConflict in cobjConflicts)
			{
				lbConflicts.Items.Add(string.Format("{0} {1}: {2} {3}", objConflict.Status, objConflict.SourceType, objConflict.Source, objConflict.MessageLabel));
			}
			this.Size = new Size(800, 300);
			this.Controls.Add(lbConflicts);
		}
	}
}
