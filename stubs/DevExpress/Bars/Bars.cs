// Stand-in for DevExpress.XtraBars (bar items, their links, popup menus) of the commercial DevExpress library,
// written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never }
	public enum BarItemPaintStyle { CaptionGlyph }
	public enum BarItemLinkAlignment { Default, Right }
	public enum BarButtonStyle { Default, Check }
	public enum BarLinkUserDefines { PaintStyle }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	/// <summary>Names the item that was clicked.</summary>
	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem objItem) { Item = objItem; }
		public BarItem Item { get; }
	}

	/// <summary>Arguments of an own painting of a bar element.</summary>
	public class BarCustomDrawEventArgs : EventArgs
	{
		public BarCustomDrawEventArgs(Graphics objGraphics, Rectangle objBounds) { Graphics = objGraphics; Bounds = objBounds; }
		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public bool Handled { get; set; }
	}

	/// <summary>A collection that tells its owner of each added element.</summary>
	public class OwnedCollection<T> : Collection<T>
	{
		internal Action<T> m_objAdded;
		public void AddRange(T[] aItems) { foreach (T objItem in aItems) Add(objItem); }
		protected override void InsertItem(int nIndex, T objItem) { base.InsertItem(nIndex, objItem); m_objAdded?.Invoke(objItem); }
	}

	/// <summary>Holds the images that the items show by index.</summary>
	public class BarManager : Component
	{
		public ImageCollection Images { get; set; }
		public ImageCollection LargeImages { get; set; }
	}

	/// <summary>Shared settings of bars and docking.</summary>
	public class BarAndDockingController : Component, ISupportInitialize
	{
		public class BarProperties { public bool AllowLinkLighting { get; set; } }
		public BarAndDockingController(IContainer objContainer) { objContainer?.Add(this); }
		public BarProperties PropertiesBar { get; } = new BarProperties();
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>One place of an item in a group, menu or bar; BeginGroup puts a separator before it.</summary>
	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem objItem) : this(objItem, false) { }
		public LinkPersistInfo(BarItem objItem, bool bBeginGroup) { Item = objItem; BeginGroup = bBeginGroup; }
		public LinkPersistInfo(BarLinkUserDefines eUserDefines, BarItem objItem, BarItemPaintStyle ePaintStyle) : this(objItem, false) { }
		public BarItem Item { get; }
		public bool BeginGroup { get; }
	}

	/// <summary>The links of a group, menu or bar; tells its owner when it changes and fills tool strips with them.</summary>
	public class BarItemLinkCollection : Collection<LinkPersistInfo>
	{
		internal Action m_objChanged;
		public LinkPersistInfo Add(BarItem objItem) => Add(objItem, false);
		public LinkPersistInfo Add(BarItem objItem, string szKeyTip) => Add(objItem, false);
		public LinkPersistInfo Add(BarItem objItem, bool bBeginGroup)
		{
			LinkPersistInfo objLink = new LinkPersistInfo(objItem, bBeginGroup);
			Add(objLink);
			return objLink;
		}
		public void AddRange(LinkPersistInfo[] aLinks) { foreach (LinkPersistInfo objLink in aLinks) Add(objLink); }
		protected override void InsertItem(int nIndex, LinkPersistInfo objLink) { base.InsertItem(nIndex, objLink); m_objChanged?.Invoke(); }
		protected override void RemoveItem(int nIndex) { base.RemoveItem(nIndex); m_objChanged?.Invoke(); }
		protected override void ClearItems() { base.ClearItems(); m_objChanged?.Invoke(); }

		/// <summary>Removes and disposes the tool strip items after the first nKeep.</summary>
		internal static void Clear(ToolStripItemCollection objItems, int nKeep)
		{
			while (objItems.Count > nKeep)
			{
				ToolStripItem objOld = objItems[nKeep];
				objItems.RemoveAt(nKeep);
				objOld.Dispose();
			}
		}

		/// <summary>Replaces the tool strip items after the first nKeep by one per link (menu items when bMenu).</summary>
		internal void Fill(ToolStripItemCollection objItems, bool bMenu, int nKeep = 0)
		{
			Clear(objItems, nKeep);
			foreach (LinkPersistInfo objLink in this)
			{
				if (objLink.BeginGroup && objItems.Count > nKeep) objItems.Add(new ToolStripSeparator());
				ToolStripItem objStripItem = objLink.Item.CreateLink(bMenu);
				objItems.Add(objStripItem);
				objLink.Item.SyncLink(objStripItem);
			}
		}
	}

	/// <summary>An item of the bars. It is shown through links (tool strip items) that follow its caption, state and image;
	/// a click on a link raises ItemClick.</summary>
	public class BarItem : Component
	{
		readonly List<ToolStripItem> m_lstLinks = new List<ToolStripItem>();
		internal BarManager m_objManager;
		string m_szCaption = "";
		string m_szHint;
		bool m_bEnabled = true;
		BarItemVisibility m_eVisibility;
		BarItemLinkAlignment m_eAlignment;
		int m_nImageIndex = -1;
		int m_nLargeImageIndex = -1;

		public BarItem() { }
		public BarItem(BarManager objManager, string szCaption) { m_objManager = objManager; m_szCaption = szCaption; }

		public string Name { get; set; }
		public int Id { get; set; }
		public object Tag { get; set; }
		public Guid CategoryGuid { get; set; }
		public int ImageIndexDisabled { get; set; } = -1;
		public int LargeImageIndexDisabled { get; set; } = -1;
		public BarItemPaintStyle PaintStyle { get; set; }
		public RibbonItemStyles RibbonStyle { get; set; }
		public string Caption { get => m_szCaption; set { m_szCaption = value; Sync(); } }
		public string Hint { get => m_szHint; set { m_szHint = value; Sync(); } }
		public bool Enabled { get => m_bEnabled; set { m_bEnabled = value; Sync(); } }
		public BarItemVisibility Visibility { get => m_eVisibility; set { m_eVisibility = value; Sync(); } }
		public BarItemLinkAlignment Alignment { get => m_eAlignment; set { m_eAlignment = value; Sync(); } }
		public int ImageIndex { get => m_nImageIndex; set { m_nImageIndex = value; Sync(); } }
		public int LargeImageIndex { get => m_nLargeImageIndex; set { m_nLargeImageIndex = value; Sync(); } }

		public event ItemClickEventHandler ItemClick;

		/// <summary>What a click on a link does.</summary>
		protected internal virtual void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

		/// <summary>A new link of this item, for a menu (bMenu) or a bar; it lives until it is disposed.</summary>
		internal ToolStripItem CreateLink(bool bMenu)
		{
			ToolStripItem objStripItem = CreateToolStripItem(bMenu);
			m_lstLinks.Add(objStripItem);
			objStripItem.Disposed += (s, e) => m_lstLinks.Remove(objStripItem);
			return objStripItem;
		}

		protected virtual ToolStripItem CreateToolStripItem(bool bMenu)
		{
			ToolStripItem objStripItem = bMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
			objStripItem.Click += (s, e) => OnClick();
			return objStripItem;
		}

		/// <summary>Shows the current state on every link.</summary>
		protected void Sync() { foreach (ToolStripItem objStripItem in m_lstLinks.ToArray()) SyncLink(objStripItem); }

		/// <summary>Shows the current state on a link; in a ribbon page a large image goes above the text.</summary>
		protected internal virtual void SyncLink(ToolStripItem objStripItem)
		{
			if (!(objStripItem is ToolStripControlHost)) objStripItem.Text = m_szCaption;
			objStripItem.ToolTipText = m_szHint;
			objStripItem.Enabled = m_bEnabled;
			objStripItem.Available = m_eVisibility != BarItemVisibility.Never;
			objStripItem.Alignment = m_eAlignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
			bool bLarge = objStripItem.Owner?.Parent is RibbonPage && m_nLargeImageIndex >= 0;
			ImageCollection objImages = bLarge ? m_objManager?.LargeImages : m_objManager?.Images;
			int nIndex = bLarge ? m_nLargeImageIndex : m_nImageIndex;
			objStripItem.ImageScaling = ToolStripItemImageScaling.None;
			objStripItem.Image = objImages != null && nIndex >= 0 && nIndex < objImages.Images.Count ? objImages.Images[nIndex] : null;
			if (bLarge) objStripItem.TextImageRelation = TextImageRelation.ImageAboveText;
		}

		/// <summary>Shows a pressed or checked state on a link.</summary>
		protected static void Check(ToolStripItem objStripItem, bool bChecked)
		{
			if (objStripItem is ToolStripButton objButton) objButton.Checked = bChecked;
			else if (objStripItem is ToolStripMenuItem objMenuItem) objMenuItem.Checked = bChecked;
		}
	}

	/// <summary>A button; with ButtonStyle Check a click toggles Down.</summary>
	public class BarButtonItem : BarItem
	{
		bool m_bDown;
		public BarButtonItem() { }
		public BarButtonItem(BarManager objManager, string szCaption) : base(objManager, szCaption) { }
		public BarButtonStyle ButtonStyle { get; set; }
		public bool CloseSubMenuOnClick { get; set; } = true;
		public bool Down { get => m_bDown; set { m_bDown = value; Sync(); } }
		protected internal override void OnClick()
		{
			if (ButtonStyle == BarButtonStyle.Check) Down = !m_bDown;
			base.OnClick();
		}
		protected internal override void SyncLink(ToolStripItem objStripItem) { base.SyncLink(objStripItem); Check(objStripItem, m_bDown); }
	}

	/// <summary>A check button: a click toggles Checked; each change raises CheckedChanged.</summary>
	public class BarCheckItem : BarItem
	{
		bool m_bChecked;
		public event ItemClickEventHandler CheckedChanged;
		public bool Checked
		{
			get => m_bChecked;
			set
			{
				if (m_bChecked == value) return;
				m_bChecked = value;
				Sync();
				CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
			}
		}
		protected internal override void OnClick() { Checked = !m_bChecked; base.OnClick(); }
		protected internal override void SyncLink(ToolStripItem objStripItem) { base.SyncLink(objStripItem); Check(objStripItem, m_bChecked); }
	}

	/// <summary>A text shown in a bar or status bar.</summary>
	public class BarStaticItem : BarItem
	{
		public StringAlignment TextAlignment { get; set; }
		protected override ToolStripItem CreateToolStripItem(bool bMenu) => new ToolStripLabel();
	}

	/// <summary>An item that holds an editor made from its repository item (Edit); EditValue is shared by all its links.</summary>
	public class BarEditItem : BarItem
	{
		object m_objEditValue;
		public RepositoryItem Edit { get; set; }
		public EditorShowMode EditorShowMode { get; set; }
		public HorzAlignment CaptionAlignment { get; set; }
		public event EventHandler EditValueChanged;
		/// <summary>Raised when the user enters the editor.</summary>
		public event ItemClickEventHandler ItemPress;

		public object EditValue
		{
			get => m_objEditValue;
			set
			{
				if (Equals(m_objEditValue, value)) return;
				m_objEditValue = value;
				Sync();
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override ToolStripItem CreateToolStripItem(bool bMenu)
		{
			if (Edit == null) return base.CreateToolStripItem(bMenu);
			BaseEdit objEditor = Edit.CreateEditor();
			objEditor.EditValueChanged += (s, e) => EditValue = objEditor.EditValue;
			objEditor.Enter += (s, e) => ItemPress?.Invoke(this, new ItemClickEventArgs(this));
			return new LinkHost(objEditor);
		}

		protected internal override void SyncLink(ToolStripItem objStripItem)
		{
			base.SyncLink(objStripItem);
			if (objStripItem is ToolStripControlHost objHost) ((BaseEdit)objHost.Control).ShowEditValue(m_objEditValue);
		}
	}

	/// <summary>A link that holds a control (an editor, a pane of the application menu, a popup container). Mono's host disposes its control also when
	/// the host is finalized, at the program's exit on the finalizer thread after the windows are gone (menus that are never disposed);
	/// as in Windows Forms, only Dispose disposes the control.</summary>
	internal class LinkHost : ToolStripControlHost
	{
		public LinkHost(Control objControl) : base(objControl) { }
		protected override void Dispose(bool bDisposing) { if (bDisposing) base.Dispose(bDisposing); }
	}

	/// <summary>A submenu: its links open in a drop-down, filled anew each time it opens.</summary>
	public class BarSubItem : BarItem
	{
		bool m_bFilling;
		public BarItemLinkCollection LinksPersistInfo { get; } = new BarItemLinkCollection();
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		protected override ToolStripItem CreateToolStripItem(bool bMenu)
		{
			ToolStripDropDownItem objStripItem = bMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
			objStripItem.DropDownOpening += (s, e) => FillDropDown(objStripItem);
			FillDropDown(objStripItem);
			return objStripItem;
		}

		/// <summary>Puts the links into the drop-down (not again while filling, so that a menu cannot hold itself).</summary>
		protected virtual void FillDropDown(ToolStripDropDownItem objStripItem)
		{
			if (m_bFilling) return;
			m_bFilling = true;
			try { LinksPersistInfo.Fill(objStripItem.DropDownItems, true); }
			finally { m_bFilling = false; }
		}
	}

	/// <summary>A group of links, shown as a submenu.</summary>
	public class BarLinkContainerItem : BarSubItem { }

	/// <summary>A submenu listing the MDI children of the program's MDI form; a click activates one.</summary>
	public class BarMdiChildrenListItem : BarSubItem
	{
		protected override void FillDropDown(ToolStripDropDownItem objStripItem)
		{
			BarItemLinkCollection.Clear(objStripItem.DropDownItems, 0);
			Form objParent = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer);
			if (objParent == null) return;
			foreach (Form objChild in objParent.MdiChildren)
				objStripItem.DropDownItems.Add(new ToolStripMenuItem(objChild.Text, null, (s, e) => objChild.Activate()) { Checked = objChild == objParent.ActiveMdiChild });
		}
	}

	/// <summary>A context menu of links, shown at a screen point.</summary>
	public class PopupMenu : Component, ISupportInitialize
	{
		internal readonly PopupStrip m_objMenu = new PopupStrip();
		public PopupMenu(IContainer objContainer) { objContainer?.Add(this); }
		public string Name { get; set; }
		public RibbonControl Ribbon { get; set; }
		public string MenuCaption { get; set; }
		public bool ShowCaption { get; set; }
		public int MenuBarWidth { get; set; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public event EventHandler Popup;

		/// <summary>Puts the links (and the caption) into the menu.</summary>
		internal virtual void Fill()
		{
			ItemLinks.Fill(m_objMenu.Items, true);
			if (ShowCaption) m_objMenu.Items.Insert(0, new ToolStripLabel(MenuCaption) { Font = new Font(m_objMenu.Font, FontStyle.Bold) });
		}

		public void ShowPopup(Point ptScreen)
		{
			Popup?.Invoke(this, EventArgs.Empty);
			Fill();
			m_objMenu.Show(ptScreen);
		}
		public void ShowPopup(BarManager objManager, Point ptScreen) => ShowPopup(ptScreen);
		public void HidePopup() => m_objMenu.Dismiss();

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		protected override void Dispose(bool bDisposing) { if (bDisposing) m_objMenu.Dispose(); base.Dispose(bDisposing); }
	}

	/// <summary>The menu of a PopupMenu. Dismiss closes it as the Escape key does, which also ends its hold on the keyboard
	/// (Mono keeps that after Close, so the window's controls get no keys).</summary>
	internal class PopupStrip : ContextMenuStrip
	{
		internal void Dismiss() => ProcessDialogKey(Keys.Escape);
	}

	/// <summary>A panel of controls that a popup (the application menu) shows; hidden until then.</summary>
	public class PopupControlContainer : Panel, ISupportInitialize
	{
		public PopupControlContainer(IContainer objContainer) { objContainer?.Add(this); Visible = false; }
		public RibbonControl Ribbon { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public new BorderStyles BorderStyle { get; set; }
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
