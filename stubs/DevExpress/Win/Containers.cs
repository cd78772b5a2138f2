/*
 * Stand-in for DevExpress (DevExpress.XtraEditors forms, labels, buttons, panels and message
 * boxes; DevExpress.XtraTab): subclasses of the WinForms Form, Label, Button, Panel,
 * SplitContainer and TabControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

	public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

	#region Forms

	public class XtraForm : Form
	{
		public XtraForm()
		{
			LookAndFeel = new UserLookAndFeel();
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { Appearance.ApplyTo(this); };
		}

		public UserLookAndFeel LookAndFeel { get; private set; }
		public AppearanceObject Appearance { get; private set; }
	}

	public class XtraUserControl : UserControl
	{
		public XtraUserControl() { LookAndFeel = new UserLookAndFeel(); }

		public UserLookAndFeel LookAndFeel { get; private set; }
	}

	#endregion

	#region Labels and buttons

	/// <summary>A label with an appearance and auto-size modes; Vertical wraps the text at the label's width
	/// and grows its height.</summary>
	public class LabelControl : Label, ISupportInitialize
	{
		private LabelAutoSizeMode _AutoSizeMode = LabelAutoSizeMode.Default;
		private string _Text = string.Empty;

		public LabelControl()
		{
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { ApplyAppearance(); };
			base.AutoSize = true;
			SuperToolTip.Attach(this, () => SuperTip);
		}

		public AppearanceObject Appearance { get; private set; }
		public SuperToolTip SuperTip { get; set; }
		private bool _AllowHtmlString;

		public bool AllowHtmlString { get { return _AllowHtmlString; } set { _AllowHtmlString = value; Text = _Text; } }
		/// <summary>
		/// Only stored here: this stub never uses ImageAlignToText, unlike DevExpress, which places
		/// the label's image beside the text by it.
		/// </summary>
		public ImageAlignToText ImageAlignToText { get; set; }

		public new LabelAutoSizeMode AutoSizeMode
		{
			get { return _AutoSizeMode; }
			set
			{
				_AutoSizeMode = value;
				base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
				FitHeight();
			}
		}

		/// <summary>The text; with AllowHtmlString the tags are shown as plain text without them.</summary>
		public override string Text
		{
			get { return _Text; }
			set
			{
				_Text = value ?? string.Empty;
				// With AllowHtmlString on, this stub strips the tags and shows the bare text,
				// unlike DevExpress, which renders the supported tags as formatting such as bold,
				// colour and size.
				base.Text = _AllowHtmlString ? Regex.Replace(_Text, "<[^>]+>", string.Empty) : _Text;
				FitHeight();
			}
		}

		public void BeginInit() { }

		public void EndInit() { ApplyAppearance(); }

		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }

		private void ApplyAppearance()
		{
			Appearance.ApplyTo(this);
			Image = Appearance.Image;
			TextAlign = Appearance.TextOptions.ToContentAlignment(ContentAlignment.TopLeft);
			FitHeight();
		}

		private void FitHeight()
		{
			if (_AutoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0 || Dock == DockStyle.Fill) return;
			var size = TextRenderer.MeasureText(base.Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
			int height = size.Height + Padding.Vertical;
			if (Height != height) Height = height;
		}
	}

	public class SimpleButton : Button, ISupportInitialize
	{
		public SimpleButton()
		{
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { Appearance.ApplyTo(this); };
			ImageAlign = ContentAlignment.MiddleLeft;
			TextImageRelation = TextImageRelation.ImageBeforeText;
			SuperToolTip.Attach(this, () => SuperTip);
		}

		public AppearanceObject Appearance { get; private set; }
		public SuperToolTip SuperTip { get; set; }

		public void BeginInit() { }

		public void EndInit() { }
	}

	/// <summary>Shows an image.</summary>
	public class PictureEdit : PictureBox, ISupportInitialize
	{
		public PictureEdit() { SizeMode = PictureBoxSizeMode.Zoom; }

		public object EditValue { get { return Image; } set { Image = value as Image; } }

		public void BeginInit() { }

		public void EndInit() { }
	}

	#endregion

	#region Panels

	/// <summary>A panel with an appearance, a border style and a content image.</summary>
	public class PanelControl : Panel, ISupportInitialize
	{
		private BorderStyles _BorderStyle = BorderStyles.Default;
		private Image _ContentImage;

		public PanelControl()
		{
			Appearance = new AppearanceObject();
			Appearance.Changed += delegate { Appearance.ApplyTo(this); };
			ContentImageAlignment = ContentAlignment.MiddleCenter;
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			SuperToolTip.Attach(this, () => SuperTip);
		}

		public AppearanceObject Appearance { get; private set; }
		public SuperToolTip SuperTip { get; set; }
		public ContentAlignment ContentImageAlignment { get; set; }

		public Image ContentImage { get { return _ContentImage; } set { _ContentImage = value; Invalidate(); } }

		public new BorderStyles BorderStyle { get { return _BorderStyle; } set { _BorderStyle = value; Invalidate(); } }

		public void BeginInit() { }

		public void EndInit() { }

		/// <summary>The area below the caption, if any.</summary>
		protected virtual Rectangle ContentBounds { get { return ClientRectangle; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_ContentImage != null)
			{
				var bounds = ContentBounds;
				int x = ((int)ContentImageAlignment & 0x444) != 0 ? bounds.Right - _ContentImage.Width : ((int)ContentImageAlignment & 0x222) != 0 ? bounds.X + (bounds.Width - _ContentImage.Width) / 2 : bounds.X;
				int y = (int)ContentImageAlignment >= 0x100 ? bounds.Bottom - _ContentImage.Height : (int)ContentImageAlignment >= 0x10 ? bounds.Y + (bounds.Height - _ContentImage.Height) / 2 : bounds.Y;
				e.Graphics.DrawImage(_ContentImage, x, y, _ContentImage.Width, _ContentImage.Height);
			}
			// Every border style other than NoBorder draws the same thin solid line in this stub,
			// unlike DevExpress, which draws each border style in its own way.
			if (_BorderStyle != BorderStyles.NoBorder)
			{
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			}
		}
	}

	/// <summary>A panel with a caption bar (text and optional image) above its content.</summary>
	public class GroupControl : PanelControl
	{
		private const int CCaptionHeight = 22;
		private Image _CaptionImage;

		public GroupControl()
		{
			ShowCaption = true;
			CaptionImagePadding = new Padding(2);
			Padding = new Padding(2, CCaptionHeight, 2, 2);
		}

		public Padding CaptionImagePadding { get; set; }
		/// <summary>
		/// Only stored here: the caption image is always drawn at the left of the caption bar,
		/// unlike DevExpress, which places it by CaptionImageLocation.
		/// </summary>
		public GroupElementLocation CaptionImageLocation { get; set; }

		public bool ShowCaption { get; set; }

		public Image CaptionImage { get { return _CaptionImage; } set { _CaptionImage = value; Invalidate(); } }

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

		protected override Rectangle ContentBounds { get { return new Rectangle(0, CCaptionHeight, Width, Math.Max(0, Height - CCaptionHeight)); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!ShowCaption) return;
			var caption = new Rectangle(0, 0, Width, CCaptionHeight);
			using (var brush = new SolidBrush(SystemColors.ControlLight))
			{
				e.Graphics.FillRectangle(brush, caption);
			}
			int x = 4;
			if (_CaptionImage != null)
			{
				int size = Math.Min(CCaptionHeight - CaptionImagePadding.Vertical, _CaptionImage.Height);
				e.Graphics.DrawImage(_CaptionImage, x + CaptionImagePadding.Left, (CCaptionHeight - size) / 2, size * _CaptionImage.Width / Math.Max(1, _CaptionImage.Height), size);
				x += CaptionImagePadding.Horizontal + size * _CaptionImage.Width / Math.Max(1, _CaptionImage.Height) + 2;
			}
			var font = new Font(Font, FontStyle.Bold);
			TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(x, 0, Width - x, CCaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}

	/// <summary>Two panels with a movable splitter between them, inside a group.</summary>
	public class SplitContainerControl : GroupControl
	{
		private readonly SplitContainer _Split;

		public SplitContainerControl()
		{
			ShowCaption = false;
			Padding = Padding.Empty;
			BorderStyle = BorderStyles.NoBorder;
			_Split = new SplitContainer { Dock = DockStyle.Fill };
			Panel1 = new SplitGroupPanel(_Split.Panel1);
			Panel2 = new SplitGroupPanel(_Split.Panel2);
			Controls.Add(_Split);
		}

		public SplitGroupPanel Panel1 { get; private set; }
		public SplitGroupPanel Panel2 { get; private set; }

		/// <summary>True when the panels are side by side.</summary>
		public bool Horizontal
		{
			get { return _Split.Orientation == Orientation.Vertical; }
			set { _Split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
		}

		public int SplitterPosition { get { return _Split.SplitterDistance; } set { if (value > 0) _Split.SplitterDistance = value; } }

	}

	/// <summary>One panel of a SplitContainerControl.</summary>
	public class SplitGroupPanel
	{
		private readonly SplitterPanel _Panel;

		internal SplitGroupPanel(SplitterPanel panel) { _Panel = panel; }

		public Control.ControlCollection Controls { get { return _Panel.Controls; } }

		public string Name { get { return _Panel.Name; } set { _Panel.Name = value; } }

		public string Text { get; set; }

		public Padding Padding { get { return _Panel.Padding; } set { _Panel.Padding = value; } }
	}

	#endregion

	#region Message boxes

	/// <summary>What a message box shows: text, caption, icon and buttons.</summary>
	public class XtraMessageBoxArgs
	{
		public XtraMessageBoxArgs() { Buttons = new[] { DialogResult.OK }; }

		public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
			: this(null, owner, text, caption, buttons, icon, defaultButtonIndex)
		{
		}

		public XtraMessageBoxArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
		{
			LookAndFeel = lookAndFeel;
			Owner = owner;
			Text = text;
			Caption = caption;
			Buttons = buttons;
			Icon = icon;
			DefaultButtonIndex = defaultButtonIndex;
		}

		public UserLookAndFeel LookAndFeel { get; set; }
		public IWin32Window Owner { get; set; }
		public string Text { get; set; }
		public string Caption { get; set; }
		public DialogResult[] Buttons { get; set; }
		public Icon Icon { get; set; }
		public int DefaultButtonIndex { get; set; }
	}

	/// <summary>The message box window. Derived forms can add content below the message by overriding
	/// LayoutExtraContent.</summary>
	public class XtraMessageBoxForm : XtraForm
	{
		private const int CMargin = 12;
		private readonly List<SimpleButton> _Buttons = new List<SimpleButton>();

		public XtraMessageBoxForm()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public XtraMessageBoxArgs Message { get; private set; }
		public Rectangle IconRectangle { get; protected set; }
		public Rectangle MessageRectangle { get; protected set; }

		protected IList<SimpleButton> Buttons { get { return _Buttons; } }

		/// <summary>Shows the message modally and returns the button the user chose.</summary>
		public DialogResult ShowMessageBoxDialog(XtraMessageBoxArgs message)
		{
			Message = message;
			Text = message.Caption ?? string.Empty;
			CalcLayout();
			if (message.Owner == null) StartPosition = FormStartPosition.CenterScreen;
			return ShowDialog(message.Owner);
		}

		/// <summary>The accessible object of the window that owns the message box.</summary>
		public AccessibleObject GetParentAccessible()
		{
			var owner = Owner ?? (Message == null ? null : Message.Owner as Control);
			return owner == null ? null : owner.AccessibilityObject;
		}

		/// <summary>Places extra content at the given top; returns the height it takes.</summary>
		protected virtual int LayoutExtraContent(int top, int width) { return 0; }

		private void CalcLayout()
		{
			int x = CMargin;
			IconRectangle = Message.Icon == null ? Rectangle.Empty : new Rectangle(CMargin, CMargin, 32, 32);
			if (Message.Icon != null) x += 32 + CMargin;
			var textSize = TextRenderer.MeasureText(Message.Text ?? string.Empty, Font, new Size(420, int.MaxValue), TextFormatFlags.WordBreak);
			MessageRectangle = new Rectangle(x, CMargin, Math.Max(textSize.Width, 120), textSize.Height);
			int width = Math.Max(MessageRectangle.Right + CMargin, 260);
			int top = Math.Max(IconRectangle.Bottom, MessageRectangle.Bottom) + CMargin;
			top += LayoutExtraContent(top, width);
			foreach (var button in _Buttons) Controls.Remove(button);
			_Buttons.Clear();
			var results = Message.Buttons ?? new[] { DialogResult.OK };
			int buttonsWidth = results.Length * 80 - 6;
			width = Math.Max(width, buttonsWidth + 2 * CMargin);
			for (int i = 0; i < results.Length; i++)
			{
				// Button captions here are the DialogResult names, such as "OK" or "Yes", unlike
				// DevExpress, which takes its button captions from localized strings.
				var button = new SimpleButton { Text = results[i].ToString(), DialogResult = results[i], Size = new Size(74, 24) };
				button.Location = new Point((width - buttonsWidth) / 2 + i * 80, top);
				_Buttons.Add(button);
				Controls.Add(button);
				if (i == Message.DefaultButtonIndex) AcceptButton = button;
				if (results[i] == DialogResult.Cancel || results.Length == 1) CancelButton = button;
			}
			ClientSize = new Size(width, top + 24 + CMargin);
			if (Message.DefaultButtonIndex >= 0 && Message.DefaultButtonIndex < _Buttons.Count) ActiveControl = _Buttons[Message.DefaultButtonIndex];
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Message == null) return;
			if (Message.Icon != null) e.Graphics.DrawIcon(Message.Icon, IconRectangle);
			TextRenderer.DrawText(e.Graphics, Message.Text, Font, MessageRectangle, ForeColor, TextFormatFlags.WordBreak);
		}
	}

	/// <summary>Message boxes shown by an XtraMessageBoxForm.</summary>
	public static class XtraMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
		{
			return Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			var results = new Dictionary<MessageBoxButtons, DialogResult[]>
			{
				{ MessageBoxButtons.OK, new[] { DialogResult.OK } },
				{ MessageBoxButtons.OKCancel, new[] { DialogResult.OK, DialogResult.Cancel } },
				{ MessageBoxButtons.AbortRetryIgnore, new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore } },
				{ MessageBoxButtons.YesNoCancel, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel } },
				{ MessageBoxButtons.YesNo, new[] { DialogResult.Yes, DialogResult.No } },
				{ MessageBoxButtons.RetryCancel, new[] { DialogResult.Retry, DialogResult.Cancel } },
			};
			Icon image = null;
			switch (icon)
			{
				case MessageBoxIcon.Hand: image = SystemIcons.Error; break;
				case MessageBoxIcon.Question: image = SystemIcons.Question; break;
				case MessageBoxIcon.Exclamation: image = SystemIcons.Exclamation; break;
				case MessageBoxIcon.Asterisk: image = SystemIcons.Information; break;
			}
			int defaultIndex = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
			using (var form = new XtraMessageBoxForm())
			{
				return form.ShowMessageBoxDialog(new XtraMessageBoxArgs(owner, text, caption, results[buttons], image, defaultIndex));
			}
		}
	}

	#endregion
}

namespace DevExpress.XtraTab
{
	using DevExpress.XtraEditors.Controls;

	public class XtraTabPage : TabPage
	{
		private Image _Image;

		public Image Image
		{
			get { return _Image; }
			set
			{
				_Image = value;
				var tabs = Parent as XtraTabControl;
				if (tabs != null) tabs.UpdateImages();
			}
		}
	}

	/// <summary>A tab control of XtraTabPage; page images are shown in the headers.</summary>
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		public XtraTabControl() { ImageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit }; }

		/// <summary>
		/// Each read gives a new wrapper that offers only Add and AddRange, unlike DevExpress,
		/// whose page collection also has a count, an indexer and removal.
		/// </summary>
		public new XtraTabPageCollection TabPages { get { return new XtraTabPageCollection(this); } }

		public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }

		/// <summary>
		/// HeaderAutoFill and BorderStyle are only stored in this stub, unlike DevExpress, which
		/// stretches the tab headers by HeaderAutoFill and draws the border by BorderStyle.
		/// </summary>
		public DevExpress.Utils.DefaultBoolean HeaderAutoFill { get; set; }
		public BorderStyles BorderStyle { get; set; }

		public void BeginInit() { }

		public void EndInit() { UpdateImages(); }

		internal void UpdateImages()
		{
			ImageList.Images.Clear();
			foreach (TabPage page in base.TabPages)
			{
				var xtraPage = page as XtraTabPage;
				if (xtraPage != null && xtraPage.Image != null)
				{
					ImageList.Images.Add(xtraPage.Image);
					page.ImageIndex = ImageList.Images.Count - 1;
				}
			}
		}

		public class XtraTabPageCollection
		{
			private readonly XtraTabControl _Owner;

			internal XtraTabPageCollection(XtraTabControl owner) { _Owner = owner; }

			public void Add(XtraTabPage page) { ((TabControl)_Owner).TabPages.Add(page); _Owner.UpdateImages(); }

			public void AddRange(XtraTabPage[] pages)
			{
				foreach (var page in pages) Add(page);
			}
		}
	}
}
