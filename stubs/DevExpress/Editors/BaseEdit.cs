// Stand-in for the DevExpress XtraEditors base editor (EditValue and its events) of the commercial DevExpress library,
// written for ValdeFen from its callers; nothing is taken from the maker.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>An editor: keeps its EditValue, asks before a change (EditValueChanging, cancellable) and tells after it
	/// (EditValueChanged); its repository item (Properties) configures it.</summary>
	public class BaseEdit : Control
	{
		ErrorProvider m_objErrorProvider;
		internal RepositoryItem m_objProperties;
		object m_objEditValue;
		/// <summary>True while the editor writes its own display, so that the display's events are not taken as input.</summary>
		protected bool m_bUpdating;
		/// <summary>Set while the editor edits a cell in place: ends the edit, committing (true) or dropping the value.</summary>
		internal Action<bool> m_objEndInPlace;

		public BaseEdit() { m_objProperties = CreateRepositoryItem(); m_objProperties.m_objOwner = this; }
		protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
		public RepositoryItem Properties => m_objProperties;

		public event EventHandler EditValueChanged { add => m_objProperties.EditValueChanged += value; remove => m_objProperties.EditValueChanged -= value; }
		public event ChangingEventHandler EditValueChanging { add => m_objProperties.EditValueChanging += value; remove => m_objProperties.EditValueChanging -= value; }
		public event CustomDisplayTextEventHandler CustomDisplayText { add => m_objProperties.CustomDisplayText += value; remove => m_objProperties.CustomDisplayText -= value; }
		/// <summary>Raised when the Validating handlers refused the value; the handler sets the error text shown.</summary>
		public event InvalidValueExceptionEventHandler InvalidValue;

		public virtual object EditValue
		{
			get => m_objEditValue;
			set => SetEditValue(value);
		}

		/// <summary>Sets the value after the Changing handlers agreed; false when one cancelled (the display shows the old value again).</summary>
		protected bool SetEditValue(object objValue)
		{
			if (Equals(objValue, m_objEditValue)) return true;
			ChangingEventArgs e = new ChangingEventArgs(m_objEditValue, objValue);
			m_objProperties.RaiseEditValueChanging(this, e);
			if (!e.Cancel) m_objEditValue = e.NewValue;
			UpdateDisplay();
			if (e.Cancel) return false;
			m_objProperties.RaiseEditValueChanged(this);
			OnEditValueChanged();
			return true;
		}
		/// <summary>Shows a value set from outside (a bar item's value), without the events of a user's change.</summary>
		internal void ShowEditValue(object objValue) { m_objEditValue = objValue; UpdateDisplay(); }
		/// <summary>Raises the editor's own events that follow a value change.</summary>
		protected virtual void OnEditValueChanged() { }

		/// <summary>Shows the current value and properties, guarded against the display's own events.</summary>
		protected internal void UpdateDisplay() => Guarded(ShowValue);
		/// <summary>Puts the current value and properties into the display.</summary>
		protected virtual void ShowValue() { }

		/// <summary>Runs the display update guarded against its own events.</summary>
		protected void Guarded(Action objAction)
		{
			if (m_bUpdating) return;
			m_bUpdating = true;
			try { objAction(); } finally { m_bUpdating = false; }
		}

		protected override void OnCreateControl() { base.OnCreateControl(); UpdateDisplay(); }

		/// <summary>A refused value (Validating cancelled or the mask not met) raises InvalidValue and shows its error text.</summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			if (!e.Cancel && m_objProperties.IsValid(EditValue)) { m_objErrorProvider?.SetError(this, ""); return; }
			e.Cancel = true;
			InvalidValueExceptionEventArgs objArgs = new InvalidValueExceptionEventArgs("Invalid value");
			InvalidValue?.Invoke(this, objArgs);
			(m_objErrorProvider = m_objErrorProvider ?? new ErrorProvider()).SetError(this, objArgs.ErrorText);
		}
		/// <summary>Focus goes on to the inner control that takes the input.</summary>
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Controls.Count > 0) Controls[0].Focus(); }
		protected override void OnLeave(EventArgs e) { base.OnLeave(e); m_objProperties.RaiseLeave(this, e); }
		protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); m_objProperties.RaiseKeyPress(this, e); }

		/// <summary>In place, Enter commits and Escape drops the edit, and the host takes the focus back.</summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (m_objEndInPlace == null || (keyData != Keys.Enter && keyData != Keys.Escape)) return base.ProcessDialogKey(keyData);
			Control objHost = Parent;
			m_objEndInPlace(keyData == Keys.Enter);
			objHost.Focus();
			return true;
		}
	}

	/// <summary>A one-line text editor around a TextBox.</summary>
	public class TextEdit : BaseEdit
	{
		/// <summary>The Windows Forms control that shows and takes the value.</summary>
		protected readonly Control m_objBox;

		public TextEdit()
		{
			m_objBox = CreateBox();
			m_objBox.Dock = DockStyle.Fill;
			Controls.Add(m_objBox);
			Size = new Size(100, 20);
			m_objBox.TextChanged += (s, e) => { if (!m_bUpdating) TakeText(m_objBox.Text); };
			m_objBox.KeyDown += (s, e) => OnKeyDown(e);
			m_objBox.KeyPress += (s, e) => OnKeyPress(e);
			m_objBox.LostFocus += (s, e) => UpdateDisplay();
		}
		protected virtual Control CreateBox() => new TextBox();
		protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
		public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)m_objProperties;

		public override string Text { get => m_objBox.Text; set => EditValue = value; }

		/// <summary>Takes typed text as the new value.</summary>
		protected virtual void TakeText(string szText) { if (!SetEditValue(szText)) UpdateDisplay(); }

		protected override void ShowValue()
		{
			RepositoryItemTextEdit objProps = (RepositoryItemTextEdit)m_objProperties;
			TextBox objBox = (TextBox)m_objBox;
			objBox.ReadOnly = objProps.ReadOnly || objProps.TextEditStyle != TextEditStyles.Standard;
			if (objProps.PasswordChar != '\0') objBox.PasswordChar = objProps.PasswordChar;
			string szText = m_objBox.Focused && EditValue is string szValue ? szValue : objProps.GetDisplayText(EditValue);
			if (m_objBox.Text != szText && !(m_objBox.Focused && StandsFor(m_objBox.Text, EditValue))) m_objBox.Text = szText;
		}

		/// <summary>True when the text being typed stands for the number (an unfinished one, as "0." or "-", for its digits so far):
		/// the user's text and caret then stay.</summary>
		static bool StandsFor(string szText, object objValue)
		{
			if (!(objValue is double || objValue is float || objValue is decimal || objValue is int || objValue is long)) return false;
			double fValue = Convert.ToDouble(objValue);
			return (double.TryParse(szText, out double fText) || double.TryParse(szText + "0", out fText)) && Math.Abs(fText - fValue) <= 1e-9 * Math.Max(1, Math.Abs(fValue));
		}
	}
}
