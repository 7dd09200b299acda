// Stand-in for the DevExpress XtraEditors editors (button, combo, spin, date, memo, check, radio, picture, progress,
// list boxes) of the commercial DevExpress library, written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>A text editor with buttons beside it; a click raises ButtonPressed and ButtonClick.</summary>
	public class ButtonEdit : TextEdit
	{
		static readonly string[] s_aszGlyphs = { "", "x", ">", "<", "^", "v", "...", "v", "+", "-", ">", "<", "OK", "+", "-", "R", "U", "X", "?", "X" };
		readonly Panel m_objButtonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };

		public ButtonEdit() { Controls.Add(m_objButtonPanel); }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
		public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)m_objProperties;
		public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
		public event ButtonPressedEventHandler ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }

		/// <summary>False for buttons the inner control shows itself (drop-down arrow, spin buttons).</summary>
		protected virtual bool ShowsButton(EditorButton objButton) => true;

		/// <summary>Puts a Windows Forms button for each shown editor button.</summary>
		void BuildButtons()
		{
			m_objButtonPanel.Controls.Clear();
			foreach (EditorButton objButton in Properties.Buttons.Where(ShowsButton))
			{
				Button objWin = new Button { Dock = DockStyle.Left, Width = 20, Enabled = objButton.Enabled, Padding = Padding.Empty, Font = new Font(FontFamily.GenericSansSerif, 7f), Text = s_aszGlyphs[(int)objButton.Kind] };
				objWin.Click += (s, e) => { if (!Properties.ReadOnly) OnButtonClick(objButton); };
				m_objButtonPanel.Controls.Add(objWin);
				objWin.BringToFront();
			}
			m_objButtonPanel.Width = m_objButtonPanel.Controls.Count * 20;
		}

		/// <summary>Raises the button events for a button.</summary>
		protected virtual void OnButtonClick(EditorButton objButton)
		{
			ButtonPressedEventArgs e = new ButtonPressedEventArgs(objButton);
			Properties.RaiseButtonPressed(this, e);
			Properties.RaiseButtonClick(this, e);
		}
		protected override void OnCreateControl() { BuildButtons(); base.OnCreateControl(); }
	}

	/// <summary>A drop-down list of items around a ComboBox; EditValue is the chosen item (or the typed text).</summary>
	public class ComboBoxEdit : ButtonEdit
	{
		public ComboBoxEdit()
		{
			ComboBox objCombo = (ComboBox)m_objBox;
			objCombo.DropDown += (s, e) => Guarded(SyncItems);
			objCombo.SelectedIndexChanged += (s, e) => { if (!m_bUpdating && objCombo.SelectedIndex >= 0) TakeItem(objCombo.SelectedItem); };
		}
		protected override Control CreateBox() => new ComboBox();
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
		public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)m_objProperties;
		int m_nLastIndex = -1;
		/// <summary>SelectedIndexChanged follows the index: a value outside the items after one outside the items changes nothing.</summary>
		protected override void OnEditValueChanged() { int n = m_nLastIndex; m_nLastIndex = SelectedIndex; if (n >= 0 || m_nLastIndex >= 0) Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty); }
		protected override bool ShowsButton(EditorButton objButton) => objButton.Kind != ButtonPredefines.Combo && objButton.Kind != ButtonPredefines.Down;
		public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
		public event EventHandler SelectedValueChanged { add => Properties.SelectedValueChanged += value; remove => Properties.SelectedValueChanged -= value; }

		public int SelectedIndex
		{
			get => Properties.Items.IndexOf(EditValue);
			set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
		}
		/// <summary>A text that is no item selects the item showing it (the caption of an entry).</summary>
		public object SelectedItem { get => SelectedIndex >= 0 ? EditValue : null; set => EditValue = value is string szText && !Properties.Items.Contains(value) ? Properties.Items.FirstOrDefault(o => Properties.GetDisplayText(o) == szText) ?? value : value; }

		void TakeItem(object objItem) { if (!SetEditValue(objItem)) UpdateDisplay(); }
		/// <summary>Typed text picks the item it names, else it is the value. The text of an item picked in the list is left to
		/// SelectedIndexChanged, which follows it: taken here, its display change would end the combo's text box under the pick.</summary>
		protected override void TakeText(string szText)
		{
			ComboBox objCombo = (ComboBox)m_objBox;
			if (objCombo.SelectedIndex >= 0 && objCombo.GetItemText(objCombo.SelectedItem) == szText) return;
			object objItem = Properties.Items.FirstOrDefault(o => Properties.GetDisplayText(o) == szText);
			TakeItem(objItem ?? (Properties.TextEditStyle == TextEditStyles.Standard ? szText : EditValue));
		}
		void SyncItems()
		{
			ComboBox objCombo = (ComboBox)m_objBox;
			if (objCombo.Items.Cast<object>().SequenceEqual(Properties.Items)) return;
			objCombo.Items.Clear();
			objCombo.Items.AddRange(Properties.Items.ToArray());
		}
		protected override void ShowValue()
		{
			ComboBox objCombo = (ComboBox)m_objBox;
			SyncItems();
			// a value that is no item (e.g. a folder path) is shown as text
			ComboBoxStyle eStyle = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly || SelectedIndex < 0 && EditValue != null ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			if (objCombo.DropDownStyle != eStyle) objCombo.DropDownStyle = eStyle;
			objCombo.Enabled = !Properties.ReadOnly;
			objCombo.SelectedIndex = SelectedIndex;
			if (objCombo.SelectedIndex < 0 && objCombo.DropDownStyle == ComboBoxStyle.DropDown) objCombo.Text = Properties.GetDisplayText(EditValue);
		}
	}

	/// <summary>A number editor around a NumericUpDown; EditValue is a decimal.</summary>
	public class SpinEdit : ButtonEdit
	{
		public SpinEdit()
		{
			NumericUpDown objSpin = (NumericUpDown)m_objBox;
			objSpin.ValueChanged += (s, e) => { if (!m_bUpdating && !SetEditValue(objSpin.Value)) UpdateDisplay(); };
			EditValue = 0m;
		}
		protected override Control CreateBox() => new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
		public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)m_objProperties;
		protected override bool ShowsButton(EditorButton objButton) => false;
		protected override void TakeText(string szText) { }
		public decimal Value { get => Convert.ToDecimal(EditValue ?? 0m); set => EditValue = value; }
		protected override void ShowValue()
		{
			NumericUpDown objSpin = (NumericUpDown)m_objBox;
			RepositoryItemSpinEdit objProps = Properties;
			bool bLimits = objProps.MinValue != 0 || objProps.MaxValue != 0;
			objSpin.Minimum = bLimits ? objProps.MinValue : decimal.MinValue;
			objSpin.Maximum = bLimits ? objProps.MaxValue : decimal.MaxValue;
			objSpin.Increment = objProps.Increment;
			objSpin.ReadOnly = objProps.ReadOnly;
			decimal fValue = EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue);
			objSpin.DecimalPlaces = Math.Max(objSpin.DecimalPlaces, Math.Min(10, (decimal.GetBits(fValue)[3] >> 16) & 0xFF));
			objSpin.Value = Math.Max(objSpin.Minimum, Math.Min(objSpin.Maximum, fValue));
		}
	}

	/// <summary>A date editor around a DateTimePicker; EditValue is a DateTime or null.</summary>
	public class DateEdit : ButtonEdit
	{
		public DateEdit()
		{
			DateTimePicker objPicker = (DateTimePicker)m_objBox;
			objPicker.ValueChanged += (s, e) => { if (!m_bUpdating && !SetEditValue(objPicker.Value)) UpdateDisplay(); };
			// wide enough for a whole date or time beside the picker's own button where no layout gives a size (ribbon editors)
			Width = 125;
		}
		protected override Control CreateBox() => new SpinPicker { Format = DateTimePickerFormat.Short };
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
		public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)m_objProperties;
		protected override bool ShowsButton(EditorButton objButton) => objButton.Kind != ButtonPredefines.Combo && objButton.Kind != ButtonPredefines.Down;
		protected override void TakeText(string szText) { }
		public DateTime DateTime { get => ShownValue is DateTime dtValue ? dtValue : DateTime.MinValue; set => EditValue = value; }
		/// <summary>The value, a time of day (TimeSpan) as today's time.</summary>
		object ShownValue => EditValue is TimeSpan tsValue ? DateTime.Today + tsValue : EditValue;
		/// <summary>The value as shown, also while the editor is not on screen (then its picker has no text yet).</summary>
		public override string Text
		{
			get => ShownValue is DateTime dtValue ? dtValue.ToString(string.IsNullOrEmpty(Properties.Mask.EditMask) ? (PickerFormat == DateTimePickerFormat.Time ? "T" : "d") : Properties.Mask.EditMask) : string.Empty;
			set => base.Text = value;
		}
		/// <summary>The format shown when no mask names one.</summary>
		protected virtual DateTimePickerFormat PickerFormat => DateTimePickerFormat.Short;
		protected override void ShowValue()
		{
			DateTimePicker objPicker = (DateTimePicker)m_objBox;
			string szMask = Properties.Mask.EditMask;
			object objValue = ShownValue;
			objPicker.Enabled = !Properties.ReadOnly;
			objPicker.Format = objValue is DateTime && string.IsNullOrEmpty(szMask) ? PickerFormat : DateTimePickerFormat.Custom;
			objPicker.CustomFormat = objValue is DateTime ? szMask : " ";
			if (objValue is DateTime dtValue) objPicker.Value = dtValue < objPicker.MinDate ? objPicker.MinDate : dtValue;
		}
		/// <summary>
		/// A picker whose spin stops once the mouse button is up, as a DevExpress spin does: a change that opens a dialog (the
		/// table's rebuild) takes the spin's MouseUp, and Mono's picker would go on counting.
		/// </summary>
		class SpinPicker : DateTimePicker
		{
			protected override void OnValueChanged(EventArgs e)
			{
				base.OnValueChanged(e);
				if (MouseButtons == MouseButtons.None) OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			}
		}
	}

	/// <summary>A time editor; EditValue is a DateTime whose time of day counts.</summary>
	public class TimeEdit : DateEdit
	{
		public TimeEdit() { ((DateTimePicker)m_objBox).ShowUpDown = true; Width = 140; }	// a whole "12:00:00 AM" beside the spin
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
		public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)m_objProperties;
		protected override DateTimePickerFormat PickerFormat => DateTimePickerFormat.Time;
		public DateTime Time { get => DateTime; set => DateTime = value; }
	}

	/// <summary>A multi-line text editor.</summary>
	public class MemoEdit : TextEdit
	{
		protected override Control CreateBox() => new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
		public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)m_objProperties;
		protected override void ShowValue() { ((TextBox)m_objBox).ScrollBars = Properties.ScrollBars; base.ShowValue(); }
	}

	/// <summary>A colour editor: shows the colour, its button opens a ColorDialog; EditValue is a Color.</summary>
	public class ColorEdit : ButtonEdit
	{
		public ColorEdit()
		{
			m_objBox.Click += (s, e) => { if (!Properties.ReadOnly) PickColor(); };
			EditValue = Color.Black;
		}
		protected override Control CreateBox() => new Label { BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleLeft };
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
		public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)m_objProperties;
		public Color Color { get => EditValue is Color objColor ? objColor : Color.Empty; set => EditValue = value; }
		protected override void TakeText(string szText) { }
		void PickColor()
		{
			using (ColorDialog objDialog = new ColorDialog { Color = Color, FullOpen = Properties.ShowCustomColors })
				if (objDialog.ShowDialog(this) == DialogResult.OK) Color = objDialog.Color;
		}
		protected override void OnButtonClick(EditorButton objButton) { if (objButton.Kind == ButtonPredefines.Combo) PickColor(); base.OnButtonClick(objButton); }
		protected override void ShowValue() { m_objBox.BackColor = Color; m_objBox.ForeColor = Color.GetBrightness() < 0.5f ? Color.White : Color.Black; m_objBox.Text = Color.Name; }
	}

	/// <summary>An editor whose button drops down a PopupContainerControl.</summary>
	public class PopupContainerEdit : ButtonEdit
	{
		ToolStripDropDown m_objDropDown;
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
		public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)m_objProperties;
		protected override void OnButtonClick(EditorButton objButton)
		{
			if (objButton.Kind == ButtonPredefines.Combo && m_objDropDown?.Visible == true) m_objDropDown.Close();
			else if (objButton.Kind == ButtonPredefines.Combo) ShowPopup();
			base.OnButtonClick(objButton);
		}
		public void ShowPopup()
		{
			if (Properties.PopupControl == null) return;
			m_objDropDown = m_objDropDown ?? new ToolStripDropDown { AutoClose = Properties.CloseOnOuterMouseClick };
			m_objDropDown.Items.Clear();
			m_objDropDown.Items.Add(new DevExpress.XtraBars.LinkHost(Properties.PopupControl) { AutoSize = false, Size = Properties.PopupControl.Size });
			Properties.PopupControl.Visible = true;
			m_objDropDown.Show(this, new Point(0, Height));
		}
	}

	/// <summary>The panel a PopupContainerEdit drops down.</summary>
	public class PopupContainerControl : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		public PopupContainerControl() { Visible = false; }
	}

	/// <summary>A check box; EditValue is a bool.</summary>
	public class CheckEdit : BaseEdit
	{
		readonly CheckBox m_objCheck = new CheckBox { Dock = DockStyle.Fill };
		public CheckEdit()
		{
			Controls.Add(m_objCheck);
			Size = new Size(75, 19);
			m_objCheck.CheckedChanged += (s, e) => { if (!m_bUpdating && !SetEditValue(m_objCheck.Checked)) UpdateDisplay(); };
			EditValue = false;
		}
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
		public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)m_objProperties;
		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;
		protected override void OnEditValueChanged() { CheckedChanged?.Invoke(this, EventArgs.Empty); CheckStateChanged?.Invoke(this, EventArgs.Empty); }
		public bool AutoSizeInLayoutControl { get; set; }
		public bool Checked { get => EditValue is bool bValue && bValue; set => EditValue = value; }
		public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
		protected override void ShowValue()
		{
			m_objCheck.Text = Properties.Caption;
			m_objCheck.AutoCheck = !Properties.ReadOnly;
			m_objCheck.Checked = Checked;
		}
	}

	/// <summary>A group of radio buttons, one a RadioGroupItem; EditValue is the chosen item's Value.</summary>
	public class RadioGroup : BaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
		public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)m_objProperties;
		public event EventHandler SelectedIndexChanged;
		protected override void OnEditValueChanged() => SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		int m_nIndex = -1;
		/// <summary>The chosen item, kept by its position: items may share a Value (all null when made with RadioGroupItem(null, text)).</summary>
		public int SelectedIndex
		{
			get => m_nIndex >= 0 && m_nIndex < Properties.Items.Count && Equals(Properties.Items[m_nIndex].Value, EditValue) ? m_nIndex : Properties.Items.FindIndex(i => Equals(i.Value, EditValue));
			set
			{
				object objValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
				int nOld = SelectedIndex;
				m_nIndex = value;
				if (!Equals(objValue, EditValue)) { if (!SetEditValue(objValue)) m_nIndex = nOld; }
				else if (value != nOld) { UpdateDisplay(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
			}
		}
		void BuildButtons()
		{
			Controls.Clear();
			foreach (RadioGroupItem objItem in Properties.Items)
			{
				RadioButton objRadio = new RadioButton { Text = objItem.Description, Enabled = objItem.Enabled, AutoCheck = false };
				int nItem = Controls.Count;
				objRadio.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = nItem; };
				Controls.Add(objRadio);
			}
			LayoutButtons();
		}
		/// <summary>Lays the buttons out in Properties.Columns columns (0: one column when there is room, else one row).</summary>
		void LayoutButtons()
		{
			int nCount = Controls.Count;
			if (nCount == 0) return;
			int nColumns = Properties.Columns > 0 ? Math.Min(Properties.Columns, nCount) : (ClientSize.Height >= nCount * 20 ? 1 : nCount);
			int nRows = (nCount + nColumns - 1) / nColumns, nWidth = ClientSize.Width / nColumns, nHeight = Math.Max(ClientSize.Height / nRows, 17);
			for (int i = 0; i < nCount; i++) Controls[i].Bounds = new Rectangle(i % nColumns * nWidth + 2, i / nColumns * nHeight, nWidth - 2, nHeight);
		}
		protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutButtons(); }
		protected override void ShowValue()
		{
			if (!Controls.Cast<Control>().Select(c => c.Text).SequenceEqual(Properties.Items.Select(i => i.Description))) BuildButtons();
			int nIndex = SelectedIndex;
			for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == nIndex;
		}
	}

	/// <summary>A picture editor around a PictureBox; EditValue is the Image.</summary>
	public class PictureEdit : BaseEdit
	{
		readonly PictureBox m_objPicture = new PictureBox { Dock = DockStyle.Fill };
		public PictureEdit() { Controls.Add(m_objPicture); }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
		public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)m_objProperties;
		public Image Image { get => EditValue as Image; set => EditValue = value; }
		public bool ShowToolTips { get; set; }
		protected override void ShowValue()
		{
			m_objPicture.Image = Image;
			m_objPicture.SizeMode = Properties.SizeMode == PictureSizeMode.Zoom || Properties.SizeMode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom
				: Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
		}
	}

	/// <summary>A progress bar; EditValue is the position.</summary>
	public class ProgressBarControl : BaseEdit
	{
		protected readonly ProgressBar m_objBar = new ProgressBar { Dock = DockStyle.Fill };
		public ProgressBarControl() { Controls.Add(m_objBar); EditValue = 0; }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
		public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)m_objProperties;
		public int Position { get => Convert.ToInt32(EditValue); set => EditValue = value; }
		public void Increment(int nStep) => Position += nStep;
		public void Reset() => Position = Properties.Minimum;
		protected override void ShowValue()
		{
			m_objBar.Minimum = Properties.Minimum;
			m_objBar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
			m_objBar.Value = Math.Max(m_objBar.Minimum, Math.Min(m_objBar.Maximum, Position));
		}
	}

	/// <summary>A progress bar that runs while work of unknown length goes on.</summary>
	public class MarqueeProgressBarControl : BaseEdit
	{
		public MarqueeProgressBarControl() { Controls.Add(new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee }); }
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
		public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)m_objProperties;
	}

	public enum HighlightStyle { Default, Standard, Skinned }

	/// <summary>A list box.</summary>
	public class ListBoxControl : ListBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		public HighlightStyle HighlightedItemStyle { get; set; }
		/// <summary>The selected item's value; without a data source the selected item itself, as DevExpress's list box answers.</summary>
		public new object SelectedValue => DataSource == null ? SelectedItem : base.SelectedValue;
	}

	/// <summary>An item of an ImageListBoxControl.</summary>
	public class ImageListBoxItem
	{
		public ImageListBoxItem(object objValue) { Value = objValue; }
		public object Value { get; }
		public int ImageIndex { get; set; } = -1;
		public override string ToString() => Convert.ToString(Value);
	}

	/// <summary>A list box whose items show an image of its ImageList.</summary>
	public class ImageListBoxControl : ListBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		public ImageListBoxControl() { DrawMode = DrawMode.OwnerDrawFixed; ItemHeight = 18; }
		public object ImageList { get; set; }
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0) return;
			object objItem = Items[e.Index];
			Image objImage = DevExpress.Utils.ImageCollection.GetImage(ImageList, (objItem as ImageListBoxItem)?.ImageIndex ?? -1);
			if (objImage != null) e.Graphics.DrawImage(objImage, e.Bounds.Left, e.Bounds.Top, 16, 16);
			TextRenderer.DrawText(e.Graphics, objItem.ToString(), e.Font, new Point(e.Bounds.Left + 18, e.Bounds.Top + 1), e.ForeColor);
		}
	}

	/// <summary>An item of a CheckedListBoxControl, read and set through the list.</summary>
	public class CheckedListBoxItem
	{
		readonly CheckedListBox m_objOwner;
		readonly int m_nIndex;
		internal CheckedListBoxItem(CheckedListBox objOwner, int nIndex) { m_objOwner = objOwner; m_nIndex = nIndex; }
		public CheckState CheckState { get => m_objOwner.GetItemCheckState(m_nIndex); set => m_objOwner.SetItemCheckState(m_nIndex, value); }
	}

	/// <summary>A list of check boxes.</summary>
	public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		public CheckedListBoxControl() { CheckOnClick = true; Items = new CheckedListBoxItemCollection(this); }
		public new CheckedListBoxItemCollection Items { get; }

		/// <summary>The items of the list, each with its check state.</summary>
		public class CheckedListBoxItemCollection
		{
			readonly CheckedListBoxControl m_objOwner;
			internal CheckedListBoxItemCollection(CheckedListBoxControl objOwner) { m_objOwner = objOwner; }
			CheckedListBox.ObjectCollection Base => ((CheckedListBox)m_objOwner).Items;
			public int Count => Base.Count;
			/// <summary>Adds the item in a holder of its own, so that equal items (two series of one name) keep a check state each, as DevExpress's list does.</summary>
			public int Add(object objValue) => Base.Add(new ItemHolder(objValue));
			public CheckedListBoxItem this[int nIndex] => new CheckedListBoxItem(m_objOwner, nIndex);
		}

		/// <summary>An added item; the base list's check states follow the holder, not the item's equality; shows the item's text.</summary>
		sealed class ItemHolder
		{
			internal ItemHolder(object objValue) { Value = objValue; }
			internal object Value { get; }
			public override string ToString() => Convert.ToString(Value);
		}
	}

	/// <summary>A button with a drop-down.</summary>
	public class DropDownButton : Button { }
}
