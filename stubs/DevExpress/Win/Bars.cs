/*
 * Stand-in for DevExpress (DevExpress.XtraBars, .Ribbon, .Docking): bar items that raise
 * ItemClick, a ribbon drawn with tool strips (page tabs, groups, quick access toolbar), a ribbon
 * status bar, and dock panels with a dock manager that saves and restores their layout as XML.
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
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }

		public BarItem Item { get; private set; }
		public BarItemLink Link { get; private set; }
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	/// <summary>A command shown by links in ribbon groups, toolbars and status bars; a click raises
	/// ItemClick. Changes of caption, images, state or visibility show in every link.</summary>
	public class BarItem : Component
	{
		private string _Caption = string.Empty;
		private Image _Glyph;
		private Image _LargeGlyph;
		private bool _Enabled = true;
		private BarItemVisibility _Visibility = BarItemVisibility.Always;
		private readonly List<ToolStripItem> _Views = new List<ToolStripItem>();

		public event ItemClickEventHandler ItemClick;

		public int Id { get; set; }
		public string Name { get; set; }
		public object Tag { get; set; }
		public int LargeWidth { get; set; }
		/// <summary>
		/// Only SmallWithoutText has any effect in this stub, where it drops the caption from small
		/// views. Every link in a ribbon group is drawn large, with the image above the text,
		/// whatever its style, whereas DevExpress can stack small-style items in rows.
		/// </summary>
		public RibbonItemStyles RibbonStyle { get; set; }

		public string Caption { get { return _Caption; } set { _Caption = value ?? string.Empty; UpdateViews(); } }

		public Image Glyph { get { return _Glyph; } set { _Glyph = value; UpdateViews(); } }

		public Image LargeGlyph { get { return _LargeGlyph; } set { _LargeGlyph = value; UpdateViews(); } }

		public bool Enabled { get { return _Enabled; } set { _Enabled = value; UpdateViews(); } }

		public BarItemVisibility Visibility { get { return _Visibility; } set { _Visibility = value; UpdateViews(); } }

		protected virtual void OnClick(BarItemLink link)
		{
			if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, link));
		}

		/// <summary>Makes a tool strip item that shows this item for a link.</summary>
		internal ToolStripItem CreateView(BarItemLink link, bool large, object owner)
		{
			var view = CreateToolStripItem(link, large);
			view.Tag = owner;
			view.Name = Name;
			view.ImageScaling = ToolStripItemImageScaling.None;
			if (large)
			{
				view.TextImageRelation = TextImageRelation.ImageAboveText;
				view.AutoSize = true;
			}
			_Views.Add(view);
			UpdateView(view);
			return view;
		}

		internal void RemoveViews(object owner) { _Views.RemoveAll(v => v.Tag == owner); }

		protected virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool large)
		{
			var button = new ToolStripButton();
			button.Click += delegate { OnClick(link); };
			return button;
		}

		protected virtual void UpdateView(ToolStripItem view)
		{
			bool large = view.TextImageRelation == TextImageRelation.ImageAboveText;
			view.Text = RibbonStyle == RibbonItemStyles.SmallWithoutText && !large ? string.Empty : _Caption;
			view.Image = large ? _LargeGlyph ?? _Glyph : _Glyph ?? (_LargeGlyph == null ? null : new Bitmap(_LargeGlyph, 16, 16));
			view.Enabled = _Enabled;
			view.Visible = _Visibility == BarItemVisibility.Always || _Visibility == BarItemVisibility.OnlyInRuntime;
			view.ToolTipText = _Caption;
		}

		protected void UpdateViews()
		{
			foreach (var view in _Views) UpdateView(view);
		}
	}

	public class BarButtonItem : BarItem
	{
	}

	public class BarCheckItem : BarItem
	{
		private bool _Checked;

		public event ItemClickEventHandler CheckedChanged;

		public bool Checked
		{
			get { return _Checked; }
			set
			{
				if (_Checked == value) return;
				_Checked = value;
				UpdateViews();
				if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
			}
		}

		protected override void OnClick(BarItemLink link) { Checked = !Checked; base.OnClick(link); }

		protected override void UpdateView(ToolStripItem view)
		{
			base.UpdateView(view);
			var button = view as ToolStripButton;
			if (button != null) button.Checked = _Checked;
		}
	}

	/// <summary>Text in a status bar or ribbon; a click raises ItemClick.</summary>
	public class BarStaticItem : BarItem
	{

		protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool large)
		{
			var label = new ToolStripLabel();
			label.Click += delegate { OnClick(link); };
			return label;
		}
	}

	/// <summary>A drop-down of other items.</summary>
	public class BarSubItem : BarItem
	{
		public BarSubItem() { ItemLinks = new BarItemLinkCollection(); }

		public BarItemLinkCollection ItemLinks { get; private set; }

		protected override ToolStripItem CreateToolStripItem(BarItemLink link, bool large)
		{
			var dropDown = new ToolStripDropDownButton();
			dropDown.DropDownOpening += delegate
			{
				foreach (var subLink in ItemLinks) subLink.Item.RemoveViews(dropDown);
				dropDown.DropDownItems.Clear();
				foreach (var subLink in ItemLinks)
				{
					if (subLink.BeginGroup && dropDown.DropDownItems.Count > 0) dropDown.DropDownItems.Add(new ToolStripSeparator());
					var view = subLink.Item.CreateView(subLink, false, dropDown);
					view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					dropDown.DropDownItems.Add(view);
				}
			};
			dropDown.DropDownItems.Add(new ToolStripSeparator());
			return dropDown;
		}
	}

	/// <summary>The place of an item in a group, toolbar or status bar.</summary>
	public class BarItemLink
	{
		internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }

		public BarItem Item { get; private set; }
		public bool BeginGroup { get; set; }
	}

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		internal event EventHandler Changed;

		public BarItemLink Add(BarItem item) { return Add(item, false); }

		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			var link = new BarItemLink(item, beginGroup);
			Add(link);
			return link;
		}

		public void AddRange(BarItem[] items)
		{
			foreach (var item in items) Add(item, false);
		}

		protected override void InsertItem(int index, BarItemLink item)
		{
			base.InsertItem(index, item);
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		/// <summary>Adds a tool strip item for each link to the strip.</summary>
		internal void Fill(ToolStrip strip, bool large, object owner)
		{
			foreach (var link in this)
			{
				if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
				strip.Items.Add(link.Item.CreateView(link, large, owner));
			}
		}

		internal void RemoveViews(object owner)
		{
			foreach (var link in this) link.Item.RemoveViews(owner);
		}
	}
}

namespace DevExpress.XtraBars.Ribbon
{
	[Flags]
	public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

	public class RibbonBarItems : Collection<BarItem>
	{
		public void AddRange(BarItem[] items)
		{
			foreach (var item in items) Add(item);
		}
	}

	public class RibbonQuickAccessToolbar
	{
		internal RibbonQuickAccessToolbar(RibbonControl ribbon)
		{
			ItemLinks = new BarItemLinkCollection();
			ItemLinks.Changed += delegate { ribbon.Rebuild(); };
		}

		public BarItemLinkCollection ItemLinks { get; private set; }
	}

	/// <summary>A group of item links on a ribbon page, shown with its caption below the items.</summary>
	public class RibbonPageGroup : Component
	{
		private string _Text = string.Empty;
		private bool _Visible = true;

		public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(); ItemLinks.Changed += delegate { if (Ribbon != null) Ribbon.Rebuild(); }; }

		public string Name { get; set; }
		public BarItemLinkCollection ItemLinks { get; private set; }
		public RibbonPage Page { get; internal set; }

		public RibbonControl Ribbon { get { return Page == null ? null : Page.Ribbon; } }

		public string Text { get { return _Text; } set { _Text = value ?? string.Empty; if (Ribbon != null) Ribbon.Rebuild(); } }

		public bool Visible { get { return _Visible; } set { _Visible = value; if (Ribbon != null) Ribbon.Rebuild(); } }
	}

	public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
	{
		private readonly RibbonPage _Page;

		internal RibbonPageGroupCollection(RibbonPage page) { _Page = page; }

		public void AddRange(RibbonPageGroup[] groups)
		{
			foreach (var group in groups) Add(group);
		}

		protected override void InsertItem(int index, RibbonPageGroup item)
		{
			item.Page = _Page;
			base.InsertItem(index, item);
			if (_Page.Ribbon != null) _Page.Ribbon.Rebuild();
		}
	}

	public class RibbonPage : Component
	{
		private string _Text = string.Empty;
		private bool _Visible = true;

		public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }

		public string Name { get; set; }
		public RibbonPageGroupCollection Groups { get; private set; }
		public RibbonControl Ribbon { get; internal set; }

		public string Text { get { return _Text; } set { _Text = value ?? string.Empty; if (Ribbon != null) Ribbon.Rebuild(); } }

		public bool Visible { get { return _Visible; } set { _Visible = value; if (Ribbon != null) Ribbon.Rebuild(); } }
	}

	public class RibbonPageCollection : Collection<RibbonPage>
	{
		private readonly RibbonControl _Ribbon;

		internal RibbonPageCollection(RibbonControl ribbon) { _Ribbon = ribbon; }

		public void AddRange(RibbonPage[] pages)
		{
			foreach (var page in pages) Add(page);
		}

		protected override void InsertItem(int index, RibbonPage item)
		{
			item.Ribbon = _Ribbon;
			base.InsertItem(index, item);
			_Ribbon.Rebuild();
		}
	}

	/// <summary>The ribbon: a row of page tabs with the quick access toolbar, and the selected page's
	/// groups below it.</summary>
	public class RibbonControl : Control, ISupportInitialize
	{
		private readonly ToolStrip _Header;
		private readonly FlowLayoutPanel _Body;
		private RibbonPage _SelectedPage;
		private bool _Initializing;

		public RibbonControl()
		{
			Items = new RibbonBarItems();
			Pages = new RibbonPageCollection(this);
			Toolbar = new RibbonQuickAccessToolbar(this);
			// A click on this item does nothing in this stub, and the ribbon never shows it. In
			// DevExpress this item minimizes and restores the ribbon.
			ExpandCollapseItem = new BarButtonItem { Caption = string.Empty };
			_Header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
			_Body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, BackColor = SystemColors.ControlLightLight };
			Controls.Add(_Body);
			Controls.Add(_Header);
			Dock = DockStyle.Top;
			Height = 128;
		}

		public RibbonBarItems Items { get; private set; }
		public RibbonPageCollection Pages { get; private set; }
		public RibbonQuickAccessToolbar Toolbar { get; private set; }
		public BarButtonItem ExpandCollapseItem { get; private set; }
		public RibbonStatusBar StatusBar { get; set; }
		/// <summary>
		/// This stub stores the text but never draws it, unlike DevExpress, whose ribbon shows it
		/// on an application button.
		/// </summary>
		public string ApplicationButtonText { get; set; }
		public Image ApplicationIcon { get; set; }
		public int MaxItemId { get; set; }

		public RibbonPage SelectedPage
		{
			get { return _SelectedPage ?? Pages.FirstOrDefault(p => p.Visible); }
			set { _SelectedPage = value; Rebuild(); }
		}

		public void BeginInit() { _Initializing = true; }

		public void EndInit() { _Initializing = false; Rebuild(); }

		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }

		/// <summary>Shows the page tabs, the quick access items and the selected page's groups.</summary>
		internal void Rebuild()
		{
			if (_Initializing) return;
			SuspendLayout();
			Toolbar.ItemLinks.RemoveViews(_Header);
			_Header.Items.Clear();
			if (ApplicationIcon != null) _Header.Items.Add(new ToolStripLabel(ApplicationIcon) { ImageScaling = ToolStripItemImageScaling.None });
			Toolbar.ItemLinks.Fill(_Header, false, _Header);
			if (_Header.Items.Count > 0) _Header.Items.Add(new ToolStripSeparator());
			foreach (var page in Pages.Where(p => p.Visible))
			{
				var current = page;
				var tab = new ToolStripButton(page.Text) { Checked = page == SelectedPage, Font = new Font(Font, page == SelectedPage ? FontStyle.Bold : FontStyle.Regular) };
				tab.Click += delegate { SelectedPage = current; };
				_Header.Items.Add(tab);
			}
			foreach (Control panel in _Body.Controls)
			{
				foreach (var page in Pages)
				{
					foreach (var group in page.Groups) group.ItemLinks.RemoveViews(panel);
				}
			}
			_Body.Controls.Clear();
			var selected = SelectedPage;
			if (selected != null)
			{
				foreach (var group in selected.Groups.Where(g => g.Visible))
				{
					_Body.Controls.Add(CreateGroupPanel(group));
				}
			}
			ResumeLayout(true);
		}

		private Control CreateGroupPanel(RibbonPageGroup group)
		{
			var panel = new Panel { Height = 96, Margin = new Padding(0, 0, 2, 0) };
			var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, AutoSize = false, BackColor = _Body.BackColor };
			group.ItemLinks.Fill(strip, true, panel);
			var caption = new Label { Text = group.Text, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
			panel.Controls.Add(strip);
			panel.Controls.Add(caption);
			int width = strip.Items.Cast<ToolStripItem>().Sum(i => i.GetPreferredSize(Size.Empty).Width + i.Margin.Horizontal) + 8;
			panel.Width = Math.Max(width, TextRenderer.MeasureText(group.Text, Font).Width + 12);
			// A strip made while the ribbon is shown keeps the rows it laid out at its first width.
			strip.PerformLayout();
			panel.Paint += (s, e) => e.Graphics.DrawLine(SystemPens.ControlDark, panel.Width - 1, 4, panel.Width - 1, panel.Height - 4);
			return panel;
		}
	}

	/// <summary>The status bar under a ribbon form.</summary>
	public class RibbonStatusBar : Control
	{
		private readonly StatusStrip _Strip;

		public RibbonStatusBar()
		{
			ItemLinks = new BarItemLinkCollection();
			ItemLinks.Changed += delegate { Rebuild(); };
			_Strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
			Controls.Add(_Strip);
			Dock = DockStyle.Bottom;
			Height = 24;
		}

		public RibbonControl Ribbon { get; set; }
		public BarItemLinkCollection ItemLinks { get; private set; }

		private void Rebuild()
		{
			ItemLinks.RemoveViews(_Strip);
			_Strip.Items.Clear();
			ItemLinks.Fill(_Strip, false, _Strip);
		}
	}

	public class RibbonForm : XtraForm
	{
		private RibbonControl _Ribbon;

		public RibbonControl Ribbon
		{
			get { return _Ribbon; }
			set
			{
				_Ribbon = value;
				if (value != null) value.Dock = DockStyle.Top;
			}
		}

		public RibbonStatusBar StatusBar { get; set; }
	}
}

namespace DevExpress.XtraBars.Docking
{
	public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

	public enum DockVisibility { Visible, Hidden, AutoHide }

	/// <summary>The panel's content area.</summary>
	public class ControlContainer : Panel { }

	/// <summary>A panel docked to a side of the form, with a caption bar and a close button; a splitter
	/// beside it resizes it.</summary>
	public class DockPanel : Panel
	{
		private const int CCaptionHeight = 20;
		private DockingStyle _Dock = DockingStyle.Left;
		private readonly Splitter _Splitter;

		public DockPanel()
		{
			Padding = new Padding(2, CCaptionHeight + 2, 2, 2);
			Size = new Size(200, 200);
			_Splitter = new Splitter { Width = 4, Height = 4 };
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public DockManager DockManager { get; internal set; }

		/// <summary>
		/// Float is laid out as Fill here, inside the form. DevExpress shows a floating panel in a
		/// window of its own.
		/// </summary>
		public new DockingStyle Dock
		{
			get { return _Dock; }
			set
			{
				_Dock = value;
				base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Left ? DockStyle.Left : DockStyle.Fill;
				_Splitter.Dock = base.Dock == DockStyle.Fill ? DockStyle.None : base.Dock;
				_Splitter.Visible = Visible && base.Dock != DockStyle.Fill;
				// Mono's splitters measure hidden docked controls too, so a hidden panel is not docked.
				if (!Visible) base.Dock = DockStyle.None;
			}
		}

		/// <summary>
		/// In this stub, AutoHide shows the panel the same way Visible does, and the getter never
		/// returns AutoHide. DevExpress collapses an auto-hidden panel to a tab at the form's edge.
		/// </summary>
		public DockVisibility Visibility
		{
			get { return Visible ? DockVisibility.Visible : DockVisibility.Hidden; }
			set { Visible = value != DockVisibility.Hidden; }
		}

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

		public new void Show() { Visible = true; }

		public new void Hide() { Visible = false; }

		/// <summary>The splitter placed next to the panel on its form.</summary>
		internal Splitter Splitter { get { return _Splitter; } }

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			Dock = _Dock;
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null && _Splitter.Parent != Parent && base.Dock != DockStyle.Fill)
			{
				Parent.Controls.Add(_Splitter);
				Parent.Controls.SetChildIndex(_Splitter, Parent.Controls.GetChildIndex(this));
			}
		}

		private Rectangle CloseBox { get { return new Rectangle(Width - CCaptionHeight, 2, CCaptionHeight - 4, CCaptionHeight - 4); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var caption = new Rectangle(0, 0, Width, CCaptionHeight);
			e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - CCaptionHeight - 4, CCaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			TextRenderer.DrawText(e.Graphics, "\u00D7", Font, CloseBox, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (CloseBox.Contains(e.Location)) Hide();
		}
	}

	public class DockPanelCollection : Collection<DockPanel>
	{
		private readonly DockManager _Manager;

		internal DockPanelCollection(DockManager manager) { _Manager = manager; }

		public DockPanel this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }

		public void AddRange(DockPanel[] panels)
		{
			foreach (var panel in panels) Add(panel);
		}

		protected override void InsertItem(int index, DockPanel item) { base.InsertItem(index, item); _Manager.Attach(item); }
	}

	/// <summary>Docks panels on a form and saves and restores which are shown, where and how large.</summary>
	public class DockManager : Component, ISupportInitialize
	{
		private ContainerControl _Form;
		private int _UpdateCount;

		public DockManager() { RootPanels = new DockPanelCollection(this); }

		public DockManager(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public DockPanelCollection RootPanels { get; private set; }

		public ContainerControl Form
		{
			get { return _Form; }
			set
			{
				_Form = value;
				if (value == null) return;
				foreach (var panel in RootPanels) Attach(panel);
				value.HandleCreated += delegate { Arrange(); };
			}
		}

		public DockPanel AddPanel(DockingStyle dock)
		{
			var panel = new DockPanel { Dock = dock };
			RootPanels.Add(panel);
			return panel;
		}

		public void BeginUpdate()
		{
			_UpdateCount++;
			if (_Form != null) _Form.SuspendLayout();
		}

		public void EndUpdate()
		{
			if (_UpdateCount == 0) return;
			_UpdateCount--;
			if (_Form != null) _Form.ResumeLayout(true);
		}

		public void BeginInit() { }

		public void EndInit() { Arrange(); }

		/// <summary>Writes each panel's side, size and visibility to an XML file.</summary>
		public void SaveLayoutToXml(string xmlFile)
		{
			// The file holds one Panel element per root panel, with its name, side, size and
			// visibility. This is a simpler format than the one DevExpress writes, so layouts
			// saved by either one cannot be read by the other.
			var root = new XElement("DockManager");
			foreach (var panel in RootPanels)
			{
				root.Add(new XElement("Panel",
					new XAttribute("Name", panel.Name ?? string.Empty),
					new XAttribute("Dock", panel.Dock),
					new XAttribute("Width", panel.Width),
					new XAttribute("Height", panel.Height),
					new XAttribute("Visible", panel.Visibility == DockVisibility.Visible)));
			}
			new XDocument(root).Save(xmlFile);
		}

		/// <summary>Reads a layout written by SaveLayoutToXml; a missing file throws FileNotFoundException.</summary>
		public void RestoreLayoutFromXml(string xmlFile)
		{
			if (!File.Exists(xmlFile)) throw new FileNotFoundException("Layout file not found.", xmlFile);
			foreach (var element in XDocument.Load(xmlFile).Root.Elements("Panel"))
			{
				var panel = RootPanels[(string)element.Attribute("Name")];
				if (panel == null) continue;
				panel.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)element.Attribute("Dock"));
				panel.Size = new Size((int)element.Attribute("Width"), (int)element.Attribute("Height"));
				panel.Visibility = (bool)element.Attribute("Visible") ? DockVisibility.Visible : DockVisibility.Hidden;
			}
			Arrange();
		}

		internal void Attach(DockPanel panel)
		{
			panel.DockManager = this;
			if (_Form != null && panel.Parent == null) _Form.Controls.Add(panel);
			Arrange();
		}

		/// <summary>Orders the form's docked controls: ribbons and status bars outermost, then the dock
		/// panels with their splitters, then the rest.</summary>
		private void Arrange()
		{
			if (_Form == null) return;
			var controls = _Form.Controls;
			var bars = controls.Cast<Control>().Where(c => c is RibbonControl || c is RibbonStatusBar).ToList();
			foreach (var panel in RootPanels.Where(p => p.Parent == _Form))
			{
				if (panel.Splitter.Parent == _Form) controls.SetChildIndex(panel.Splitter, controls.Count - 1);
				controls.SetChildIndex(panel, controls.Count - 1);
			}
			foreach (var bar in bars) controls.SetChildIndex(bar, controls.Count - 1);
		}
	}
}
