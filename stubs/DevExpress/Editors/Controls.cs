// Stand-in for DevExpress.XtraEditors.Controls (event arguments, buttons, items, enums) of the commercial DevExpress library,
// written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear }
	public enum EditValueChangedFiringMode { Default, Buffered }
	public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
	public enum CheckStyles { Standard, Radio }

	/// <summary>A value change that a handler may cancel.</summary>
	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object objOldValue, object objNewValue) { OldValue = objOldValue; NewValue = objNewValue; }
		public object OldValue { get; }
		public object NewValue { get; set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	/// <summary>A button beside the text of a button edit.</summary>
	public class EditorButton
	{
		public EditorButton() { }
		public EditorButton(ButtonPredefines eKind) { Kind = eKind; }
		public ButtonPredefines Kind { get; set; } = ButtonPredefines.Ellipsis;
		public bool Enabled { get; set; } = true;
	}

	/// <summary>The buttons of a button edit.</summary>
	public class EditorButtonCollection : List<EditorButton> { }

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton objButton) { Button = objButton; }
		public EditorButton Button { get; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	/// <summary>A value the editor refused; the handler sets the text shown.</summary>
	public class InvalidValueExceptionEventArgs : EventArgs
	{
		public InvalidValueExceptionEventArgs(string szErrorText) { ErrorText = szErrorText; }
		public string ErrorText { get; set; }
	}
	public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

	/// <summary>The text an editor shows for a value; the handler may change it.</summary>
	public class CustomDisplayTextEventArgs : EventArgs
	{
		public CustomDisplayTextEventArgs(string szDisplayText) { DisplayText = szDisplayText; }
		public string DisplayText { get; set; }
	}
	public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

	/// <summary>An item of a RadioGroup.</summary>
	public class RadioGroupItem
	{
		public RadioGroupItem() { }
		public RadioGroupItem(object objValue, string szDescription, bool bEnabled = true) { Value = objValue; Description = szDescription; Enabled = bEnabled; }
		public object Value { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; } = true;
	}

	public class RadioGroupItemCollection : List<RadioGroupItem> { }
}
