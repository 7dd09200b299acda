// Stand-in for DevExpress.XtraBars.Ribbon (ribbon, pages, groups, status bar, application menu, ribbon form) of the
// commercial DevExpress library, written for ValdeFen from its callers; nothing is taken from the maker.
// The ribbon is a menu strip (application menu, quick access links, page header links) over tabs, one per page;
// each page shows its groups' links on a tool strip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

namespace DevExpress.XtraBars.Ribbon
{
	[Flags] public enum RibbonItemStyles { Large = 1, SmallWithText = 2, SmallWithoutText = 4 }
	public enum RibbonQuickAccessToolbarLocation { Default, Hidden }
	public enum RibbonPageCategoryAlignment { Left }

	public class RibbonPageGroupEventArgs : EventArgs { }

	/// <summary>A form that shows a ribbon on top and a status bar at the bottom.</summary>
	public class RibbonForm : XtraForm
	{
		RibbonControl m_objRibbon;
		RibbonStatusBar m_objStatusBar;
		public RibbonControl Ribbon { get => m_objRibbon; set { m_objRibbon = value; Controls.Add(value); } }
		public RibbonStatusBar StatusBar { get => m_objStatusBar; set { m_objStatusBar = value; Controls.Add(value); } }
	}

	/// <summary>The quick access links, shown beside the application menu.</summary>
	public class RibbonQuickAccessToolbar
	{
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
	}

	/// <summary>The ribbon. Between BeginInit and EndInit it builds nothing; EndInit shows everything.</summary>
	public class RibbonControl : Panel, ISupportInitialize
	{
		readonly MenuStrip m_objBar = new MenuStrip { Dock = DockStyle.Top };
		readonly ToolStripMenuItem m_objAppButton = new ToolStripMenuItem("File");
		readonly XtraTabControl m_objTabs = new XtraTabControl { Dock = DockStyle.Fill };
		internal bool m_bInit;
		PopupMenu m_objAppMenu;
		RibbonQuickAccessToolbarLocation m_eToolbarLocation;

		public RibbonControl()
		{
			Dock = DockStyle.Top;
			Height = 120;
			Controls.Add(m_objTabs);
			Controls.Add(m_objBar);
			m_objBar.Items.Add(m_objAppButton);
			m_objAppButton.DropDownOpening += (s, e) => m_objAppMenu?.Fill();
			m_objTabs.SelectedPageChanged += (s, e) => { FitHeight(); SelectedPageChanged?.Invoke(this, EventArgs.Empty); };
			m_objTabs.SizeChanged += (s, e) => FitHeight();
			Pages.m_objAdded = AddPage;
			PageCategories.m_objAdded = objCategory =>
			{
				objCategory.m_objRibbon = this;
				foreach (RibbonPage objPage in objCategory.Pages) AddPage(objPage);
			};
			Items.m_objAdded = objItem => objItem.m_objManager = Manager;
			Toolbar.ItemLinks.m_objChanged = PageHeaderItemLinks.m_objChanged = RebuildBar;
		}

		public BarManager Manager { get; } = new BarManager();
		public ImageCollection Images { get => Manager.Images; set => Manager.Images = value; }
		public ImageCollection LargeImages { get => Manager.LargeImages; set => Manager.LargeImages = value; }
		public OwnedCollection<BarItem> Items { get; } = new OwnedCollection<BarItem>();
		public OwnedCollection<RepositoryItem> RepositoryItems { get; } = new OwnedCollection<RepositoryItem>();
		public OwnedCollection<RibbonPage> Pages { get; } = new OwnedCollection<RibbonPage>();
		public OwnedCollection<RibbonPageCategory> PageCategories { get; } = new OwnedCollection<RibbonPageCategory>();
		public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
		public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
		public RibbonPageCategoryAlignment PageCategoryAlignment { get; set; }
		public BarAndDockingController Controller { get; set; }
		public RibbonStatusBar StatusBar { get; set; }
		public int MaxItemId { get; set; }
		public RibbonQuickAccessToolbarLocation ToolbarLocation { get => m_eToolbarLocation; set { m_eToolbarLocation = value; RebuildBar(); } }

		/// <summary>The menu that the application button opens.</summary>
		public PopupMenu ApplicationButtonDropDownControl
		{
			get => m_objAppMenu;
			set { m_objAppMenu = value; m_objAppButton.DropDown = value.m_objMenu; value.Fill(); }
		}

		public RibbonPage SelectedPage { get => m_objTabs.SelectedTab as RibbonPage; set => m_objTabs.SelectedTab = value; }
		public event EventHandler SelectedPageChanged;

		internal void AddPage(RibbonPage objPage)
		{
			objPage.m_objRibbon = this;
			m_objTabs.TabPages.Add(objPage);
			objPage.Rebuild();
		}

		/// <summary>Makes the ribbon as high as the rows of the selected page's links need (a page's links wrap at its width).</summary>
		internal void FitHeight()
		{
			RibbonPage objPage = SelectedPage;
			if (m_bInit || objPage == null || objPage.m_objStrip.Items.Count == 0) return;
			objPage.KeepGroups();
			int nBottom = objPage.m_objStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Bounds.Bottom).DefaultIfEmpty(0).Max();
			int nHeight = Height - objPage.ClientSize.Height + nBottom + 4;
			if (nHeight != Height) Height = nHeight;
		}

		/// <summary>Shows the quick access and page header links after the application button.</summary>
		void RebuildBar()
		{
			if (m_bInit) return;
			BarItemLinkCollection.Clear(m_objBar.Items, 1);
			if (m_eToolbarLocation != RibbonQuickAccessToolbarLocation.Hidden) Toolbar.ItemLinks.Fill(m_objBar.Items, true, 1);
			PageHeaderItemLinks.Fill(m_objBar.Items, true, m_objBar.Items.Count);
		}

		void ISupportInitialize.BeginInit() => m_bInit = true;
		void ISupportInitialize.EndInit()
		{
			m_bInit = false;
			foreach (RibbonPage objPage in m_objTabs.TabPages.OfType<RibbonPage>()) objPage.Rebuild();
			RebuildBar();
			m_objAppMenu?.Fill();
			StatusBar?.Rebuild();
		}
	}

	/// <summary>A contextual set of pages; its pages join the ribbon's tabs.</summary>
	public class RibbonPageCategory : Component
	{
		internal RibbonControl m_objRibbon;
		public RibbonPageCategory() { Pages.m_objAdded = objPage => m_objRibbon?.AddPage(objPage); }
		public string Name { get; set; }
		public string Text { get; set; }
		public OwnedCollection<RibbonPage> Pages { get; } = new OwnedCollection<RibbonPage>();
	}

	/// <summary>A page of the ribbon: a tab whose tool strip shows each visible group's caption and links.</summary>
	public class RibbonPage : XtraTabPage
	{
		internal RibbonControl m_objRibbon;
		internal readonly ToolStrip m_objStrip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };

		public RibbonPage()
		{
			Controls.Add(m_objStrip);
			Groups.m_objAdded = objGroup => { objGroup.m_objPage = this; Rebuild(); };
		}

		public OwnedCollection<RibbonPageGroup> Groups { get; } = new OwnedCollection<RibbonPageGroup>();
		public new bool Visible { get => PageVisible; set => PageVisible = value; }

		internal void Rebuild()
		{
			if (m_objRibbon == null || m_objRibbon.m_bInit) return;
			BarItemLinkCollection.Clear(m_objStrip.Items, 0);
			foreach (RibbonPageGroup objGroup in Groups.Where(g => g.Visible))
			{
				m_objStrip.Items.Add(new ToolStripLabel(objGroup.Text) { ForeColor = SystemColors.GrayText, Tag = objGroup });
				objGroup.ItemLinks.Fill(m_objStrip.Items, false, m_objStrip.Items.Count);
				m_objStrip.Items.Add(new ToolStripSeparator());
			}
			foreach (ToolStripItem objItem in m_objStrip.Items) objItem.AvailableChanged += (s, e) => { if (m_objRibbon.SelectedPage == this) m_objRibbon.FitHeight(); };
			if (m_objRibbon.SelectedPage == this) m_objRibbon.FitHeight();
		}

		/// <summary>Lays the links out; a group whose links would wrap away from its caption starts a new row (the separator before it fills the rest of its row).</summary>
		internal void KeepGroups()
		{
			ToolStripItem[] objItems = m_objStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).ToArray();
			foreach (ToolStripSeparator objSeparator in objItems.OfType<ToolStripSeparator>()) objSeparator.Margin = Padding.Empty;
			m_objStrip.PerformLayout();
			for (int i = 1; i < objItems.Length; i++)
			{
				int nNext = Array.FindIndex(objItems, i + 1, o => o.Tag is RibbonPageGroup);
				ToolStripItem objLast = objItems[(nNext < 0 ? objItems.Length : nNext) - 2];
				if (!(objItems[i].Tag is RibbonPageGroup) || objItems[i].Bounds.Top >= objItems[i - 1].Bounds.Bottom || objLast.Bounds.Top < objItems[i - 1].Bounds.Bottom) continue;
				objItems[i - 1].Margin = new Padding(0, 0, m_objStrip.DisplayRectangle.Right - objItems[i - 1].Bounds.Right, 0);
				m_objStrip.PerformLayout();
			}
		}
	}

	/// <summary>A group of links on a page.</summary>
	public class RibbonPageGroup : Component
	{
		internal RibbonPage m_objPage;
		bool m_bVisible = true;
		public RibbonPageGroup() { ItemLinks.m_objChanged = () => m_objPage?.Rebuild(); }
		public RibbonPageGroup(string szText) : this() { Text = szText; }
		public string Name { get; set; }
		public string Text { get; set; }
		public string KeyTip { get; set; }
		public bool ShowCaptionButton { get; set; } = true;
		public bool AllowTextClipping { get; set; } = true;
		public bool AllowMinimize { get; set; } = true;
		public bool Visible { get => m_bVisible; set { m_bVisible = value; m_objPage?.Rebuild(); } }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
	}

	/// <summary>The status bar: a status strip that shows its links.</summary>
	public class RibbonStatusBar : StatusStrip
	{
		public RibbonStatusBar() { ItemLinks.m_objChanged = Rebuild; }
		public RibbonControl Ribbon { get; set; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		internal void Rebuild() { if (Ribbon?.m_bInit != true) ItemLinks.Fill(Items, false); }
	}

	/// <summary>The application menu: its links, then the right and bottom panes.</summary>
	public class ApplicationMenu : PopupMenu
	{
		ToolStripControlHost m_objRightHost, m_objBottomHost;
		public ApplicationMenu(IContainer objContainer) : base(objContainer) { }
		public PopupControlContainer RightPaneControlContainer { get; set; }
		public PopupControlContainer BottomPaneControlContainer { get; set; }
		public bool ShowRightPane { get; set; }

		internal override void Fill()
		{
			if (m_objRightHost != null) m_objMenu.Items.Remove(m_objRightHost);
			if (m_objBottomHost != null) m_objMenu.Items.Remove(m_objBottomHost);
			base.Fill();
			if (ShowRightPane && RightPaneControlContainer != null) m_objMenu.Items.Add(m_objRightHost = m_objRightHost ?? Host(RightPaneControlContainer));
			if (BottomPaneControlContainer != null) m_objMenu.Items.Add(m_objBottomHost = m_objBottomHost ?? Host(BottomPaneControlContainer));
		}

		static ToolStripControlHost Host(Control objPane) { objPane.Visible = true; return new LinkHost(objPane); }
	}
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
	/// <summary>Where a point of the ribbon lies; only here so that the callers' namespace exists.</summary>
	public class RibbonHitInfo { }
}
