using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.BaseMenu
{
	/// <summary>
	/// The most recently used files (newest first, each once), shown as labels on a panel of the application menu, the newest on top;
	/// a click on a label raises LabelClicked with the label (its Tag is the file) as sender.
	/// </summary>
	public class MRUArrayList : ArrayList
	{
		private readonly Control m_objPanel;
		private readonly Image m_objImage;

		public event EventHandler LabelClicked;

		/// <param name="objPanel">panel that shows the labels</param>
		/// <param name="objImage">image of a label</param>
		/// <param name="objHotImage">image of a label under the mouse</param>
		public MRUArrayList(Control objPanel, Image objImage, Image objHotImage)
		{
			m_objPanel = objPanel;
			m_objImage = objImage;
			// Every control added to the panel gets the hover handlers, which swap to the hot
			// image on enter and back on leave.
			m_objPanel.ControlAdded += (s, e) => { e.Control.MouseEnter += (o, a) => ((Label)o).Image = objHotImage; e.Control.MouseLeave += (o, a) => ((Label)o).Image = objImage; };
		}

		/// <summary>Puts a file first (newest) on the list and on top of the panel.</summary>
		public override int Add(object objFile)
		{
			// Drops an earlier entry of the same file, so the list holds each file once and a
			// reopened file moves to the front.
			Remove(objFile);
			// Labels are found by their Name, which is the file's string. The old label must go so
			// the new one can take the top place.
			foreach (Control objLabel in m_objPanel.Controls.Find(objFile.ToString(), false)) m_objPanel.Controls.Remove(objLabel);
			LabelControl objNew = new LabelControl { Name = objFile.ToString(), Tag = objFile, Text = Path.GetFileNameWithoutExtension(objFile.ToString()), Image = m_objImage,
				ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Dock = DockStyle.Top, Height = 24 };
			objNew.Click += (s, e) => { if (LabelClicked != null) LabelClicked(s, e); };
			// Among top-docked controls, the one added last sits uppermost, so the newest label
			// shows on top.
			m_objPanel.Controls.Add(objNew);
			// Index 0 is always the newest file, which is why 0 is returned as the added index.
			base.Insert(0, objFile);
			return 0;
		}
	}
}
