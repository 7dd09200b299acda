// Stand-in for DevExpress.XtraTab (tab control and pages), DevExpress.XtraTabbedMdi (MDI children as tabs) and the
// XtraWizard namespaces of the commercial DevExpress library, written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraTab;

namespace DevExpress.XtraTab
{
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
	public class TabPageChangedEventArgs : EventArgs { }

	/// <summary>All pages of a tab control, hidden ones too (indexes count them); the Windows Forms tabs show the visible ones.</summary>
	public class XtraTabPageCollection : Collection<XtraTabPage>
	{
		readonly XtraTabControl m_objOwner;
		internal XtraTabPageCollection(XtraTabControl objOwner) { m_objOwner = objOwner; }
		public void AddRange(XtraTabPage[] aPages) { foreach (XtraTabPage objPage in aPages) Add(objPage); }
		protected override void InsertItem(int nIndex, XtraTabPage objPage)
		{
			base.InsertItem(nIndex, objPage);
			objPage.m_objOwner = m_objOwner;
			m_objOwner.ShowPage(objPage);
		}
		protected override void RemoveItem(int nIndex) { m_objOwner.ShownPages.Remove(this[nIndex]); base.RemoveItem(nIndex); }
		protected override void ClearItems() { m_objOwner.ShownPages.Clear(); base.ClearItems(); }
	}

	/// <summary>A tab control; a disabled page cannot be selected; a change of page raises SelectedPageChanged.</summary>
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public new XtraTabPageCollection TabPages { get; }
		public new AppearanceObject Appearance { get; } = new AppearanceObject();
		internal TabPageCollection ShownPages => base.TabPages;
		public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => Select(value); }
		public int SelectedTabPageIndex { get => TabPages.IndexOf(SelectedTabPage); set => Select(TabPages[value]); }

		/// <summary>Selects a page; before the control has its window the base control tells no change, so it is told here.</summary>
		void Select(XtraTabPage objPage)
		{
			bool bTell = !IsHandleCreated && objPage != SelectedTab;
			SelectedTab = objPage;
			if (bTell) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
		}
		public event TabPageChangedEventHandler SelectedPageChanged;

		/// <summary>Shows or hides a page's tab, at its place among the visible pages. A tab shown before the selected one
		/// leaves that selected: Mono's tab control keeps the selected index, so the selection would slip unshown onto the
		/// new tab; it is set back untold.</summary>
		internal void ShowPage(XtraTabPage objPage)
		{
			if (objPage.PageVisible == base.TabPages.Contains(objPage)) return;
			TabPage objSelected = SelectedTab;
			if (!objPage.PageVisible) base.TabPages.Remove(objPage);
			else base.TabPages.Insert(TabPages.Take(TabPages.IndexOf(objPage)).Count(p => p.PageVisible), objPage);
			if (!objPage.PageVisible || objSelected == null || objSelected == SelectedTab) return;
			m_bKeep = true;
			SelectedTab = objSelected;
			m_bKeep = false;
		}
		bool m_bKeep;

		protected override void OnSelecting(TabControlCancelEventArgs e)
		{
			if (e.TabPage != null && !e.TabPage.Enabled) e.Cancel = true;
			base.OnSelecting(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!m_bKeep) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
		}
	}

	/// <summary>A page; PageVisible shows or hides its tab, PageEnabled allows it to be selected.</summary>
	public class XtraTabPage : TabPage
	{
		internal XtraTabControl m_objOwner;
		bool m_bPageVisible = true;
		public bool PageEnabled { get => Enabled; set => Enabled = value; }
		public bool PageVisible { get => m_bPageVisible; set { m_bPageVisible = value; m_objOwner?.ShowPage(this); } }
	}
}

namespace DevExpress.XtraTabbedMdi
{
	/// <summary>The tab of an MDI child.</summary>
	public class XtraMdiTabPage : XtraTabPage
	{
		public Form MdiChild { get; internal set; }
	}

	/// <summary>Shows the MDI children of MdiParent as tabs above its MDI area (maximized, the selected tab active)
	/// and lets DrawNC paint the empty area.</summary>
	public class XtraTabbedMdiManager : Component, ISupportInitialize
	{
		readonly XtraTabControl m_objTabs = new XtraTabControl { Dock = DockStyle.Top, Height = 24, Visible = false };
		Form m_objMdiParent;
		MdiClient m_objClient;

		/// <summary>The child whose Activated was raised last.</summary>
		Form m_objActivated;

		public XtraTabbedMdiManager() { m_objTabs.SelectedPageChanged += OnSelectedPageChanged; }
		public XtraTabbedMdiManager(IContainer objContainer) : this() { objContainer?.Add(this); }

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public BarAndDockingController Controller { get; set; }
		public XtraTabPageCollection Pages => m_objTabs.TabPages;
		public XtraMdiTabPage SelectedPage => m_objTabs.SelectedTabPage as XtraMdiTabPage;
		/// <summary>The MDI area.</summary>
		public Rectangle Bounds => m_objClient?.ClientRectangle ?? Rectangle.Empty;
		public void Invalidate() => m_objClient?.Invalidate();

		public Form MdiParent
		{
			get => m_objMdiParent;
			set
			{
				if (m_objClient != null)
				{
					m_objMdiParent.MdiChildActivate -= OnMdiChildActivate;
					m_objClient.ControlAdded -= OnClientControlAdded;
					m_objClient.Paint -= OnClientPaint;
					m_objMdiParent.Controls.Remove(m_objTabs);
					Pages.Clear();
					m_objClient.Invalidate();
				}
				m_objMdiParent = value;
				m_objClient = value?.Controls.OfType<MdiClient>().FirstOrDefault();
				if (m_objClient == null) return;
				value.MdiChildActivate += OnMdiChildActivate;
				m_objClient.ControlAdded += OnClientControlAdded;
				m_objClient.Paint += OnClientPaint;
				m_objClient.SizeChanged += (s, e) => Invalidate();
				value.Controls.Add(m_objTabs);
				m_objTabs.BringToFront();
				m_objClient.BringToFront();
				foreach (Form objChild in value.MdiChildren) { Watch(objChild); PageOf(objChild); }
				OnMdiChildActivate(value, EventArgs.Empty);
			}
		}

		/// <summary>Paints the empty MDI area; the base paints nothing over the area's own background.</summary>
		protected virtual void DrawNC(DXPaintEventArgs e) { }

		void OnClientPaint(object sender, PaintEventArgs e) => DrawNC(new DXPaintEventArgs(e));

		void OnMdiChildActivate(object sender, EventArgs e)
		{
			Form objChild = m_objMdiParent.ActiveMdiChild;
			if (objChild == null) return;
			objChild.WindowState = FormWindowState.Maximized;
			m_objTabs.SelectedTabPage = PageOf(objChild);
		}

		/// <summary>A tab click activates its child and raises the child's Activated, as DevExpress does; Mono raises none for
		/// an MDI child it still counts as active or whose parent's active control it already is, so it is raised here
		/// unless it was raised last for this child (by Mono or here, also from within its own handlers).</summary>
		void OnSelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			Form objChild = SelectedPage?.MdiChild;
			if (objChild == null) return;
			objChild.Activate();
			if (objChild == m_objActivated) return;
			m_objActivated = objChild;
			typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objChild, new object[] { EventArgs.Empty });
		}

		/// <summary>Notes each child's Activated from the moment it joins the MDI area (Mono raises it when the child first shows).</summary>
		void Watch(Form objChild) { objChild.Activated -= OnChildActivated; objChild.Activated += OnChildActivated; }
		void OnClientControlAdded(object sender, ControlEventArgs e) { if (e.Control is Form) Watch((Form)e.Control); }
		void OnChildActivated(object sender, EventArgs e) => m_objActivated = sender as Form;

		/// <summary>The tab of a child, made when it has none; it goes when the child closes.</summary>
		XtraMdiTabPage PageOf(Form objChild)
		{
			XtraMdiTabPage objPage = Pages.OfType<XtraMdiTabPage>().FirstOrDefault(p => p.MdiChild == objChild);
			if (objPage != null) return objPage;
			objPage = new XtraMdiTabPage { MdiChild = objChild, Text = objChild.Text };
			objChild.TextChanged += (s, e) => objPage.Text = objChild.Text;
			objChild.FormClosed += (s, e) =>
			{
				Pages.Remove(objPage);
				m_objTabs.Visible = Pages.Count > 0;
				Invalidate();
			};
			Pages.Add(objPage);
			m_objTabs.Visible = true;
			return objPage;
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}

namespace DevExpress.XtraWizard
{
	/// <summary>A wizard; the callers only name its namespace.</summary>
	public class WizardControl : Panel { }
}

namespace DevExpress.XtraWizard.Pages
{
	/// <summary>A wizard page; the callers only name its namespace.</summary>
	public class WizardPage : Panel { }
}
