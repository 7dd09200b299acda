// Stand-in for DevExpress.XtraEditors.Repository (repository items that configure editors) of the commercial DevExpress library,
// written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>The settings of an editor; grids and bars make their editors from it (CreateEditor) and show values with GetDisplayText.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		/// <summary>The editor that made this item as its own; it shows settings changed later.</summary>
		internal BaseEdit m_objOwner;
		bool m_bReadOnly;

		/// <summary>
		/// BeginInit and EndInit do nothing in this stub, so settings take effect as each is
		/// assigned; in DevExpress they hold back updates of the item until EndInit.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
		public string Name { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public bool ReadOnly { get => m_bReadOnly; set { m_bReadOnly = value; m_objOwner?.UpdateDisplay(); } }
		public bool AutoHeight { get; set; } = true;
		public string NullText { get; set; } = "";
		public BorderStyles BorderStyle { get; set; }
		public bool AllowHtmlString { get; set; }
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event CustomDisplayTextEventHandler CustomDisplayText;
		public event EventHandler Leave;
		public event System.Windows.Forms.KeyPressEventHandler KeyPress;
		internal void RaiseEditValueChanged(object objSender) => EditValueChanged?.Invoke(objSender, EventArgs.Empty);
		internal void RaiseEditValueChanging(object objSender, ChangingEventArgs e) => EditValueChanging?.Invoke(objSender, e);
		internal void RaiseLeave(object objSender, EventArgs e) => Leave?.Invoke(objSender, e);
		internal void RaiseKeyPress(object objSender, System.Windows.Forms.KeyPressEventArgs e) => KeyPress?.Invoke(objSender, e);

		/// <summary>False for a value the editor's rules (e.g. its mask) refuse.</summary>
		public virtual bool IsValid(object objValue) => true;

		/// <summary>The text shown for a value.</summary>
		public virtual string GetDisplayText(object objValue)
		{
			string szText = objValue == null || objValue is DBNull ? NullText : Convert.ToString(objValue);
			if (CustomDisplayText == null) return szText;
			CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(szText);
			CustomDisplayText(this, e);
			return e.DisplayText;
		}

		/// <summary>A new editor configured by this item.</summary>
		public BaseEdit CreateEditor()
		{
			BaseEdit objEdit = CreateEditorCore();
			objEdit.m_objProperties = this;
			return objEdit;
		}
		protected virtual BaseEdit CreateEditorCore() => new BaseEdit();
	}

	/// <summary>Settings of a TextEdit.</summary>
	public class RepositoryItemTextEdit : RepositoryItem
	{
		public TextEditStyles TextEditStyle { get; set; }
		public char PasswordChar { get; set; }
		public MaskProperties Mask { get; } = new MaskProperties();
		protected override BaseEdit CreateEditorCore() => new TextEdit();
		public override bool IsValid(object objValue) => Mask.IsValid(objValue);
		public override string GetDisplayText(object objValue) =>
			Mask.UseMaskAsDisplayFormat && Mask.MaskType != MaskType.RegEx && objValue is IFormattable objF && !string.IsNullOrEmpty(Mask.EditMask)
				? base.GetDisplayText(objF.ToString(Mask.EditMask, null)) : base.GetDisplayText(objValue);
	}

	/// <summary>Settings of a ButtonEdit: its buttons and their events.</summary>
	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public event ButtonPressedEventHandler ButtonClick;
		public event ButtonPressedEventHandler ButtonPressed;
		internal void RaiseButtonClick(object objSender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(objSender, e);
		internal void RaiseButtonPressed(object objSender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(objSender, e);
		protected override BaseEdit CreateEditorCore() => new ButtonEdit();
	}

	/// <summary>The repository items a grid or tree holds for its columns.</summary>
	public class RepositoryItemCollection : List<RepositoryItem> { }

	/// <summary>The items of a combo box.</summary>
	public class ComboBoxItemCollection : List<object>
	{
		public new int Add(object objItem) { base.Add(objItem); return Count - 1; }
	}

	/// <summary>Settings of a ComboBoxEdit.</summary>
	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;
		internal void RaiseSelectedIndexChanged(object objSender, EventArgs e) { SelectedIndexChanged?.Invoke(objSender, e); SelectedValueChanged?.Invoke(objSender, e); }
		/// <summary>
		/// BeginUpdate and EndUpdate do nothing in this stub, so each change to the items or
		/// settings shows at once; in DevExpress, BeginUpdate holds back updates until the matching
		/// EndUpdate call.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
		protected override BaseEdit CreateEditorCore() => new ComboBoxEdit();
	}

	/// <summary>Settings of a combo box of recent entries (the program fills its Items).</summary>
	public class RepositoryItemMRUEdit : RepositoryItemComboBox { }

	/// <summary>Settings of a SpinEdit (no limits while both are 0).</summary>
	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }
		public decimal Increment { get; set; } = 1m;
		protected override BaseEdit CreateEditorCore() => new SpinEdit();
	}

	/// <summary>Settings of a DateEdit.</summary>
	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public bool ShowToday { get; set; } = true;
		public DefaultBoolean AllowNullInput { get; set; }
		public RepositoryItemTimeEdit VistaTimeProperties => m_objVistaTime ?? (m_objVistaTime = new RepositoryItemTimeEdit());
		RepositoryItemTimeEdit m_objVistaTime;
		public override string GetDisplayText(object objValue) =>
			objValue is DateTime dtValue ? base.GetDisplayText(dtValue.ToString(string.IsNullOrEmpty(Mask.EditMask) ? "d" : Mask.EditMask)) : base.GetDisplayText(objValue);
		protected override BaseEdit CreateEditorCore() => new DateEdit();
	}

	/// <summary>Settings of a TimeEdit.</summary>
	public class RepositoryItemTimeEdit : RepositoryItemDateEdit
	{
		public override string GetDisplayText(object objValue) =>
			objValue is DateTime dtValue && string.IsNullOrEmpty(Mask.EditMask) ? base.GetDisplayText(dtValue.ToString("T")) : base.GetDisplayText(objValue);
		protected override BaseEdit CreateEditorCore() => new TimeEdit();
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public System.Windows.Forms.ScrollBars ScrollBars { get; set; } = System.Windows.Forms.ScrollBars.Vertical;
		protected override BaseEdit CreateEditorCore() => new MemoEdit();
	}

	public class RepositoryItemColorEdit : RepositoryItemButtonEdit
	{
		public bool ShowCustomColors { get; set; } = true;
		public bool ShowSystemColors { get; set; } = true;
		public bool ShowWebColors { get; set; } = true;
		public bool ShowPopupShadow { get; set; } = true;
		public bool ShowColorDialog { get; set; } = true;
		protected override BaseEdit CreateEditorCore() => new ColorEdit();
	}

	public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
	{
		public PopupContainerControl PopupControl { get; set; }
		public bool CloseOnLostFocus { get; set; } = true;
		public bool CloseOnOuterMouseClick { get; set; } = true;
		public bool PopupSizeable { get; set; } = true;
		public bool ShowPopupCloseButton { get; set; } = true;
		protected override BaseEdit CreateEditorCore() => new PopupContainerEdit();
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string m_szCaption = "";
		public string Caption { get => m_szCaption; set { m_szCaption = value ?? ""; m_objOwner?.UpdateDisplay(); } }
		public CheckStyles CheckStyle { get; set; }
		public override string GetDisplayText(object objValue) => objValue is bool bValue ? (bValue ? "Checked" : "Unchecked") : base.GetDisplayText(objValue);
		protected override BaseEdit CreateEditorCore() => new CheckEdit();
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
		public int Columns { get; set; }
		public override string GetDisplayText(object objValue) => Items.Find(i => Equals(i.Value, objValue))?.Description ?? base.GetDisplayText(objValue);
		protected override BaseEdit CreateEditorCore() => new RadioGroup();
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public PictureSizeMode SizeMode { get; set; }
		protected override BaseEdit CreateEditorCore() => new PictureEdit();
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		public int Minimum { get; set; }
		public int Maximum { get; set; } = 100;
		public bool PercentView { get; set; } = true;
		protected override BaseEdit CreateEditorCore() => new ProgressBarControl();
	}

	public class RepositoryItemMarqueeProgressBar : RepositoryItem
	{
		protected override BaseEdit CreateEditorCore() => new MarqueeProgressBarControl();
	}
}

namespace DevExpress.Utils
{
	public enum FormatType { None, Numeric, DateTime, Custom }

	/// <summary>A format for the text of a value.</summary>
	public class FormatInfo
	{
		string m_szFormatString = "";
		public FormatType FormatType { get; set; }
		public string FormatString { get => m_szFormatString; set { m_szFormatString = value; if (Changed != null) Changed(); } }
		/// <summary>Told when the format string changes (a grid column then sizes itself again to its cells' new text).</summary>
		internal Action Changed;
		public string Format(object objValue) => string.IsNullOrEmpty(FormatString) || !(objValue is IFormattable objF) ? Convert.ToString(objValue) : objF.ToString(FormatString, null);
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

	/// <summary>The input rule of a text editor, checked when the editor is left.</summary>
	public class MaskProperties
	{
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; } = "";
		public bool UseMaskAsDisplayFormat { get; set; }
		public bool BeepOnError { get; set; }
		public bool ShowPlaceHolders { get; set; } = true;

		/// <summary>True when the value's text meets the mask (an empty value always does).</summary>
		public bool IsValid(object objValue)
		{
			string szText = Convert.ToString(objValue);
			if (string.IsNullOrEmpty(szText) || objValue is IFormattable && !(objValue is string)) return true;
			switch (MaskType)
			{
				case MaskType.Numeric: return double.TryParse(szText, out _);
				case MaskType.DateTime: case MaskType.DateTimeAdvancingCaret: return DateTime.TryParse(szText, out _);
				case MaskType.RegEx: case MaskType.Regular: return System.Text.RegularExpressions.Regex.IsMatch(szText, "^(?:" + EditMask + ")$");
				default: return true;
			}
		}
	}
}
