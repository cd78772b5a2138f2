/*
 * Stand-in for DevExpress (DevExpress.XtraEditors editors): each editor hosts a WinForms control
 * (TextBox, NumericUpDown, DateTimePicker, ComboBox, CheckBox, radio buttons, ListBox,
 * ProgressBar) and keeps a typed EditValue in step with it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	#region BaseEdit

	/// <summary>An editor: a control that hosts one WinForms control and holds the edited value in
	/// EditValue. Its settings object (Properties) is created from the class registered under
	/// EditorTypeName.</summary>
	public abstract class BaseEdit : Panel, ISupportInitialize
	{
		private static ErrorProvider _ErrorProvider;
		private readonly RepositoryItem _Properties;
		private object _EditValue;
		private string _ErrorText;
		private bool _Syncing;

		public event EventHandler EditValueChanged;

		static BaseEdit()
		{
			var editors = EditorRegistrationInfo.Default.Editors;
			editors.Add(new EditorClassInfo("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("HyperLinkEdit", typeof(HyperLinkEdit), typeof(RepositoryItemHyperLinkEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("ColorEdit", typeof(ColorEdit), typeof(RepositoryItemColorEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox), null, null, true, null));
			editors.Add(new EditorClassInfo("LookUpEdit", typeof(LookUpEdit), typeof(RepositoryItemLookUpEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit), null, null, true, null));
			editors.Add(new EditorClassInfo("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup), null, null, true, null));
			editors.Add(new EditorClassInfo("ProgressBarControl", typeof(ProgressBarControl), typeof(RepositoryItemProgressBar), null, null, true, null));
			editors.Add(new EditorClassInfo("MarqueeProgressBarControl", typeof(MarqueeProgressBarControl), typeof(RepositoryItemMarqueeProgressBar), null, null, true, null));
		}

		protected BaseEdit()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			_Properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName, DefaultPropertiesType);
			_Properties.OwnerEdit = this;
			_Properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
			InplaceType = InplaceType.Standalone;
			InnerControl = CreateInnerControl();
			if (InnerControl != null)
			{
				InnerControl.Dock = DockStyle.Fill;
				Controls.Add(InnerControl);
				InnerControl.KeyDown += (s, e) => OnKeyDown(e);
				InnerControl.KeyUp += (s, e) => OnKeyUp(e);
				InnerControl.KeyPress += (s, e) => OnKeyPress(e);
				InnerControl.Click += (s, e) => OnClick(e);
				InnerControl.DoubleClick += (s, e) => OnDoubleClick(e);
				InnerControl.MouseUp += (s, e) => OnMouseUp(e);
			}
			SuperToolTip.Attach(InnerControl ?? this, () => SuperTip);
			OnPropertiesChanged();
		}

		/// <summary>The name the settings class is registered under.</summary>
		public virtual string EditorTypeName { get { return "TextEdit"; } }

		/// <summary>The settings class used when nothing is registered under EditorTypeName.</summary>
		protected virtual Type DefaultPropertiesType { get { return typeof(RepositoryItemTextEdit); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItem Properties { get { return _Properties; } }

		/// <summary>The hosted WinForms control.</summary>
		protected internal Control InnerControl { get; private set; }

		public SuperToolTip SuperTip { get; set; }
		public InplaceType InplaceType { get; set; }
		public bool IsModified { get; set; }
		public object OldEditValue { get; private set; }

		public virtual object EditValue { get { return _EditValue; } set { SetEditValue(value, true); } }

		/// <summary>The error shown beside the editor; empty or null removes it.</summary>
		public string ErrorText
		{
			get { return _ErrorText; }
			set
			{
				_ErrorText = value;
				// This stub shows the error through one ErrorProvider that all editors share,
				// placed beside the editor, unlike DevExpress, which draws the error icon inside
				// the editor's own bounds.
				if (_ErrorProvider == null) _ErrorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
				_ErrorProvider.SetError(this, value ?? string.Empty);
			}
		}

		public override string Text { get { return Properties.GetDisplayText(EditValue); } set { EditValue = value; } }

		protected override Size DefaultSize { get { return new Size(100, 20); } }

		public void BeginInit() { Properties.BeginUpdate(); }

		public void EndInit() { Properties.EndUpdate(); }

		/// <summary>Turns an assigned value into the editor's value type.</summary>
		protected virtual object ConvertEditValue(object value) { return value == DBNull.Value ? null : value; }

		/// <summary>Shows the value in the hosted control.</summary>
		protected virtual void UpdateInnerControl() { }

		/// <summary>Applies the settings to the hosted control.</summary>
		protected virtual void OnPropertiesChanged()
		{
			if (InnerControl == null) return;
			Properties.Appearance.ApplyTo(InnerControl);
			ApplyReadOnly(Properties.ReadOnly);
			SyncInner();
		}

		protected virtual void ApplyReadOnly(bool readOnly) { }

		protected void SyncInner()
		{
			if (_Syncing) return;
			_Syncing = true;
			try
			{
				UpdateInnerControl();
			}
			finally
			{
				_Syncing = false;
			}
		}

		/// <summary>Called by the hosted control when the user changed the value.</summary>
		protected void OnInnerValueChanged(object value)
		{
			if (_Syncing) return;
			_Syncing = true;
			try
			{
				SetEditValue(value, false);
				IsModified = true;
			}
			finally
			{
				_Syncing = false;
			}
		}

		private void SetEditValue(object value, bool updateInner)
		{
			value = ConvertEditValue(value);
			bool changed = !Equals(value, _EditValue);
			OldEditValue = _EditValue;
			_EditValue = value;
			if (updateInner) SyncInner();
			if (changed) OnEditValueChanged();
		}

		protected virtual void OnEditValueChanged()
		{
			OnTextChanged(EventArgs.Empty);
			if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
			Properties.RaiseEditValueChanged(this);
		}

		protected virtual Control CreateInnerControl() { return null; }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			PerformLayout();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (InnerControl != null && InnerControl.CanFocus) InnerControl.Focus();
		}

		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(true); }
	}

	#endregion

	#region Text editors

	public class TextEdit : BaseEdit
	{
		public override string EditorTypeName { get { return "TextEdit"; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

		protected TextBox TextBox { get { return InnerControl as TextBox; } }

		protected override Control CreateInnerControl()
		{
			var textBox = new TextBox();
			textBox.TextChanged += delegate { OnInnerValueChanged(textBox.Text); };
			textBox.Enter += delegate { if (!Properties.AppearanceFocused.BackColor.IsEmpty) textBox.BackColor = Properties.AppearanceFocused.BackColor; };
			textBox.Leave += delegate
			{
				textBox.BackColor = Properties.Appearance.BackColor.IsEmpty ? SystemColors.Window : Properties.Appearance.BackColor;
				SyncInner();
			};
			return textBox;
		}

		protected override void OnPropertiesChanged()
		{
			var textBox = TextBox;
			if (textBox != null)
			{
				// A MaxLength of 0 becomes the TextBox limit of 32767 characters here, unlike
				// DevExpress, where 0 means the length is not limited.
				textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
				textBox.CharacterCasing = Properties.CharacterCasing;
				if (Properties.PasswordChar != '\0') textBox.PasswordChar = Properties.PasswordChar;
				textBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
			}
			base.OnPropertiesChanged();
		}

		protected override void ApplyReadOnly(bool readOnly)
		{
			if (TextBox != null) TextBox.ReadOnly = readOnly;
		}

		protected override void UpdateInnerControl()
		{
			if (TextBox == null) return;
			string text = TextBox.Focused ? Convert.ToString(EditValue) : Properties.GetDisplayText(EditValue);
			if (TextBox.Text != text) TextBox.Text = text;
		}
	}

	public class MemoEdit : TextEdit
	{
		public override string EditorTypeName { get { return "MemoEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemMemoEdit); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

		protected override Control CreateInnerControl()
		{
			var textBox = (TextBox)base.CreateInnerControl();
			textBox.Multiline = true;
			textBox.AutoSize = false;
			textBox.AcceptsReturn = true;
			return textBox;
		}

		protected override void OnPropertiesChanged()
		{
			if (TextBox != null)
			{
				TextBox.WordWrap = Properties.WordWrap;
				TextBox.ScrollBars = Properties.ScrollBars;
			}
			base.OnPropertiesChanged();
		}

		protected override Size DefaultSize { get { return new Size(100, 96); } }
	}

	/// <summary>A text editor with buttons at its right; a click raises ButtonClick.</summary>
	public class ButtonEdit : TextEdit
	{
		private FlowLayoutPanel _ButtonPanel;

		public event ButtonPressedEventHandler ButtonClick;

		public ButtonEdit()
		{
			_ButtonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
			Controls.Add(_ButtonPanel);
			_ButtonPanel.BringToFront();
			InnerControl.BringToFront();
			RebuildButtons();
		}

		public override string EditorTypeName { get { return "ButtonEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemButtonEdit); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		/// <summary>Buttons that the hosted control draws itself (a combo box's arrow) are not added.</summary>
		protected virtual bool ShowsButton(EditorButton button) { return button.Visible; }

		/// <summary>Called when one of the editor's buttons is clicked; raises ButtonClick.</summary>
		protected virtual void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
		{
			Properties.RaiseButtonClick(this, buttonInfo.Button);
			if (ButtonClick != null) ButtonClick(this, new ButtonPressedEventArgs(buttonInfo.Button));
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			RebuildButtons();
			if (TextBox != null) TextBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
		}

		private void RebuildButtons()
		{
			if (_ButtonPanel == null) return;
			_ButtonPanel.Controls.Clear();
			foreach (var editorButton in Properties.Buttons.Where(ShowsButton).ToList())
			{
				var current = editorButton;
				var button = new Button
				{
					Width = 20,
					Height = 18,
					Margin = Padding.Empty,
					Padding = Padding.Empty,
					Image = current.Image ?? GlyphImage(current.GlyphText),
					Enabled = current.Enabled && Enabled,
					TabStop = false,
				};
				button.Click += delegate { OnClickButton(new EditorButtonObjectInfoArgs(current)); };
				_ButtonPanel.Controls.Add(button);
			}
		}

		/// <summary>A small image of a button's glyph text (Mono draws no text on buttons this small).</summary>
		private Image GlyphImage(string text)
		{
			var image = new Bitmap(14, 14);
			using (var graphics = Graphics.FromImage(image))
			{
				TextRenderer.DrawText(graphics, text, new Font(Font.FontFamily, 7f), new Rectangle(0, 0, 14, 14), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
			}
			return image;
		}
	}

	public class HyperLinkEdit : ButtonEdit
	{
		private LinkLabel _Link;

		public event OpenLinkEventHandler OpenLink;

		public override string EditorTypeName { get { return "HyperLinkEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemHyperLinkEdit); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

		protected override Control CreateInnerControl()
		{
			_Link = new LinkLabel { AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
			_Link.LinkClicked += delegate { ShowBrowser(); };
			return _Link;
		}

		/// <summary>Raises OpenLink and, unless a handler handled it, opens the link with the system.</summary>
		public void ShowBrowser()
		{
			var args = new OpenLinkEventArgs(EditValue);
			bool handled = Properties.RaiseOpenLink(this, args);
			if (OpenLink != null) OpenLink(this, args);
			if (handled || args.Handled || args.EditValue == null) return;
			try
			{
				Process.Start(args.EditValue.ToString());
			}
			catch (Exception)
			{
				// No program is registered for the link.
			}
		}

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if (_Link != null)
			{
				Properties.Appearance.ApplyTo(_Link);
				if (!Properties.Appearance.BackColor.IsEmpty) BackColor = Properties.Appearance.BackColor;
			}
		}

		protected override void UpdateInnerControl()
		{
			if (_Link != null) _Link.Text = string.IsNullOrEmpty(Properties.Caption) ? Convert.ToString(EditValue) : Properties.Caption;
		}
	}

	/// <summary>A numeric editor. EditValue is always a decimal: assigned numbers and texts are converted.</summary>
	public class SpinEdit : ButtonEdit
	{
		private NumericUpDown _Spin;

		public SpinEdit() { EditValue = 0m; }

		public override string EditorTypeName { get { return "SpinEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemSpinEdit); } }

		/// <summary>The designer's first button is the spin button, which the inner control draws itself.</summary>
		protected override bool ShowsButton(EditorButton button) { return button.Visible && Properties.Buttons.IndexOf(button) > 0; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

		protected override Control CreateInnerControl()
		{
			_Spin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
			_Spin.ValueChanged += delegate { OnInnerValueChanged(_Spin.Value); };
			return _Spin;
		}

		protected override object ConvertEditValue(object value)
		{
			decimal number = 0m;
			if (value != null && value != DBNull.Value)
			{
				var text = value as string;
				if (text == null || !decimal.TryParse(text, out number)) number = text == null ? Convert.ToDecimal(value) : 0m;
			}
			return Properties.Clamp(number);
		}

		protected override void OnPropertiesChanged()
		{
			if (_Spin != null)
			{
				bool range = Properties.MaxValue > Properties.MinValue;
				_Spin.Minimum = range ? Properties.MinValue : decimal.MinValue;
				_Spin.Maximum = range ? Properties.MaxValue : decimal.MaxValue;
				_Spin.Increment = Properties.Increment;
				_Spin.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
				_Spin.ReadOnly = Properties.ReadOnly;
				if (EditValue != null) EditValue = ConvertEditValue(EditValue);
			}
			base.OnPropertiesChanged();
		}

		protected override void UpdateInnerControl()
		{
			if (_Spin != null && EditValue is decimal && _Spin.Value != (decimal)EditValue) _Spin.Value = (decimal)EditValue;
		}
	}

	#endregion

	#region Popup editors

	public class PopupBaseEdit : ButtonEdit
	{
		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemPopupBase); } }

		/// <summary>Opens the editor's drop-down.</summary>
		public virtual void ShowPopup() { }

		public virtual void ClosePopup() { }

		protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
		{
			if (buttonInfo.Button.Kind == ButtonPredefines.Combo || buttonInfo.Button.Kind == ButtonPredefines.DropDown) ShowPopup();
			base.OnClickButton(buttonInfo);
		}
	}

	/// <summary>A date editor over a DateTimePicker; EditValue is a DateTime or null.</summary>
	public class DateEdit : PopupBaseEdit
	{
		private DateTimePicker _Picker;

		public override string EditorTypeName { get { return "DateEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemDateEdit); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

		public DateTime DateTime { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }

		protected override bool ShowsButton(EditorButton button) { return button.Visible && button.Kind != ButtonPredefines.Combo; }

		protected override Control CreateInnerControl()
		{
			_Picker = new DateTimePicker { Format = DateTimePickerFormat.Custom };
			_Picker.ValueChanged += delegate { OnInnerValueChanged(_Picker.Value); };
			// Mono raises no CloseUp, and no ValueChanged when the day picked is the one held (today, when empty).
			var calendar = typeof(DateTimePicker).GetField("month_calendar", BindingFlags.Instance | BindingFlags.NonPublic);
			if (calendar != null) ((MonthCalendar)calendar.GetValue(_Picker)).DateSelected += delegate { OnInnerValueChanged(_Picker.Value); SyncInner(); };
			return _Picker;
		}

		protected override object ConvertEditValue(object value)
		{
			if (value == null || value == DBNull.Value) return null;
			if (value is string) return string.IsNullOrEmpty((string)value) ? null : (object)Convert.ToDateTime(value);
			return Convert.ToDateTime(value);
		}

		public override void ShowPopup() { _Picker.Focus(); SendKeys.Send("%{DOWN}"); }

		protected override void ApplyReadOnly(bool readOnly)
		{
			// Read-only disables the picker in this stub, unlike DevExpress, where a read-only
			// editor stays enabled and only blocks changes.
			if (_Picker != null) _Picker.Enabled = !readOnly;
		}

		protected override void UpdateInnerControl()
		{
			if (_Picker == null) return;
			if (EditValue is DateTime)
			{
				var value = (DateTime)EditValue;
				_Picker.CustomFormat = Properties.DateFormat;
				if (value >= _Picker.MinDate && value <= _Picker.MaxDate && _Picker.Value != value) _Picker.Value = value;
			}
			else
			{
				_Picker.CustomFormat = " ";
				_Picker.Value = DateTime.Today;
			}
			_Picker.Invalidate();
		}
	}

	/// <summary>A colour editor; its button opens a colour dialog. EditValue is a Color.</summary>
	public class ColorEdit : PopupBaseEdit
	{
		public ColorEdit() { EditValue = Color.Empty; }

		public override string EditorTypeName { get { return "ColorEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemColorEdit); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

		public Color Color { get { return EditValue is Color ? (Color)EditValue : Color.Empty; } set { EditValue = value; } }

		protected override object ConvertEditValue(object value)
		{
			if (value is Color) return value;
			if (value is int) return Color.FromArgb((int)value);
			var text = value as string;
			if (!string.IsNullOrEmpty(text))
			{
				int argb;
				return int.TryParse(text, out argb) ? Color.FromArgb(argb) : Color.FromName(text);
			}
			return Color.Empty;
		}

		public override void ShowPopup()
		{
			using (var dialog = new ColorDialog { Color = Color, FullOpen = true })
			{
				// This stub opens the WinForms colour dialog, unlike DevExpress, which drops down
				// a colour palette below the editor.
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK) EditValue = dialog.Color;
			}
		}

		protected override void UpdateInnerControl()
		{
			if (TextBox == null) return;
			TextBox.ReadOnly = true;
			TextBox.BackColor = Color.IsEmpty ? SystemColors.Window : Color.FromArgb(255, Color);
			TextBox.ForeColor = Color.GetBrightness() < 0.5f ? Color.White : Color.Black;
			TextBox.Text = Color.IsEmpty ? string.Empty : Color.IsNamedColor ? Color.Name : string.Format("{0}, {1}, {2}", Color.R, Color.G, Color.B);
		}
	}

	/// <summary>Base of the editors over a combo box; the combo box draws the drop-down arrow itself.</summary>
	public abstract class ComboBasedEdit : PopupBaseEdit
	{
		protected ComboBox ComboBox { get; private set; }

		protected override bool ShowsButton(EditorButton button)
		{
			return button.Visible && button.Kind != ButtonPredefines.Combo && button.Kind != ButtonPredefines.DropDown;
		}

		protected override Control CreateInnerControl()
		{
			ComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			ComboBox.SelectedIndexChanged += delegate { OnInnerValueChanged(ValueOfSelection()); };
			ComboBox.TextUpdate += delegate { OnInnerValueChanged(ValueOfSelection()); };
			return ComboBox;
		}

		public override void ShowPopup() { ComboBox.DroppedDown = true; }

		public override void ClosePopup() { ComboBox.DroppedDown = false; }

		protected override void ApplyReadOnly(bool readOnly)
		{
			// Read-only disables the combo box here, unlike DevExpress, where a read-only editor
			// stays enabled and only blocks changes.
			if (ComboBox != null) ComboBox.Enabled = !readOnly;
		}

		/// <summary>The value of the selected item (or of the typed text).</summary>
		protected abstract object ValueOfSelection();

		/// <summary>The items to show.</summary>
		protected abstract IList<object> GetItems();

		protected override void OnPropertiesChanged()
		{
			if (ComboBox != null)
			{
				ComboBox.BeginUpdate();
				ComboBox.Items.Clear();
				ComboBox.Items.AddRange(GetItems().ToArray());
				ComboBox.EndUpdate();
			}
			base.OnPropertiesChanged();
		}

		protected void SelectItem(Func<object, bool> matches)
		{
			int index = -1;
			for (int i = 0; i < ComboBox.Items.Count; i++)
			{
				if (matches(ComboBox.Items[i])) { index = i; break; }
			}
			if (ComboBox.SelectedIndex != index) ComboBox.SelectedIndex = index;
		}
	}

	public class ComboBoxEdit : ComboBasedEdit
	{
		public override string EditorTypeName { get { return "ComboBoxEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemComboBox); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

		public int SelectedIndex
		{
			get { return ComboBox.SelectedIndex; }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
		}

		protected override IList<object> GetItems() { return Properties.Items.ToList(); }

		protected override object ValueOfSelection()
		{
			return ComboBox.SelectedIndex >= 0 ? ComboBox.SelectedItem : (ComboBox.DropDownStyle == ComboBoxStyle.DropDown ? ComboBox.Text : null);
		}

		protected override void OnPropertiesChanged()
		{
			if (ComboBox != null) ComboBox.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			base.OnPropertiesChanged();
		}

		protected override void UpdateInnerControl()
		{
			if (ComboBox == null) return;
			SelectItem(item => Equals(item, EditValue));
			if (ComboBox.SelectedIndex < 0 && ComboBox.DropDownStyle == ComboBoxStyle.DropDown) ComboBox.Text = Convert.ToString(EditValue);
		}
	}

	/// <summary>A lookup editor: picks a row of Properties.DataSource, shows its DisplayMember and holds
	/// its ValueMember in EditValue.</summary>
	public class LookUpEdit : ComboBasedEdit
	{
		public override string EditorTypeName { get { return "LookUpEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemLookUpEdit); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

		/// <summary>
		/// Each entry shows only its display text in a plain combo list here, unlike DevExpress,
		/// whose lookup popup shows the rows as a grid with columns.
		/// </summary>
		protected override IList<object> GetItems()
		{
			return Properties.GetEntries().Select(entry => (object)new Entry(entry.Key, entry.Value)).ToList();
		}

		protected override object ValueOfSelection() { var entry = ComboBox.SelectedItem as Entry; return entry == null ? null : entry.Value; }

		protected override void OnPropertiesChanged()
		{
			if (ComboBox != null && Properties.DropDownRows > 0) ComboBox.MaxDropDownItems = Properties.DropDownRows;
			base.OnPropertiesChanged();
		}

		protected override void UpdateInnerControl()
		{
			if (ComboBox != null) SelectItem(item => DataHelper.ValuesEqual(((Entry)item).Value, EditValue));
		}

		private class Entry
		{
			public Entry(object value, string text) { Value = value; Text = text; }

			public object Value { get; private set; }
			public string Text { get; private set; }

			public override string ToString() { return Text; }
		}
	}

	#endregion

	#region Check and radio editors

	public class CheckEdit : BaseEdit
	{
		private CheckBox _CheckBox;

		public event EventHandler CheckedChanged;

		public CheckEdit() { EditValue = false; }

		public override string EditorTypeName { get { return "CheckEdit"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemCheckEdit); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

		public bool Checked { get { return EditValue is bool && (bool)EditValue; } set { EditValue = value; } }

		public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }

		protected override Control CreateInnerControl()
		{
			_CheckBox = new CheckBox();
			_CheckBox.CheckedChanged += delegate { OnInnerValueChanged(_CheckBox.Checked); };
			return _CheckBox;
		}

		/// <summary>
		/// Null, DBNull and false all become false, so this stub has no third state, unlike
		/// DevExpress, whose check editor can show an indeterminate state.
		/// </summary>
		protected override object ConvertEditValue(object value) { return value != null && value != DBNull.Value && Convert.ToBoolean(value); }

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
		}

		protected override void ApplyReadOnly(bool readOnly)
		{
			if (_CheckBox != null) _CheckBox.AutoCheck = !readOnly;
		}

		protected override void UpdateInnerControl()
		{
			if (_CheckBox == null) return;
			_CheckBox.Text = Properties.Caption;
			_CheckBox.Checked = Checked;
		}
	}

	/// <summary>A group of radio buttons made from Properties.Items; EditValue is the checked item's Value.</summary>
	public class RadioGroup : BaseEdit
	{
		private FlowLayoutPanel _Panel;

		public event EventHandler SelectedIndexChanged;

		public override string EditorTypeName { get { return "RadioGroup"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemRadioGroup); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

		public int SelectedIndex
		{
			get
			{
				for (int i = 0; i < Properties.Items.Count; i++)
				{
					if (DataHelper.ValuesEqual(Properties.Items[i].Value, EditValue)) return i;
				}
				return -1;
			}
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
		}

		protected override Control CreateInnerControl()
		{
			_Panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = true };
			return _Panel;
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
		}

		protected override void OnPropertiesChanged()
		{
			if (_Panel != null)
			{
				if (!Properties.Appearance.BackColor.IsEmpty) BackColor = Properties.Appearance.BackColor;
				_Panel.Controls.Clear();
				foreach (var item in Properties.Items)
				{
					var current = item;
					var radio = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoSize = true, Tag = item };
					radio.CheckedChanged += delegate { if (radio.Checked) OnInnerValueChanged(current.Value); };
					_Panel.Controls.Add(radio);
				}
			}
			base.OnPropertiesChanged();
		}

		protected override void UpdateInnerControl()
		{
			if (_Panel == null) return;
			foreach (RadioButton radio in _Panel.Controls)
			{
				radio.Checked = DataHelper.ValuesEqual(((RadioGroupItem)radio.Tag).Value, EditValue);
			}
		}
	}

	#endregion

	#region Progress bars

	public class ProgressBarControl : BaseEdit
	{
		private ProgressBar _Bar;

		public ProgressBarControl() { EditValue = 0; }

		public override string EditorTypeName { get { return "ProgressBarControl"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemProgressBar); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

		public int Position { get { return (int)EditValue; } set { EditValue = value; } }

		protected override Control CreateInnerControl() { _Bar = new ProgressBar(); return _Bar; }

		protected override object ConvertEditValue(object value)
		{
			int position = value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
			return Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, position));
		}

		protected override void OnPropertiesChanged()
		{
			if (_Bar != null)
			{
				_Bar.Minimum = Properties.Minimum;
				_Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
				_Bar.Step = Properties.Step;
			}
			base.OnPropertiesChanged();
		}

		protected override void UpdateInnerControl()
		{
			if (_Bar != null && EditValue is int) _Bar.Value = Math.Max(_Bar.Minimum, Math.Min(_Bar.Maximum, (int)EditValue));
		}
	}

	/// <summary>A progress bar that runs continuously; EditValue is the text it stands for.</summary>
	public class MarqueeProgressBarControl : BaseEdit
	{
		private ProgressBar _Bar;

		public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }

		protected override Type DefaultPropertiesType { get { return typeof(RepositoryItemMarqueeProgressBar); } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }

		protected override Control CreateInnerControl() { _Bar = new ProgressBar { Style = ProgressBarStyle.Marquee }; return _Bar; }

		protected override void OnPropertiesChanged()
		{
			if (_Bar != null) _Bar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Properties.MarqueeAnimationSpeed;
			base.OnPropertiesChanged();
		}
	}

	#endregion

	#region List boxes

	/// <summary>A list box over a data source (DisplayMember, ValueMember) or its own items.</summary>
	public class ListBoxControl : ListBox, ISupportInitialize
	{
		public ListBoxControl() { IntegralHeight = false; SuperToolTip.Attach(this, () => SuperTip); }

		public SuperToolTip SuperTip { get; set; }

		public void BeginInit() { }

		public void EndInit() { }

		public new SelectedItemCollection SelectedItems { get { return new SelectedItemCollection(this); } }

		/// <summary>The selected items (rows of the data source, or items).</summary>
		public class SelectedItemCollection : IEnumerable
		{
			private readonly ListBoxControl _Owner;

			public SelectedItemCollection(ListBoxControl owner) { _Owner = owner; }

			public int Count { get { return ((ListBox)_Owner).SelectedItems.Count; } }

			public IEnumerator GetEnumerator() { return ((ListBox)_Owner).SelectedItems.GetEnumerator(); }
		}
	}

	/// <summary>A list of CheckedListBoxItem with check boxes.</summary>
	public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
	{
		private readonly CheckedListBoxItemCollection _Items;

		public CheckedListBoxControl()
		{
			CheckOnClick = true;
			IntegralHeight = false;
			_Items = new CheckedListBoxItemCollection(this);
			ItemCheck += (s, e) => { if (e.Index < _Items.Count) _Items[e.Index].SetCheckState(e.NewValue); };
			SuperToolTip.Attach(this, () => SuperTip);
		}

		public SuperToolTip SuperTip { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new CheckedListBoxItemCollection Items { get { return _Items; } }

		public void BeginInit() { }

		public void EndInit() { }

		internal void Rebuild()
		{
			var items = ((CheckedListBox)this).Items;
			items.Clear();
			foreach (var item in _Items)
			{
				item.Changed = OnItemChanged;
				items.Add(item, item.CheckState);
			}
		}

		private void OnItemChanged(CheckedListBoxItem item)
		{
			int index = _Items.IndexOf(item);
			if (index < 0) return;
			((CheckedListBox)this).Items[index] = item;
			SetItemCheckState(index, item.CheckState);
		}

		public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
		{
			public CheckedListBoxItemCollection(CheckedListBoxControl owner) { Changed += delegate { owner.Rebuild(); }; }
		}
	}

	#endregion
}
