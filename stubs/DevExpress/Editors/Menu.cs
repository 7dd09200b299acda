// Stand-in for DevExpress.Utils.Menu, DevExpress.Utils.Drawing and the editors' Localizer of the commercial
// DevExpress library, written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
	/// <summary>An item of a popup menu; Click runs when it is chosen.</summary>
	public class DXMenuItem
	{
		public DXMenuItem(string szCaption, EventHandler objClick = null, Image objImage = null) { Caption = szCaption; Image = objImage; if (objClick != null) Click += objClick; }
		public string Caption { get; set; }
		public Image Image { get; set; }
		public object Tag { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public event EventHandler Click;
		/// <summary>The Windows Forms item that shows this one.</summary>
		protected internal virtual ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem objItem = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled };
			objItem.Click += (s, e) => Click?.Invoke(this, e);
			return objItem;
		}
	}

	/// <summary>A menu item with a check mark.</summary>
	public class DXMenuCheckItem : DXMenuItem
	{
		public DXMenuCheckItem(string szCaption, bool bChecked, Image objImage = null, EventHandler objClick = null) : base(szCaption, objClick, objImage) { Checked = bChecked; }
		public bool Checked { get; set; }
		protected internal override ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem objItem = (ToolStripMenuItem)base.CreateToolStripItem();
			objItem.Checked = Checked;
			return objItem;
		}
	}

	public class DXMenuItemCollection : List<DXMenuItem> { }

	/// <summary>A popup menu (the base of the grids' menus), shown as a ContextMenuStrip of its visible items.</summary>
	public class DXPopupMenu
	{
		public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
		public void Show(Control objControl, Point ptPosition)
		{
			ContextMenuStrip objMenu = new ContextMenuStrip();
			objMenu.Items.AddRange(Items.Where(i => i.Visible).Select(i => i.CreateToolStripItem()).ToArray());
			objMenu.Closed += (s, e) => objControl.BeginInvoke(new Action(objMenu.Dispose));
			objMenu.Show(objControl, ptPosition);
		}
	}
}

namespace DevExpress.Utils.Drawing
{
	/// <summary>The graphics a custom painting draws on.</summary>
	public class DXPaintEventArgs : EventArgs
	{
		public DXPaintEventArgs(PaintEventArgs e) { Graphics = e.Graphics; }
		public Graphics Graphics { get; }
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum StringId { XtraMessageBoxOkButtonText, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText }

	/// <summary>Texts of the editors; the program puts its own as Active.</summary>
	public class Localizer
	{
		public static Localizer Active { get; set; } = new Localizer();
		public virtual string GetLocalizedString(StringId id) => id.ToString().Replace("XtraMessageBox", "").Replace("ButtonText", "");
	}
}
