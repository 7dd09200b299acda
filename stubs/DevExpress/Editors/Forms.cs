// Stand-in for the DevExpress XtraEditors forms, panels and simple controls of the commercial DevExpress library,
// written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	/// <summary>A form of the program.</summary>
	public class XtraForm : Form
	{
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		/// <summary>Close closes a window of the MDI area also while a dialog is shown, as on Windows: Mono's Form stays open
		/// then (New project closes the old project's windows from within its dialog).</summary>
		protected override void WndProc(ref Message m)
		{
			Form objModal = ActiveForm;
			if (m.Msg != 0x0010 || !IsMdiChild || Enabled && (objModal == null || !objModal.Modal)) { base.WndProc(ref m); return; }
			FormClosingEventArgs objClosing = new FormClosingEventArgs(CloseReason.UserClosing, false);
			OnFormClosing(objClosing);
			if (objClosing.Cancel) return;
			OnFormClosed(new FormClosedEventArgs(CloseReason.UserClosing));
			Dispose();
		}
	}

	/// <summary>A user control of the program.</summary>
	public class XtraUserControl : UserControl
	{
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	/// <summary>A scrollable panel: it scrolls to controls that lie beyond its visible area, as DevExpress's does by default.</summary>
	public class XtraScrollableControl : ScrollableControl
	{
		public XtraScrollableControl() { AutoScroll = true; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public enum LineLocation { Default, Top, Bottom, Left, Right, Center }
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

	/// <summary>A panel with a border.</summary>
	public class PanelControl : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		public new BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; set => base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
	}

	/// <summary>A panel with a caption.</summary>
	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		public string Caption { get => Text; set => Text = value; }
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		/// <summary>Hiding the caption blanks the group box text and keeps the caption.</summary>
		public bool ShowCaption { get => m_bShowCaption; set { m_bShowCaption = value; base.Text = value ? m_szCaption : ""; } }
		bool m_bShowCaption = true;
		string m_szCaption = "";
		public override string Text { get => m_szCaption; set { m_szCaption = value; base.Text = m_bShowCaption ? value : ""; } }
	}

	/// <summary>A text label; a line beside it when LineVisible.</summary>
	public class LabelControl : Label
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public bool AllowHtmlString { get; set; }
		public bool LineVisible { get; set; }
		public LineLocation LineLocation { get; set; }
		public LabelAutoSizeMode AutoSizeMode { get => AutoSize ? LabelAutoSizeMode.Horizontal : LabelAutoSizeMode.None; set => AutoSize = value != LabelAutoSizeMode.None; }
		public new BorderStyles BorderStyle { get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; set => base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (LineVisible) e.Graphics.DrawLine(SystemPens.ControlDark, 0, LineLocation == LineLocation.Bottom ? Height - 1 : Height / 2, Width, LineLocation == LineLocation.Bottom ? Height - 1 : Height / 2);
		}
	}

	/// <summary>A push button; its image may come from an ImageCollection (ImageList with ImageIndex).</summary>
	public class SimpleButton : Button
	{
		public new object ImageList { get; set; }
		public new int ImageIndex { get; set; } = -1;
		protected override void OnCreateControl() { base.OnCreateControl(); Image = Image ?? ImageCollection.GetImage(ImageList, ImageIndex); }
	}

	/// <summary>Message boxes, shown through the Windows Forms MessageBox.</summary>
	public static class XtraMessageBox
	{
		public static DialogResult Show(string szText) => MessageBox.Show(szText);
		public static DialogResult Show(string szText, string szCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon) => MessageBox.Show(szText, szCaption, eButtons, eIcon);
	}
}

namespace DevExpress.LookAndFeel
{
	/// <summary>Look-and-feel settings: kept, they change nothing of the plain Windows Forms painting.</summary>
	public class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
		public string SkinName { get; set; } = "DevExpress Style";
		public void SetSkinStyle(string szSkinName) => SkinName = szSkinName;
	}

	/// <summary>The program-wide look and feel.</summary>
	public class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
		public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
	}
}

namespace DevExpress.Skins
{
	/// <summary>The skins offered by name; they are accepted and not painted.</summary>
	public class SkinManager
	{
		public static SkinManager Default { get; } = new SkinManager();
		public List<SkinContainer> Skins { get; } = new[] { "DevExpress Style", "Office 2007 Blue", "Office 2007 Black", "Money Twins", "Caramel", "Blue" }.Select(s => new SkinContainer(s)).ToList();
		public static void EnableFormSkins() { }
		public static void EnableFormSkinsIfNotVista() { }
	}

	public class SkinContainer
	{
		public SkinContainer(string szSkinName) { SkinName = szSkinName; }
		public string SkinName { get; }
	}
}
