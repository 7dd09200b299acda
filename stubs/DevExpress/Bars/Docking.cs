// Stand-in for DevExpress.XtraBars.Docking (dock manager and dock panels, layout saved as XML) of the commercial
// DevExpress library, written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Docking
{
	public enum DockingStyle { Float, Left, Right, Bottom, None }

	public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
	public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

	public class DockPanelEventArgs : EventArgs
	{
		public DockPanelEventArgs(DockPanel objPanel) { Panel = objPanel; }
		public DockPanel Panel { get; }
	}

	public class DockPanelCancelEventArgs : DockPanelEventArgs
	{
		public DockPanelCancelEventArgs(DockPanel objPanel) : base(objPanel) { }
	}

	/// <summary>Makes the dock panels of a form and saves and restores where they are.</summary>
	public class DockManager : Component
	{
		/// <summary>The form whose sides take the docked panels and which owns the floating ones.</summary>
		public ContainerControl Form { get; set; }
		public List<DockPanel> Panels { get; } = new List<DockPanel>();

		public DockPanel AddPanel(DockingStyle eDock)
		{
			DockPanel objPanel = new DockPanel { m_objManager = this };
			Panels.Add(objPanel);
			objPanel.Dock = eDock;
			return objPanel;
		}

		/// <summary>A new floating panel at a screen point.</summary>
		public DockPanel AddPanel(Point ptLocation)
		{
			DockPanel objPanel = AddPanel(DockingStyle.Float);
			objPanel.FloatLocation = ptLocation;
			return objPanel;
		}

		public void RemovePanel(DockPanel objPanel)
		{
			Panels.Remove(objPanel);
			objPanel.Parent = null;
			objPanel.m_objFloatForm?.Dispose();
			objPanel.m_objSplitter.Dispose();
			objPanel.Dispose();
		}

		/// <summary>Writes each panel's ID, caption, dock, size, floating place and visibility.</summary>
		public void SaveLayoutToXml(string szPath)
		{
			new XElement("DockLayout", Panels.Select(p => new XElement("Panel",
				new XAttribute("ID", p.ID), new XAttribute("Text", p.Text), new XAttribute("Dock", p.Dock), new XAttribute("Visible", p.Visible),
				new XAttribute("Width", p.IsFloating ? p.FloatSize.Width : p.Width), new XAttribute("Height", p.IsFloating ? p.FloatSize.Height : p.Height),
				new XAttribute("X", p.FloatLocation.X), new XAttribute("Y", p.FloatLocation.Y)))).Save(szPath);
		}

		/// <summary>Puts the saved panels back; a panel whose ID is not there yet is made anew with that ID.</summary>
		public void RestoreLayoutFromXml(string szPath)
		{
			foreach (XElement xPanel in XElement.Load(szPath).Elements("Panel"))
			{
				Guid nID = (Guid)xPanel.Attribute("ID");
				DockingStyle eDock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)xPanel.Attribute("Dock"));
				DockPanel objPanel = Panels.FirstOrDefault(p => p.ID == nID) ?? AddPanel(eDock);
				objPanel.ID = nID;
				objPanel.Text = (string)xPanel.Attribute("Text");
				Size objSize = new Size((int)xPanel.Attribute("Width"), (int)xPanel.Attribute("Height"));
				objPanel.FloatLocation = new Point((int)xPanel.Attribute("X"), (int)xPanel.Attribute("Y"));
				if (eDock == DockingStyle.Float || eDock == DockingStyle.None) objPanel.FloatSize = objSize;
				else objPanel.Size = objSize;
				objPanel.Dock = eDock;
				objPanel.Visible = (bool)xPanel.Attribute("Visible");
			}
		}
	}

	/// <summary>A panel with a caption bar and a close button, docked to a side of the manager's form (beside a splitter)
	/// or floating in a tool window. Controls added to it go into its client area.</summary>
	public class DockPanel : Panel
	{
		internal DockManager m_objManager;
		internal readonly Splitter m_objSplitter = new Splitter();
		internal Form m_objFloatForm;
		readonly Panel m_objContainer = new Panel { Dock = DockStyle.Fill };
		readonly Label m_objCaption = new Label { Dock = DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
		DockingStyle m_eDock;
		Size m_objFloatSize = new Size(250, 300);
		Point m_objFloatLocation;

		public DockPanel()
		{
			Size = new Size(200, 200);
			Controls.Add(m_objContainer);
			Controls.Add(m_objCaption);
			Label objClose = new Label { Text = "x", Dock = DockStyle.Right, Width = 16, TextAlign = ContentAlignment.MiddleCenter };
			objClose.Click += (s, e) => Close();
			m_objCaption.Controls.Add(objClose);
		}

		public Guid ID { get; internal set; } = Guid.NewGuid();
		public event DockPanelCancelEventHandler ClosingPanel;
		public event DockPanelEventHandler ClosedPanel;
		internal bool IsFloating => m_eDock == DockingStyle.Float || m_eDock == DockingStyle.None;

		public new DockingStyle Dock { get => m_eDock; set { m_eDock = value; Place(); } }
		public Size FloatSize { get => m_objFloatSize; set { m_objFloatSize = value; if (m_objFloatForm != null) m_objFloatForm.Size = value; } }
		public Point FloatLocation { get => m_objFloatLocation; set { m_objFloatLocation = value; if (m_objFloatForm != null) m_objFloatForm.Location = value; } }

		/// <summary>A new panel on the same side.</summary>
		public DockPanel AddPanel() => m_objManager.AddPanel(m_eDock);

		/// <summary>Tells ClosingPanel, hides the panel and tells ClosedPanel.</summary>
		public void Close()
		{
			ClosingPanel?.Invoke(this, new DockPanelCancelEventArgs(this));
			Hide();
			ClosedPanel?.Invoke(this, new DockPanelEventArgs(this));
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			m_objCaption.Text = Text;
			if (m_objFloatForm != null) m_objFloatForm.Text = Text;
		}

		protected override void SetVisibleCore(bool bValue)
		{
			base.SetVisibleCore(bValue);
			m_objSplitter.Visible = bValue;
			if (m_objFloatForm != null) m_objFloatForm.Visible = bValue;
		}

		protected override ControlCollection CreateControlsInstance() => new ClientControls(this);

		/// <summary>Sends added controls into the client area.</summary>
		class ClientControls : ControlCollection
		{
			public ClientControls(DockPanel objOwner) : base(objOwner) { }
			public override void Add(Control objControl)
			{
				DockPanel objPanel = (DockPanel)Owner;
				if (objControl == objPanel.m_objContainer || objControl == objPanel.m_objCaption) base.Add(objControl);
				else objPanel.m_objContainer.Controls.Add(objControl);
			}
		}

		/// <summary>Puts the panel where Dock says.</summary>
		void Place()
		{
			Control objHost = m_objManager?.Form;
			if (objHost == null) return;
			m_objSplitter.Parent = null;
			if (IsFloating)
			{
				if (m_objFloatForm == null)
				{
					m_objFloatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = Text, Size = m_objFloatSize };
					m_objFloatForm.StartPosition = m_objFloatLocation.IsEmpty ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual;
					m_objFloatForm.Location = m_objFloatLocation;
					// the panel closes after the close click is handled (its handlers may dispose the tool window)
					m_objFloatForm.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; BeginInvoke(new Action(Close)); } };
				}
				base.Dock = DockStyle.Fill;
				m_objFloatForm.Controls.Add(this);
				m_objFloatForm.Show(objHost.FindForm());
				return;
			}
			base.Dock = m_objSplitter.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), m_eDock.ToString());
			objHost.Controls.Add(this);
			BringToFront();
			m_objFloatForm?.Dispose();
			m_objFloatForm = null;
			objHost.Controls.Add(m_objSplitter);
			m_objSplitter.BringToFront();
			objHost.Controls.OfType<MdiClient>().FirstOrDefault()?.BringToFront();
		}
	}
}
