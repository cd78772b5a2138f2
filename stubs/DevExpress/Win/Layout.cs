/*
 * Stand-in for DevExpress (DevExpress.XtraLayout, DevExpress.XtraVerticalGrid): a layout
 * control that stacks its items and captioned groups from top to bottom, lets the user hide
 * and show items, and saves and restores that as XML; and a vertical grid of editor rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraLayout
{
	using DevExpress.XtraLayout.Utils;

	public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

	/// <summary>An item or group of a layout control.</summary>
	public abstract class BaseLayoutItem : Component
	{
		private string _Text = string.Empty;
		private LayoutVisibility _Visibility = LayoutVisibility.Always;
		private Size _Size;

		public string Name { get; set; }
		public string CustomizationFormText { get; set; }
		public bool TextVisible { get; set; } = true;
		/// <summary>
		/// Location is stored but never read in this stub. Items always stack from top to bottom at
		/// the full width, unlike DevExpress, which can also place items side by side.
		/// </summary>
		public Point Location { get; set; }
		public Padding Padding { get; set; }
		public LayoutControlGroup Parent { get; internal set; }

		public string Text { get { return _Text; } set { _Text = value ?? string.Empty; Relayout(); } }

		public Size Size { get { return _Size; } set { _Size = value; Relayout(); } }

		public LayoutVisibility Visibility { get { return _Visibility; } set { _Visibility = value; Relayout(); } }

		internal bool IsVisible { get { return _Visibility == LayoutVisibility.Always || _Visibility == LayoutVisibility.OnlyInRuntime; } }

		internal virtual LayoutControl Owner { get { return Parent == null ? null : Parent.Owner; } }

		internal void Relayout()
		{
			if (Owner != null) Owner.PerformLayout();
		}

		/// <summary>Places the item at y and returns its height.</summary>
		internal abstract int Arrange(int x, int y, int width);

		internal abstract void SetControlsVisible(bool visible);
	}

	public class LayoutControlItem : BaseLayoutItem
	{
		private Control _Control;

		public SizeConstraintsType SizeConstraintsType { get; set; }
		public Size MinSize { get; set; }
		public Size MaxSize { get; set; }
		public Size TextSize { get; set; }

		public Control Control { get { return _Control; } set { _Control = value; Relayout(); } }

		internal override int Arrange(int x, int y, int width)
		{
			if (_Control == null) return Size.Height;
			// This stub draws the text in an 18-pixel strip above the control. In DevExpress the
			// text sits to the left of the control by default.
			int textHeight = TextVisible && Text.Length > 0 ? 18 : 0;
			int height = Size.Height > 0 ? Size.Height - textHeight : _Control.Height;
			if (MinSize.Height > 0) height = Math.Max(height, MinSize.Height - textHeight);
			_Control.Bounds = new Rectangle(x + 2, y + textHeight + 2, Math.Max(0, width - 4), Math.Max(1, height - 4));
			return height + textHeight;
		}

		internal override void SetControlsVisible(bool visible)
		{
			if (_Control != null) _Control.Visible = visible;
		}
	}

	public class EmptySpaceItem : BaseLayoutItem
	{
		internal override int Arrange(int x, int y, int width) { return Size.Height; }

		internal override void SetControlsVisible(bool visible) { }
	}

	public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
	{
		private readonly LayoutControlGroup _Group;

		internal LayoutGroupItemCollection(LayoutControlGroup group) { _Group = group; }

		public void AddRange(BaseLayoutItem[] items)
		{
			foreach (var item in items) Add(item);
		}

		protected override void InsertItem(int index, BaseLayoutItem item)
		{
			item.Parent = _Group;
			base.InsertItem(index, item);
			_Group.Relayout();
		}
	}

	/// <summary>A group of items shown one under the other, with a caption bar when its text is visible.</summary>
	public class LayoutControlGroup : BaseLayoutItem
	{
		internal const int CCaptionHeight = 20;

		public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }

		public LayoutGroupItemCollection Items { get; private set; }
		public bool GroupBordersVisible { get; set; } = true;
		public bool EnableIndentsWithoutBorders { get; set; }
		/// <summary>
		/// This is stored only. The stub draws no expand button and never collapses a group, unlike
		/// DevExpress.
		/// </summary>
		public bool ExpandButtonVisible { get; set; }

		public LayoutControlItem AddItem(string text, Control control)
		{
			var item = new LayoutControlItem { Text = text, Control = control, TextVisible = !string.IsNullOrEmpty(text) };
			Items.Add(item);
			return item;
		}

		internal LayoutControl OwnerControl { get; set; }

		internal override LayoutControl Owner { get { return OwnerControl ?? base.Owner; } }

		internal bool ShowsCaption { get { return GroupBordersVisible && TextVisible; } }

		internal Rectangle Bounds { get; private set; }

		internal override int Arrange(int x, int y, int width)
		{
			int top = y + (ShowsCaption ? CCaptionHeight : 0);
			int inner = GroupBordersVisible ? 3 : 0;
			int current = top;
			foreach (var item in Items)
			{
				item.SetControlsVisible(item.IsVisible);
				if (item.IsVisible) current += item.Arrange(x + inner, current, width - 2 * inner);
			}
			int height = current - y + inner;
			Bounds = new Rectangle(x, y, width, height);
			return height;
		}

		internal override void SetControlsVisible(bool visible)
		{
			foreach (var item in Items) item.SetControlsVisible(visible && item.IsVisible);
		}

		internal IEnumerable<BaseLayoutItem> AllItems()
		{
			foreach (var item in Items)
			{
				yield return item;
				var group = item as LayoutControlGroup;
				if (group == null) continue;
				foreach (var child in group.AllItems()) yield return child;
			}
		}
	}

	/// <summary>Stacks the items of its Root group to fill its width; items can be hidden by the user
	/// through the customization form.</summary>
	public class LayoutControl : Panel, ISupportInitialize
	{
		private LayoutControlGroup _Root;

		public LayoutControl()
		{
			AutoScroll = true;
			Root = new LayoutControlGroup { GroupBordersVisible = false, TextVisible = false, Name = "Root" };
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public bool AllowCustomizationMenu { get; set; } = true;

		public LayoutControlGroup Root
		{
			get { return _Root; }
			set
			{
				_Root = value;
				if (value != null) value.OwnerControl = this;
				PerformLayout();
			}
		}

		public IEnumerable<BaseLayoutItem> Items { get { return _Root.AllItems(); } }

		public void BeginInit() { SuspendLayout(); }

		public void EndInit() { ResumeLayout(true); }

		public void BeginUpdate() { SuspendLayout(); }

		public void EndUpdate() { ResumeLayout(true); }

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (_Root == null) return;
			int width = ClientSize.Width;
			int height = _Root.Arrange(0, AutoScrollPosition.Y, width);
			// A vertical scroll bar is needed; Mono keeps it inside the client area.
			if (height > ClientSize.Height && (!VerticalScroll.Visible || ClientSize.Width >= Width - 4)) height = _Root.Arrange(0, AutoScrollPosition.Y, width - SystemInformation.VerticalScrollBarWidth);
			AutoScrollMinSize = new Size(0, height);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_Root == null) return;
			foreach (var group in _Root.AllItems().OfType<LayoutControlGroup>().Where(g => g.IsVisible && IsShown(g)))
			{
				if (!group.GroupBordersVisible) continue;
				ControlPaint.DrawBorder(e.Graphics, group.Bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
				if (!group.ShowsCaption) continue;
				var caption = new Rectangle(group.Bounds.X, group.Bounds.Y, group.Bounds.Width, LayoutControlGroup.CCaptionHeight);
				e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
				TextRenderer.DrawText(e.Graphics, group.Text, new Font(Font, FontStyle.Bold), Rectangle.Inflate(caption, -4, 0), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			foreach (var item in _Root.AllItems().OfType<LayoutControlItem>().Where(i => i.IsVisible && i.TextVisible && i.Text.Length > 0 && i.Control != null && IsShown(i)))
			{
				TextRenderer.DrawText(e.Graphics, item.Text, Font, new Point(item.Control.Left, item.Control.Top - 18), ForeColor);
			}
		}

		private static bool IsShown(BaseLayoutItem item)
		{
			for (var group = item.Parent; group != null; group = group.Parent)
			{
				if (!group.IsVisible) return false;
			}
			return true;
		}

		/// <summary>Shows a window where the user hides or shows the items and groups.</summary>
		public void ShowCustomizationForm()
		{
			// A list of check boxes stands in for the DevExpress customization form. Checking an
			// item sets Always, unchecking sets Never, and items cannot be moved or resized here.
			var items = _Root.AllItems().ToList();
			using (var form = new XtraForm { Text = "Customization", Size = new Size(300, 360), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.SizableToolWindow })
			{
				var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
				foreach (var item in items) list.Items.Add(string.IsNullOrEmpty(item.CustomizationFormText) ? (item.Text.Length > 0 ? item.Text : item.Name) : item.CustomizationFormText, item.IsVisible);
				list.ItemCheck += (s, e) => items[e.Index].Visibility = e.NewValue == CheckState.Checked ? LayoutVisibility.Always : LayoutVisibility.Never;
				form.Controls.Add(list);
				form.ShowDialog(FindForm());
			}
		}

		/// <summary>Writes each item's visibility and height to an XML file.</summary>
		public void SaveLayoutToXml(string xmlFile)
		{
			// Only the name, visibility and height of named items are written. DevExpress saves
			// the whole layout in its own XML format, so files from the two do not mix.
			var root = new XElement("LayoutControl");
			foreach (var item in _Root.AllItems().Where(i => !string.IsNullOrEmpty(i.Name)))
			{
				root.Add(new XElement("Item", new XAttribute("Name", item.Name), new XAttribute("Visible", item.IsVisible), new XAttribute("Height", item.Size.Height)));
			}
			new XDocument(root).Save(xmlFile);
		}

		/// <summary>Reads a layout written by SaveLayoutToXml; a missing file throws FileNotFoundException.</summary>
		public void RestoreLayoutFromXml(string xmlFile)
		{
			if (!File.Exists(xmlFile)) throw new FileNotFoundException("Layout file not found.", xmlFile);
			var items = _Root.AllItems().Where(i => !string.IsNullOrEmpty(i.Name)).ToDictionary(i => i.Name);
			SuspendLayout();
			foreach (var element in XDocument.Load(xmlFile).Root.Elements("Item"))
			{
				BaseLayoutItem item;
				if (!items.TryGetValue((string)element.Attribute("Name"), out item)) continue;
				item.Visibility = (bool)element.Attribute("Visible") ? LayoutVisibility.Always : LayoutVisibility.Never;
				int height = (int)element.Attribute("Height");
				if (height > 0) item.Size = new Size(item.Size.Width, height);
			}
			ResumeLayout(true);
		}
	}
}

namespace DevExpress.XtraLayout.Utils
{
	public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraVerticalGrid
{
	public enum LayoutViewStyle { BandsView, SingleRecordView, MultiRecordView }

	public class VGridRows : Collection<BaseRow>
	{
		private readonly VGridControl _Grid;

		internal VGridRows(VGridControl grid) { _Grid = grid; }

		public BaseRow this[string name] { get { return this.FirstOrDefault(r => r.Name == name); } }

		public void AddRange(BaseRow[] rows)
		{
			foreach (var row in rows) Add(row);
		}

		protected override void InsertItem(int index, BaseRow item)
		{
			item.Grid = _Grid;
			base.InsertItem(index, item);
			_Grid.Rebuild();
		}
	}

	/// <summary>Rows of captions and editors, one value each (unbound).</summary>
	public class VGridControl : Panel, ISupportInitialize
	{
		private bool _Initializing;

		public VGridControl()
		{
			Rows = new VGridRows(this);
			RepositoryItems = new RepositoryItemCollection();
			AutoScroll = true;
			RowHeaderWidth = 100;
			BackColor = SystemColors.Window;
		}

		public VGridRows Rows { get; private set; }
		public RepositoryItemCollection RepositoryItems { get; private set; }
		public object ImageList { get; set; }
		/// <summary>
		/// LayoutStyle, RecordWidth and ImageList are stored but have no effect in this stub, where
		/// DevExpress uses them to arrange records and show row images.
		/// </summary>
		public LayoutViewStyle LayoutStyle { get; set; }
		public int RecordWidth { get; set; }
		public int RowHeaderWidth { get; set; }

		public void BeginInit() { _Initializing = true; }

		public void EndInit() { _Initializing = false; Rebuild(); }

		/// <summary>Makes a caption and an editor for each row.</summary>
		internal void Rebuild()
		{
			if (_Initializing) return;
			SuspendLayout();
			Controls.Clear();
			foreach (var row in Rows.OfType<EditorRow>())
			{
				Controls.Add(new Label { Text = row.Properties.Caption, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.Control, Tag = row });
				Controls.Add(row.CreateEditor());
			}
			ResumeLayout(true);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int header = Math.Max(RowHeaderWidth, 100);
			int y = AutoScrollPosition.Y;
			// Every EditorRow is placed and given an editor even when its Visible is false.
			// DevExpress hides such rows.
			foreach (var row in Rows.OfType<EditorRow>())
			{
				int height = Math.Max(row.Height, 22);
				var label = Controls.OfType<Label>().FirstOrDefault(l => l.Tag == row);
				if (label != null) label.Bounds = new Rectangle(0, y, header, height - 1);
				if (row.Editor != null) row.Editor.Bounds = new Rectangle(header + 1, y, Math.Max(10, ClientSize.Width - header - 1), height - 1);
				y += height;
			}
		}
	}
}

namespace DevExpress.XtraVerticalGrid.Rows
{
	using DevExpress.XtraVerticalGrid;

	public class RowProperties
	{
		private object _Value;
		private string _Caption = string.Empty;

		internal RowProperties(EditorRow row) { Row = row; ImageIndex = -1; }

		internal EditorRow Row { get; private set; }
		public string FieldName { get; set; }
		public int ImageIndex { get; set; }
		public bool ReadOnly { get; set; }
		public RepositoryItem RowEdit { get; set; }

		public string Caption { get { return _Caption; } set { _Caption = value ?? string.Empty; if (Row.Grid != null) Row.Grid.Rebuild(); } }

		/// <summary>The row's value, shown and edited in its editor.</summary>
		public object Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				if (Row.Editor != null) Row.Editor.EditValue = value;
			}
		}

		internal void SetValueFromEditor(object value) { _Value = value; }
	}

	public abstract class BaseRow : Component
	{
		public string Name { get; set; }
		public int Height { get; set; }
		public bool Visible { get; set; } = true;
		public VGridControl Grid { get; internal set; }
	}

	public class EditorRow : BaseRow
	{
		public EditorRow() { Properties = new RowProperties(this); }

		public EditorRow(string fieldName) : this() { Properties.FieldName = fieldName; }

		public RowProperties Properties { get; private set; }

		internal BaseEdit Editor { get; private set; }

		internal BaseEdit CreateEditor()
		{
			var editor = (Properties.RowEdit == null ? null : Properties.RowEdit.CreateEditor()) ?? new TextEdit();
			editor.Properties.ReadOnly = Properties.ReadOnly || editor.Properties.ReadOnly;
			editor.EditValue = Properties.Value;
			editor.EditValueChanged += delegate { Properties.SetValueFromEditor(editor.EditValue); };
			Editor = editor;
			return editor;
		}
	}
}
