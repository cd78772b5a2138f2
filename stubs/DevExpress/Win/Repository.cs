/*
 * Stand-in for DevExpress (DevExpress.XtraEditors.Repository, .Controls, .Registrator, .ViewInfo,
 * .Drawing, .Mask): the settings objects ("repository items") behind the editors, editor buttons,
 * list items, the editor registry and the editor localizer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Controls
{
	#region Enums

	public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }

	public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Combo, Delete, Search, Clear, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Glyph }

	public enum InplaceType { Standalone, Grid, Bars, Layout }

	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

	public enum StringId { None, DateEditToday, DateEditClear, OK, Cancel, CaptionError, InvalidValueText }

	#endregion

	#region Buttons

	/// <summary>A button shown at the right of a button editor.</summary>
	public class EditorButton
	{
		private bool _Enabled = true;
		private bool _Visible = true;

		internal event EventHandler Changed;

		public EditorButton() : this(ButtonPredefines.Ellipsis) { }

		public EditorButton(ButtonPredefines kind) : this(kind, null, null) { }

		public EditorButton(ButtonPredefines kind, Image image, SuperToolTip superTip)
		{
			Kind = kind;
			Image = image;
			SuperTip = superTip;
			Caption = string.Empty;
		}

		public ButtonPredefines Kind { get; set; }
		public Image Image { get; set; }
		public SuperToolTip SuperTip { get; set; }
		public string Caption { get; set; }
		public object Tag { get; set; }

		public bool Enabled { get { return _Enabled; } set { _Enabled = value; if (Changed != null) Changed(this, EventArgs.Empty); } }

		public bool Visible { get { return _Visible; } set { _Visible = value; if (Changed != null) Changed(this, EventArgs.Empty); } }

		/// <summary>The text a button of this kind shows when it has no image.</summary>
		internal string GlyphText
		{
			get
			{
				switch (Kind)
				{
					case ButtonPredefines.Combo:
					case ButtonPredefines.DropDown:
					case ButtonPredefines.Down: return "\u25BC";
					case ButtonPredefines.Up: return "\u25B2";
					case ButtonPredefines.Close:
					case ButtonPredefines.Delete:
					case ButtonPredefines.Clear: return "\u00D7";
					case ButtonPredefines.Plus: return "+";
					case ButtonPredefines.Minus: return "-";
					case ButtonPredefines.OK: return "OK";
					case ButtonPredefines.Glyph: return Caption;
					default: return string.IsNullOrEmpty(Caption) ? "..." : Caption;
				}
			}
		}
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		internal event EventHandler Changed;

		public void AddRange(EditorButton[] buttons)
		{
			foreach (var button in buttons) Add(button);
		}

		protected override void InsertItem(int index, EditorButton item)
		{
			base.InsertItem(index, item);
			item.Changed += OnItemChanged;
			OnItemChanged(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			this[index].Changed -= OnItemChanged;
			base.RemoveItem(index);
			OnItemChanged(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			foreach (var button in this) button.Changed -= OnItemChanged;
			base.ClearItems();
			OnItemChanged(this, EventArgs.Empty);
		}

		private void OnItemChanged(object sender, EventArgs e)
		{
			if (Changed != null) Changed(this, e);
		}
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }

		public EditorButton Button { get; private set; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class OpenLinkEventArgs : EventArgs
	{
		public OpenLinkEventArgs(object editValue) { EditValue = editValue; }

		public object EditValue { get; set; }
		public bool Handled { get; set; }
	}

	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	public class NavigatorButton
	{
		public NavigatorButton(NavigatorButtonType buttonType) { ButtonType = buttonType; }

		public NavigatorButtonType ButtonType { get; private set; }
	}

	public class NavigatorButtonClickEventArgs : EventArgs
	{
		public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }

		public NavigatorButton Button { get; private set; }
		public bool Handled { get; set; }
	}

	public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

	#endregion

	#region Items

	/// <summary>A collection that tells its owner when it changes.</summary>
	public class NotifyingCollection<T> : Collection<T>
	{
		internal event EventHandler Changed;

		public void AddRange(T[] items)
		{
			foreach (var item in items) base.InsertItem(Count, item);
			OnChanged();
		}

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		internal void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	public class ComboBoxItemCollection : NotifyingCollection<object> { }

	public class RadioGroupItem
	{
		private bool _Enabled = true;

		public RadioGroupItem(object value, string description) { Value = value; Description = description; }

		private string _Description;

		public object Value { get; set; }

		public string Description { get { return _Description; } set { _Description = value; if (Owner != null) Owner.OnChanged(); } }

		public bool Enabled { get { return _Enabled; } set { _Enabled = value; if (Owner != null) Owner.OnChanged(); } }

		internal RadioGroupItemCollection Owner { get; set; }
	}

	public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
	{
		protected override void InsertItem(int index, RadioGroupItem item) { item.Owner = this; base.InsertItem(index, item); }
	}

	public class CheckedListBoxItem
	{
		public CheckedListBoxItem(object value, string description) { Value = value; _Description = description; }

		public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { _CheckState = checkState; }

		private string _Description;
		private CheckState _CheckState;

		/// <summary>Told when the description or check state is set.</summary>
		internal Action<CheckedListBoxItem> Changed;

		public object Value { get; set; }
		public bool Enabled { get; set; }

		public string Description { get { return _Description; } set { _Description = value; if (Changed != null) Changed(this); } }

		public CheckState CheckState { get { return _CheckState; } set { _CheckState = value; if (Changed != null) Changed(this); } }

		internal void SetCheckState(CheckState checkState) { _CheckState = checkState; }

		public override string ToString() { return Description ?? Convert.ToString(Value); }
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }

		public override string ToString() { return Description; }
	}

	public class ImageComboBoxItemCollection : NotifyingCollection<ImageComboBoxItem>
	{
	}

	/// <summary>A column of a lookup editor's drop-down list.</summary>
	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName, string caption, int width)
		{
			FieldName = fieldName;
			Caption = caption;
		}

		public string FieldName { get; set; }
		public string Caption { get; set; }
	}

	public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo> { }

	#endregion

	/// <summary>Texts of the editors. Assigning an object of a derived class to Active replaces them.</summary>
	public class Localizer
	{
		private static Localizer _Active = new Localizer();

		public static Localizer Active { get { return _Active; } set { _Active = value ?? new Localizer(); } }

		public virtual string GetLocalizedString(StringId id)
		{
			switch (id)
			{
				case StringId.DateEditToday: return "Today";
				case StringId.DateEditClear: return "Clear";
				case StringId.OK: return "OK";
				case StringId.Cancel: return "Cancel";
				case StringId.CaptionError: return "Error";
				case StringId.InvalidValueText: return "Invalid value";
				default: return string.Empty;
			}
		}
	}
}

namespace DevExpress.XtraEditors.Mask
{

	/// <summary>Input mask settings. The stand-in uses EditMask as the display format of dates and numbers.</summary>
	public class MaskProperties
	{
		public MaskProperties() { EditMask = string.Empty; }

		public string EditMask { get; set; }
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{

	public class ComboBoxViewInfo { }
}

namespace DevExpress.XtraEditors.Drawing
{
	public class BaseEditPainter { }

	public class ButtonEditPainter : BaseEditPainter { }

	/// <summary>The button of an editor that was clicked.</summary>
	public class EditorButtonObjectInfoArgs
	{
		public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }

		public EditorButton Button { get; private set; }
	}
}

namespace DevExpress.XtraEditors.Registrator
{
	/// <summary>Names an editor with its control class and its settings class.</summary>
	public class EditorClassInfo
	{
		public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
		{
			Name = name;
			EditorType = editorType;
			PropertiesType = propertiesType;
			ViewInfoType = viewInfoType;
			Painter = painter;
			DesignTimeVisible = designTimeVisible;
			Image = image;
		}

		public string Name { get; private set; }
		public Type EditorType { get; private set; }
		public Type PropertiesType { get; private set; }
		public Type ViewInfoType { get; private set; }
		public BaseEditPainter Painter { get; private set; }
		public bool DesignTimeVisible { get; private set; }
		public Image Image { get; private set; }
	}

	public class EditorClassInfoCollection : KeyedCollection<string, EditorClassInfo>
	{
		protected override string GetKeyForItem(EditorClassInfo item) { return item.Name; }

		/// <summary>Adds the editor, replacing an earlier registration of the same name.</summary>
		public new void Add(EditorClassInfo item)
		{
			if (Contains(item.Name)) Remove(item.Name);
			base.Add(item);
		}

		public EditorClassInfo Find(string name) { return name != null && Contains(name) ? this[name] : null; }
	}

	/// <summary>The registry of editors: an editor creates its settings object from the class registered
	/// under its EditorTypeName.</summary>
	public class EditorRegistrationInfo
	{
		private static readonly EditorRegistrationInfo _Default = new EditorRegistrationInfo();

		public EditorRegistrationInfo() { Editors = new EditorClassInfoCollection(); }

		public static EditorRegistrationInfo Default { get { return _Default; } }

		public EditorClassInfoCollection Editors { get; private set; }

		internal Repository.RepositoryItem CreateRepositoryItem(string editorTypeName, Type fallback)
		{
			var info = Editors.Find(editorTypeName);
			Type type = info != null && info.PropertiesType != null ? info.PropertiesType : fallback;
			return (Repository.RepositoryItem)Activator.CreateInstance(type);
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings of an editor, shared by a standalone editor and by grid cells. Tells the editor
	/// that uses it when it changes.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		private int _UpdateCount;
		private bool _ReadOnly;
		private BorderStyles _BorderStyle = BorderStyles.Default;

		/// <summary>Raised when a setting changes; editors refresh from it.</summary>
		internal event EventHandler PropertiesChanged;

		public event EventHandler EditValueChanged;

		public RepositoryItem()
		{
			Appearance = new AppearanceObject();
			AppearanceFocused = new AppearanceObject();
			DisplayFormat = new FormatInfo();
			EditFormat = new FormatInfo();
			AutoHeight = true;
			Appearance.Changed += delegate { OnPropertiesChanged(); };
		}

		public virtual string EditorTypeName { get { return string.Empty; } }

		public string Name { get; set; }
		public object Tag { get; set; }
		public string AccessibleName { get; set; }
		public string AccessibleDescription { get; set; }
		public AppearanceObject Appearance { get; private set; }
		public AppearanceObject AppearanceFocused { get; private set; }
		public FormatInfo DisplayFormat { get; private set; }
		public FormatInfo EditFormat { get; private set; }
		public bool AutoHeight { get; set; }
		public string NullText { get; set; }

		public bool ReadOnly { get { return _ReadOnly; } set { _ReadOnly = value; OnPropertiesChanged(); } }

		public BorderStyles BorderStyle { get { return _BorderStyle; } set { _BorderStyle = value; OnPropertiesChanged(); } }

		/// <summary>The editor that uses these settings, when standalone.</summary>
		public BaseEdit OwnerEdit { get; internal set; }

		public void BeginUpdate() { _UpdateCount++; }

		public void EndUpdate()
		{
			if (_UpdateCount > 0) _UpdateCount--;
			if (_UpdateCount == 0) OnPropertiesChanged();
		}

		public void BeginInit() { BeginUpdate(); }

		public void EndInit() { EndUpdate(); }

		/// <summary>Copies the settings of another item of the same kind.</summary>
		public virtual void Assign(RepositoryItem item)
		{
			BeginUpdate();
			try
			{
				Name = item.Name;
				Tag = item.Tag;
				NullText = item.NullText;
				AutoHeight = item.AutoHeight;
				_ReadOnly = item._ReadOnly;
				_BorderStyle = item._BorderStyle;
				Appearance.Assign(item.Appearance);
				DisplayFormat.FormatString = item.DisplayFormat.FormatString;
				DisplayFormat.FormatType = item.DisplayFormat.FormatType;
				EditFormat.FormatString = item.EditFormat.FormatString;
				EditFormat.FormatType = item.EditFormat.FormatType;
				EditValueChanged = item.EditValueChanged;
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>Creates a standalone editor with a copy of these settings.</summary>
		public virtual BaseEdit CreateEditor()
		{
			var info = EditorRegistrationInfo.Default.Editors.Find(EditorTypeName);
			if (info == null) return null;
			var editor = (BaseEdit)Activator.CreateInstance(info.EditorType);
			editor.Properties.Assign(this);
			// The editor follows later changes of these settings (a new list, buttons) while it lives.
			EventHandler follow = delegate { editor.Properties.Assign(this); };
			PropertiesChanged += follow;
			editor.Disposed += delegate { PropertiesChanged -= follow; };
			return editor;
		}

		/// <summary>The text shown for a value.</summary>
		public virtual string GetDisplayText(object editValue)
		{
			if (editValue == null || editValue == DBNull.Value) return NullText ?? string.Empty;
			return DisplayFormat.GetDisplayText(editValue);
		}

		internal void RaiseEditValueChanged(object sender)
		{
			if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty);
		}

		protected internal void OnPropertiesChanged()
		{
			if (_UpdateCount == 0 && PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private int _MaxLength;
		private CharacterCasing _CharacterCasing;

		public RepositoryItemTextEdit() { Mask = new MaskProperties(); }

		public override string EditorTypeName { get { return "TextEdit"; } }
		public MaskProperties Mask { get; private set; }
		public string NullValuePrompt { get; set; }
		public char PasswordChar { get; set; }
		public bool NullValuePromptShowForEmptyValue { get; set; }

		public int MaxLength { get { return _MaxLength; } set { _MaxLength = value; OnPropertiesChanged(); } }

		public CharacterCasing CharacterCasing { get { return _CharacterCasing; } set { _CharacterCasing = value; OnPropertiesChanged(); } }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			var source = item as RepositoryItemTextEdit;
			if (source == null) return;
			_MaxLength = source._MaxLength;
			_CharacterCasing = source._CharacterCasing;
			NullValuePrompt = source.NullValuePrompt;
			Mask.EditMask = source.Mask.EditMask;
		}

		/// <summary>Dates and numbers are shown with the mask when one is set, otherwise with DisplayFormat.</summary>
		public override string GetDisplayText(object editValue)
		{
			if (editValue is IFormattable && !(editValue is Enum) && !string.IsNullOrEmpty(Mask.EditMask) && string.IsNullOrEmpty(DisplayFormat.FormatString))
			{
				return ((IFormattable)editValue).ToString(Mask.EditMask, null);
			}
			return base.GetDisplayText(editValue);
		}
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public RepositoryItemMemoEdit() { WordWrap = true; ScrollBars = ScrollBars.Vertical; }

		public override string EditorTypeName { get { return "MemoEdit"; } }
		public bool WordWrap { get; set; }
		public ScrollBars ScrollBars { get; set; }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private TextEditStyles _TextEditStyle;

		public event ButtonPressedEventHandler ButtonClick;

		public RepositoryItemButtonEdit()
		{
			Buttons = new EditorButtonCollection();
			Buttons.Changed += delegate { OnPropertiesChanged(); };
			CreateDefaultButton();
		}

		public override string EditorTypeName { get { return "ButtonEdit"; } }
		public EditorButtonCollection Buttons { get; private set; }

		public TextEditStyles TextEditStyle { get { return _TextEditStyle; } set { _TextEditStyle = value; OnPropertiesChanged(); } }

		/// <summary>Adds the button a new editor of this kind starts with.</summary>
		public virtual void CreateDefaultButton() { Buttons.Add(new EditorButton(DefaultButtonKind)); }

		protected virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			var source = item as RepositoryItemButtonEdit;
			if (source == null) return;
			_TextEditStyle = source._TextEditStyle;
			ButtonClick = source.ButtonClick;
		}

		internal void RaiseButtonClick(object sender, EditorButton button)
		{
			if (ButtonClick != null) ButtonClick(sender, new ButtonPressedEventArgs(button));
		}
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		public event OpenLinkEventHandler OpenLink;

		public override string EditorTypeName { get { return "HyperLinkEdit"; } }
		public string Caption { get; set; }

		public override void CreateDefaultButton() { }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			var source = item as RepositoryItemHyperLinkEdit;
			if (source == null) return;
			Caption = source.Caption;
			OpenLink = source.OpenLink;
		}

		internal bool RaiseOpenLink(object sender, OpenLinkEventArgs e)
		{
			if (OpenLink != null) OpenLink(sender, e);
			return e.Handled;
		}
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		private decimal _MinValue;
		private decimal _MaxValue;
		private decimal _Increment = 1m;
		private bool _IsFloatValue = true;

		public override string EditorTypeName { get { return "SpinEdit"; } }

		public decimal MinValue { get { return _MinValue; } set { _MinValue = value; OnPropertiesChanged(); } }

		public decimal MaxValue { get { return _MaxValue; } set { _MaxValue = value; OnPropertiesChanged(); } }

		public decimal Increment { get { return _Increment; } set { _Increment = value; OnPropertiesChanged(); } }

		public bool IsFloatValue { get { return _IsFloatValue; } set { _IsFloatValue = value; OnPropertiesChanged(); } }

		public override void CreateDefaultButton() { }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			var source = item as RepositoryItemSpinEdit;
			if (source == null) return;
			_MinValue = source._MinValue;
			_MaxValue = source._MaxValue;
			_Increment = source._Increment;
			_IsFloatValue = source._IsFloatValue;
		}

		/// <summary>Keeps a value within MinValue and MaxValue when a range is set.</summary>
		internal decimal Clamp(decimal value)
		{
			if (!IsFloatValue) value = Math.Round(value);
			if (_MaxValue > _MinValue) value = Math.Max(_MinValue, Math.Min(_MaxValue, value));
			return value;
		}
	}

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
	{
		public override string EditorTypeName { get { return "TimeEdit"; } }

		protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.SpinUp; } }
	}

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		public RepositoryItemDateEdit()
		{
			VistaTimeProperties = new RepositoryItemTimeEdit();
		}

		public override string EditorTypeName { get { return "DateEdit"; } }
		public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }

		/// <summary>The .NET date format the editor shows: DisplayFormat, else the mask, else the short date.</summary>
		internal string DateFormat
		{
			get
			{
				if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.FormatString.Length == 1 ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(DisplayFormat.FormatString[0])[0] : DisplayFormat.FormatString;
				if (!string.IsNullOrEmpty(Mask.EditMask)) return Mask.EditMask.Length == 1 ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : Mask.EditMask;
				return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			}
		}

		public override string GetDisplayText(object editValue)
		{
			return editValue is DateTime ? ((DateTime)editValue).ToString(DateFormat) : base.GetDisplayText(editValue);
		}
	}

	public class RepositoryItemColorEdit : RepositoryItemPopupBase { public override string EditorTypeName { get { return "ColorEdit"; } } }

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		public RepositoryItemComboBox()
		{
			Items = new ComboBoxItemCollection();
			Items.Changed += delegate { OnPropertiesChanged(); };
			DropDownRows = 7;
		}

		public override string EditorTypeName { get { return "ComboBoxEdit"; } }
		public ComboBoxItemCollection Items { get; private set; }
		public int DropDownRows { get; set; }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			var source = item as RepositoryItemComboBox;
			if (source == null) return;
			Items.Clear();
			Items.AddRange(new List<object>(source.Items).ToArray());
		}
	}

	public class RepositoryItemImageComboBox : RepositoryItemPopupBase
	{
		public RepositoryItemImageComboBox() { Items = new ImageComboBoxItemCollection(); Items.Changed += delegate { OnPropertiesChanged(); }; }

		public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
		public ImageComboBoxItemCollection Items { get; private set; }
		public HorzAlignment GlyphAlignment { get; set; }
		public object LargeImages { get; set; }

		public ImageComboBoxItem FindItem(object value)
		{
			foreach (var item in Items)
			{
				if (Equals(item.Value, value) || (item.Value != null && value != null && item.Value.ToString() == value.ToString())) return item;
			}
			return null;
		}

		public override string GetDisplayText(object editValue)
		{
			var item = FindItem(editValue);
			return item != null ? item.Description : base.GetDisplayText(editValue);
		}

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			var source = item as RepositoryItemImageComboBox;
			if (source == null) return;
			Items.Clear();
			Items.AddRange(new List<ImageComboBoxItem>(source.Items).ToArray());
			LargeImages = source.LargeImages;
		}
	}

	/// <summary>Settings of a lookup editor: the list it picks from and the members shown and stored.</summary>
	public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
	{
		private object _DataSource;
		private string _DisplayMember = string.Empty;
		private string _ValueMember = string.Empty;

		public object DataSource { get { return _DataSource; } set { _DataSource = value; OnPropertiesChanged(); } }

		public string DisplayMember { get { return _DisplayMember; } set { _DisplayMember = value ?? string.Empty; OnPropertiesChanged(); } }

		public string ValueMember { get { return _ValueMember; } set { _ValueMember = value ?? string.Empty; OnPropertiesChanged(); } }

		public int DropDownRows { get; set; }

		/// <summary>The (value, text) pairs of the list, read through ValueMember and DisplayMember.</summary>
		internal List<KeyValuePair<object, string>> GetEntries()
		{
			var entries = new List<KeyValuePair<object, string>>();
			foreach (var row in DataHelper.GetList(_DataSource))
			{
				var value = string.IsNullOrEmpty(_ValueMember) ? row : DataHelper.GetValue(row, _ValueMember);
				var text = string.IsNullOrEmpty(_DisplayMember) ? row : DataHelper.GetValue(row, _DisplayMember);
				entries.Add(new KeyValuePair<object, string>(value, Convert.ToString(text)));
			}
			return entries;
		}

		public override string GetDisplayText(object editValue)
		{
			foreach (var entry in GetEntries())
			{
				if (DataHelper.ValuesEqual(entry.Key, editValue)) return entry.Value;
			}
			return NullText ?? string.Empty;
		}

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			var source = item as RepositoryItemLookUpEditBase;
			if (source == null) return;
			_DataSource = source._DataSource;
			_DisplayMember = source._DisplayMember;
			_ValueMember = source._ValueMember;
			DropDownRows = source.DropDownRows;
		}
	}

	public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
	{
		public RepositoryItemLookUpEdit()
		{
			Columns = new LookUpColumnInfoCollection();
			NullText = "[EditValue is null]";
			DropDownRows = 7;
		}

		public override string EditorTypeName { get { return "LookUpEdit"; } }
		public LookUpColumnInfoCollection Columns { get; private set; }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private string _Caption = "Check";

		public override string EditorTypeName { get { return "CheckEdit"; } }

		public string Caption { get { return _Caption; } set { _Caption = value; OnPropertiesChanged(); } }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			var source = item as RepositoryItemCheckEdit;
			if (source != null) _Caption = source._Caption;
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(); Items.Changed += delegate { OnPropertiesChanged(); }; }

		public override string EditorTypeName { get { return "RadioGroup"; } }
		public RadioGroupItemCollection Items { get; private set; }
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		private int _Minimum;
		private int _Maximum = 100;
		private int _Step = 10;

		public override string EditorTypeName { get { return "ProgressBarControl"; } }

		public int Minimum { get { return _Minimum; } set { _Minimum = value; OnPropertiesChanged(); } }

		public int Maximum { get { return _Maximum; } set { _Maximum = value; OnPropertiesChanged(); } }

		public int Step { get { return _Step; } set { _Step = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemMarqueeProgressBar : RepositoryItem
	{
		public RepositoryItemMarqueeProgressBar() { MarqueeAnimationSpeed = 100; }

		public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }
		public int MarqueeAnimationSpeed { get; set; }
		public bool Stopped { get; set; }
	}

	/// <summary>Repository items of a grid or vertical grid, usable as cell editors.</summary>
	public class RepositoryItemCollection : Collection<RepositoryItem>
	{
		public void AddRange(RepositoryItem[] items)
		{
			foreach (var item in items) Add(item);
		}
	}

	/// <summary>Reads lists and members of data sources: DataTable, DataView, IListSource or IList of objects.</summary>
	internal static class DataHelper
	{
		public static IList GetList(object dataSource)
		{
			var table = dataSource as DataTable;
			if (table != null) return table.DefaultView;
			var listSource = dataSource as IListSource;
			if (listSource != null) return listSource.GetList();
			var list = dataSource as IList;
			if (list != null) return list;
			var enumerable = dataSource as IEnumerable;
			if (enumerable != null && !(dataSource is string))
			{
				var items = new ArrayList();
				foreach (var item in enumerable) items.Add(item);
				return items;
			}
			return new ArrayList();
		}

		public static object GetValue(object row, string member)
		{
			if (row == null) return null;
			var rowView = row as DataRowView;
			if (rowView != null) return rowView.Row.Table.Columns.Contains(member) ? rowView[member] : null;
			var dataRow = row as DataRow;
			if (dataRow != null) return dataRow.Table.Columns.Contains(member) ? dataRow[member] : null;
			var property = TypeDescriptor.GetProperties(row).Find(member, true);
			return property == null ? null : property.GetValue(row);
		}

		public static void SetValue(object row, string member, object value)
		{
			var rowView = row as DataRowView;
			if (rowView != null)
			{
				var column = rowView.Row.Table.Columns[member];
				rowView[member] = ConvertTo(value, column.DataType);
				return;
			}
			var property = TypeDescriptor.GetProperties(row).Find(member, true);
			if (property != null) property.SetValue(row, ConvertTo(value, property.PropertyType));
		}

		/// <summary>Converts a value to a column or property type; null becomes DBNull for columns.</summary>
		public static object ConvertTo(object value, Type type)
		{
			if (value == null || value == DBNull.Value)
			{
				return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? (object)DBNull.Value : null;
			}
			var target = Nullable.GetUnderlyingType(type) ?? type;
			if (target.IsInstanceOfType(value)) return value;
			if (target.IsEnum) return Enum.ToObject(target, value is string ? Enum.Parse(target, (string)value) : value);
			if (value is Enum && target.IsPrimitive) value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target)) return Convert.ChangeType(value, target);
			return value;
		}

		public static bool ValuesEqual(object a, object b)
		{
			if (a == DBNull.Value) a = null;
			if (b == DBNull.Value) b = null;
			if (Equals(a, b)) return true;
			if (a == null || b == null) return false;
			if (a is Enum || b is Enum || (a is IConvertible && b is IConvertible && !(a is string) && !(b is string)))
			{
				try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); }
				catch (Exception) { return false; }
			}
			return a.ToString() == b.ToString();
		}
	}
}
