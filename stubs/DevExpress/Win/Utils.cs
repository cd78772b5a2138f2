/*
 * Stand-in for DevExpress (DevExpress.Utils, DevExpress.LookAndFeel, DevExpress.UserSkins,
 * DevExpress.Data, DevExpress.Accessibility): appearance settings, tooltips, image collections
 * and format information used by the client's controls. Skins and look-and-feel are plain.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	#region Enums

	public enum DefaultBoolean { True, False, Default }

	public enum HorzAlignment { Default, Near, Center, Far }

	public enum VertAlignment { Default, Top, Center, Bottom }

	public enum WordWrap { Default, Wrap, NoWrap }

	public enum FormatType { None, Numeric, DateTime, Custom }

	public enum GroupElementLocation { Default, BeforeText, AfterText }

	#endregion

	#region Appearance

	/// <summary>Which of the appearance settings are used instead of the control's defaults.</summary>
	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseImage { get; set; }
	}

	/// <summary>Text alignment and wrapping.</summary>
	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }

		/// <summary>The matching content alignment of a WinForms control.</summary>
		public ContentAlignment ToContentAlignment(ContentAlignment fallback)
		{
			int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : VAlignment == VertAlignment.Center ? 1 : -1;
			int col = HAlignment == HorzAlignment.Near ? 0 : HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : -1;
			int fallbackValue = (int)fallback;
			int fallbackRow = fallbackValue >= 0x100 ? 2 : fallbackValue >= 0x10 ? 1 : 0;
			int fallbackCol = (fallbackValue & 0x444) != 0 ? 2 : (fallbackValue & 0x222) != 0 ? 1 : 0;
			if (row < 0) row = fallbackRow;
			if (col < 0) col = fallbackCol;
			return (ContentAlignment)((1 << col) << (4 * row));
		}
	}

	/// <summary>Font, colours and text options of a control or of a part of it. Raises Changed when a
	/// colour or font is set, so the owner can repaint.</summary>
	public class AppearanceObject
	{
		private Font _Font;
		private Color _ForeColor = Color.Empty;
		private Color _BackColor = Color.Empty;
		private Image _Image;

		public event EventHandler Changed;

		public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }

		public AppearanceOptions Options { get; private set; }
		public TextOptions TextOptions { get; private set; }
		public Color BackColor2 { get; set; }
		public LinearGradientMode GradientMode { get; set; }

		public Font Font { get { return _Font ?? Control.DefaultFont; } set { _Font = value; Options.UseFont = value != null; OnChanged(); } }

		public Color ForeColor { get { return _ForeColor; } set { _ForeColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }

		public Color BackColor { get { return _BackColor; } set { _BackColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }

		public Image Image { get { return _Image; } set { _Image = value; OnChanged(); } }

		/// <summary>True when a font was set on this appearance.</summary>
		public bool HasFont { get { return _Font != null; } }

		public void Assign(AppearanceObject source)
		{
			_Font = source._Font;
			_ForeColor = source._ForeColor;
			_BackColor = source._BackColor;
			_Image = source._Image;
			OnChanged();
		}

		/// <summary>Copies the colours and font that were set onto a WinForms control.</summary>
		public void ApplyTo(Control control)
		{
			if (_Font != null) control.Font = _Font;
			if (!_ForeColor.IsEmpty) control.ForeColor = _ForeColor;
			if (!_BackColor.IsEmpty) control.BackColor = _BackColor;
		}

		protected void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>Display format of a value: numeric or date format string.</summary>
	public class FormatInfo
	{
		public FormatInfo() { FormatString = string.Empty; }

		public string FormatString { get; set; }
		public FormatType FormatType { get; set; }

		public string GetDisplayText(object value)
		{
			if (value == null || value == DBNull.Value) return string.Empty;
			var formattable = value as IFormattable;
			if (formattable != null && FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
			{
				string format = FormatString.Contains("{") ? null : FormatString;
				return format == null ? string.Format(FormatString, value) : formattable.ToString(format, CultureInfo.CurrentCulture);
			}
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
	}

	/// <summary>A point with float coordinates (report controls).</summary>
	public struct PointFloat
	{
		public PointFloat(float x, float y) : this() { X = x; Y = y; }

		public float X { get; set; }
		public float Y { get; set; }
	}

	#endregion

	#region Tooltips

	public abstract class BaseToolTipItem { }

	public class ToolTipItem : BaseToolTipItem
	{
		public ToolTipItem() { Appearance = new AppearanceObject(); }

		public string Text { get; set; }
		public int LeftIndent { get; set; }
		public Image Image { get; set; }
		public AppearanceObject Appearance { get; private set; }
	}

	public class ToolTipTitleItem : ToolTipItem { }

	public class ToolTipItemCollection : Collection<BaseToolTipItem>
	{

	}

	/// <summary>A tooltip of title and text items. Controls show its text as a plain tooltip.</summary>
	public class SuperToolTip
	{
		private static readonly ToolTip _ToolTip = new ToolTip();

		public SuperToolTip() { Items = new ToolTipItemCollection(); }

		public ToolTipItemCollection Items { get; private set; }

		/// <summary>The items' texts, one line each; separators give an empty line.</summary>
		public override string ToString()
		{
			var text = new StringBuilder();
			foreach (var item in Items)
			{
				var toolTipItem = item as ToolTipItem;
				if (text.Length > 0) text.AppendLine();
				if (toolTipItem != null) text.Append(toolTipItem.Text);
			}
			return text.ToString();
		}

		/// <summary>Shows the tooltip of a control when the mouse rests on it.</summary>
		internal static void Attach(Control control, Func<SuperToolTip> getSuperTip)
		{
			control.MouseEnter += delegate
			{
				var superTip = getSuperTip();
				_ToolTip.SetToolTip(control, superTip == null ? null : superTip.ToString());
			};
		}
	}

	#endregion

	#region Images

	/// <summary>Serialised image list of an ImageCollection (designer resources).</summary>
	[Serializable]
	public class ImageCollectionStreamer : ISerializable
	{
		private readonly List<Image> _Images = new List<Image>();

		public ImageCollectionStreamer() { }

		protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
		{
			int count = info.GetInt32("Count");
			for (int i = 0; i < count; i++)
			{
				_Images.Add((Image)info.GetValue("Image" + i, typeof(Bitmap)));
			}
		}

		public IList<Image> Images { get { return _Images; } }

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Count", _Images.Count);
			for (int i = 0; i < _Images.Count; i++)
			{
				info.AddValue("Image" + i, new Bitmap(_Images[i]));
			}
		}
	}

	public class ImageCollectionImages : Collection<Image>
	{
		private readonly Dictionary<int, string> _Keys = new Dictionary<int, string>();

		public void SetKeyName(int index, string name) { _Keys[index] = name; }

	}

	/// <summary>A list of images, like an ImageList, that a designer fills from its resources.</summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		public ImageCollection() { Images = new ImageCollectionImages(); ImageSize = new Size(16, 16); }

		public ImageCollection(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public ImageCollectionImages Images { get; private set; }
		public Size ImageSize { get; set; }
		public Color TransparentColor { get; set; }

		public ImageCollectionStreamer ImageStream
		{
			get
			{
				var streamer = new ImageCollectionStreamer();
				foreach (var image in Images) streamer.Images.Add(image);
				return streamer;
			}
			set
			{
				Images.Clear();
				if (value == null) return;
				foreach (var image in value.Images) Images.Add(image);
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	#endregion
}

namespace DevExpress.LookAndFeel
{

	/// <summary>Look-and-feel settings. Plain: the stand-in draws with the system style whatever skin is named.</summary>
	public class UserLookAndFeel
	{
		private static readonly UserLookAndFeel _Default = new UserLookAndFeel();

		public UserLookAndFeel() { SkinName = "DevExpress Style"; UseDefaultLookAndFeel = true; }

		public static UserLookAndFeel Default { get { return _Default; } }

		public string SkinName { get; set; }
		public bool UseDefaultLookAndFeel { get; set; }

	}

	/// <summary>The application-wide look and feel; its settings are those of UserLookAndFeel.Default.</summary>
	public class DefaultLookAndFeel : System.ComponentModel.Component
	{
		public DefaultLookAndFeel() { }

		public DefaultLookAndFeel(System.ComponentModel.IContainer container)
		{
			if (container != null) container.Add(this);
		}

		public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
	}
}

namespace DevExpress.UserSkins
{
	/// <summary>Registers the Office skins (plain).</summary>
	public static class OfficeSkins
	{
		public static void Register() { }
	}

	/// <summary>Registers the bonus skins (plain).</summary>
	public static class BonusSkins
	{
		public static void Register() { }
	}
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }

	/// <summary>Arguments of a view's SelectionChanged event.</summary>
	public class SelectionChangedEventArgs : EventArgs
	{
	}

	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Accessibility
{
	public enum ChildType { Client, Caption, Button, Other }

	/// <summary>Counts of the accessible children of an object, by kind or by name.</summary>
	public class ChildrenInfo
	{
		private readonly Dictionary<string, int> _Counts = new Dictionary<string, int>();

		public int this[string name] { get { int count; return _Counts.TryGetValue(name, out count) ? count : 0; } set { _Counts[name] = value; } }

		public int this[ChildType type] { get { return this[type.ToString()]; } set { this[type.ToString()] = value; } }

		public int Count { get { return _Counts.Values.Sum(); } }
	}

	/// <summary>An accessible object with a name, role and bounds, held by a parent container.</summary>
	public class BaseAccessible
	{
		private Wrapper _Accessible;

		public BaseAccessible ParentAccessible { get; internal set; }

		public virtual Rectangle ClientBounds { get { return Rectangle.Empty; } }

		public virtual AccessibleObject Parent { get { return ParentAccessible == null ? null : ParentAccessible.Accessible; } }

		/// <summary>The WinForms accessible object that reports this object's name, role and bounds.</summary>
		public AccessibleObject Accessible { get { return _Accessible ?? (_Accessible = new Wrapper(this)); } }

		protected virtual string GetName() { return null; }

		protected virtual AccessibleRole GetRole() { return AccessibleRole.Default; }

		protected virtual int ChildCount { get { return 0; } }

		protected virtual BaseAccessible GetChildAt(int index) { return null; }

		private class Wrapper : AccessibleObject
		{
			private readonly BaseAccessible _Owner;

			public Wrapper(BaseAccessible owner) { _Owner = owner; }

			public override string Name { get { return _Owner.GetName(); } set { } }
			public override AccessibleRole Role { get { return _Owner.GetRole(); } }
			public override Rectangle Bounds { get { return _Owner.ClientBounds; } }
			public override AccessibleObject Parent { get { return _Owner.Parent; } }
			public override int GetChildCount() { return _Owner.ChildCount; }

			public override AccessibleObject GetChild(int index)
			{
				var child = _Owner.GetChildAt(index);
				return child == null ? null : child.Accessible;
			}
		}
	}

	/// <summary>An accessible control whose children are declared by GetChildrenInfo and created by
	/// OnChildrenCountChanged.</summary>
	public class ContainerBaseAccessible : BaseAccessible
	{
		private readonly Control _Control;
		private List<BaseAccessible> _Children;

		public ContainerBaseAccessible(Control control) { _Control = control; }

		public Control Control { get { return _Control; } }

		public override Rectangle ClientBounds { get { return _Control.RectangleToScreen(_Control.ClientRectangle); } }

		protected virtual ChildrenInfo GetChildrenInfo() { return new ChildrenInfo(); }

		protected override string GetName() { return _Control.Text; }

		protected void AddChild(BaseAccessible child) { child.ParentAccessible = this; _Children.Add(child); }

		protected virtual void OnChildrenCountChanged() { }

		protected override int ChildCount { get { EnsureChildren(); return _Children.Count; } }

		protected override BaseAccessible GetChildAt(int index)
		{
			EnsureChildren();
			return index >= 0 && index < _Children.Count ? _Children[index] : null;
		}

		private void EnsureChildren()
		{
			if (_Children != null && _Children.Count == GetChildrenInfo().Count) return;
			_Children = new List<BaseAccessible>();
			OnChildrenCountChanged();
		}
	}
}
