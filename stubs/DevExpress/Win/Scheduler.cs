/*
 * Stand-in for DevExpress (DevExpress.XtraScheduler controls and .UI, DevExpress.XtraGauges,
 * DevExpress.XtraSpellChecker): the date navigator (a month calendar with a Today button that
 * raises EditDateModified when the user picks a date), a plain scheduler control holding its
 * storage, the appointment form controller, a digital gauge control that shows its text, and a
 * plain spell checker. The scheduler model
 * (appointments, storage) is in DevExpress.XtraScheduler.Core.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraScheduler
{
	public class TimeRuler { public string Caption { get; set; } public bool Visible { get; set; } = true; }

	public class TimeRulerCollection : Collection<TimeRuler> { }

	public class SchedulerViewBase
	{
		public SchedulerViewBase() { TimeRulers = new TimeRulerCollection(); }

		public TimeRulerCollection TimeRulers { get; private set; }
	}

	public class SchedulerViewRepository
	{
		public SchedulerViewRepository() { DayView = new SchedulerViewBase(); WorkWeekView = new SchedulerViewBase(); }

		public SchedulerViewBase DayView { get; private set; }
		public SchedulerViewBase WorkWeekView { get; private set; }
	}

	/// <summary>The scheduler control: holds its storage and start date (the client keeps it hidden).</summary>
	public class SchedulerControl : Control, ISupportInitialize
	{
		public SchedulerControl() { Views = new SchedulerViewRepository(); Start = DateTime.Today; }

		public SchedulerStorage Storage { get; set; }
		public DateTime Start { get; set; }
		public object MenuManager { get; set; }
		public SchedulerViewRepository Views { get; private set; }

		public void BeginInit() { }

		public void EndInit() { }
	}

	/// <summary>A month calendar for picking a day, drawn by itself. Clicking a day selects it and
	/// raises EditDateModified; the arrows show other months; the Today button selects today the
	/// same way and raises its own Click.</summary>
	public class DateNavigator : Control, ISupportInitialize
	{
		private const int CHeaderHeight = 24;
		private DateTime _Month;
		private DateTime _Selected;

		public event EventHandler EditDateModified;

		public DateNavigator()
		{
			TodayButton = new SimpleButton { Dock = DockStyle.Bottom, Text = Localizer.Active.GetLocalizedString(StringId.DateEditToday), Height = 24 };
			TodayButton.Click += delegate { SelectDay(DateTime.Today); };
			Controls.Add(TodayButton);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			DateTime = DateTime.Today;
			Size = new Size(180, 200);
		}

		public SimpleButton TodayButton { get; private set; }
		public SchedulerControl SchedulerControl { get; set; }
		public bool BoldAppointmentDates { get; set; }
		public bool Multiselect { get; set; }
		public DateTime? HotDate { get; set; }
		public BorderStyles BorderStyle { get; set; }

		/// <summary>The selected day; setting it does not raise EditDateModified.</summary>
		public DateTime DateTime
		{
			get { return _Selected; }
			set
			{
				_Selected = value.Date;
				_Month = new DateTime(_Selected.Year, _Selected.Month, 1);
				Invalidate();
			}
		}

		public DateTime SelectionStart { get { return _Selected; } }

		public void BeginInit() { }

		public void EndInit() { }

		/// <summary>The first day shown: the start of the week holding the first of the month.</summary>
		private DateTime FirstShownDay
		{
			get
			{
				int offset = ((int)_Month.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
				return _Month.AddDays(-offset);
			}
		}

		private Size CellSize
		{
			get { return new Size(Math.Max(1, Width / 7), Math.Max(1, (Height - TodayButton.Height - 2 * CHeaderHeight) / 6)); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var cell = CellSize;
			var bold = new Font(Font, FontStyle.Bold);
			e.Graphics.FillRectangle(SystemBrushes.ControlLight, 0, 0, Width, CHeaderHeight);
			TextRenderer.DrawText(e.Graphics, "\u25C4", Font, new Rectangle(0, 0, CHeaderHeight, CHeaderHeight), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			TextRenderer.DrawText(e.Graphics, "\u25BA", Font, new Rectangle(Width - CHeaderHeight, 0, CHeaderHeight, CHeaderHeight), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			TextRenderer.DrawText(e.Graphics, _Month.ToString("MMMM yyyy"), bold, new Rectangle(0, 0, Width, CHeaderHeight), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			var first = FirstShownDay;
			for (int column = 0; column < 7; column++)
			{
				string name = CultureInfo.CurrentCulture.DateTimeFormat.GetShortestDayName(first.AddDays(column).DayOfWeek);
				TextRenderer.DrawText(e.Graphics, name, Font, new Rectangle(column * cell.Width, CHeaderHeight, cell.Width, CHeaderHeight), SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
			for (int index = 0; index < 42; index++)
			{
				var day = first.AddDays(index);
				var bounds = new Rectangle(index % 7 * cell.Width, 2 * CHeaderHeight + index / 7 * cell.Height, cell.Width, cell.Height);
				var color = day.Month == _Month.Month ? ForeColor : SystemColors.GrayText;
				if (day == _Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
					color = SystemColors.HighlightText;
				}
				if (day == DateTime.Today) e.Graphics.DrawRectangle(Pens.Red, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
				TextRenderer.DrawText(e.Graphics, day.Day.ToString(), day == DateTime.Today ? bold : Font, bounds, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Y < CHeaderHeight)
			{
				if (e.X < CHeaderHeight) ShowMonth(-1);
				else if (e.X > Width - CHeaderHeight) ShowMonth(1);
				return;
			}
			var cell = CellSize;
			int row = (e.Y - 2 * CHeaderHeight) / cell.Height;
			int column = Math.Min(6, e.X / cell.Width);
			if (e.Y >= 2 * CHeaderHeight && row < 6) SelectDay(FirstShownDay.AddDays(row * 7 + column));
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			int days = e.KeyCode == Keys.Left ? -1 : e.KeyCode == Keys.Right ? 1 : e.KeyCode == Keys.Up ? -7 : e.KeyCode == Keys.Down ? 7 : 0;
			if (days != 0) SelectDay(_Selected.AddDays(days));
		}

		private void ShowMonth(int months)
		{
			_Month = _Month.AddMonths(months);
			Invalidate();
		}

		/// <summary>Selects a day as the user does and raises EditDateModified.</summary>
		private void SelectDay(DateTime day)
		{
			DateTime = day;
			if (EditDateModified != null) EditDateModified(this, EventArgs.Empty);
		}
	}
}

namespace DevExpress.XtraScheduler.UI
{
	/// <summary>Edits an appointment of a scheduler control; the edits go to the appointment itself.</summary>
	public class AppointmentFormControllerBase
	{
		public AppointmentFormControllerBase(SchedulerControl control, Appointment apt) { Control = control; SourceAppointment = apt; }

		public SchedulerControl Control { get; private set; }
		public Appointment SourceAppointment { get; private set; }

		/// <summary>
		/// Unlike DevExpress, where EditedAppointmentCopy is a separate copy of the source
		/// appointment and ApplyChanges writes that copy's edits back, this stub returns the source
		/// appointment itself, so each setter below changes the appointment at once.
		/// </summary>
		public Appointment EditedAppointmentCopy { get { return SourceAppointment; } }

		public string Subject { get { return SourceAppointment.Subject; } set { SourceAppointment.Subject = value; } }

		public string Description { get { return SourceAppointment.Description; } set { SourceAppointment.Description = value; } }

		public DateTime Start { get { return SourceAppointment.Start; } set { SourceAppointment.Start = value; } }

		public DateTime End { get { return SourceAppointment.End; } set { SourceAppointment.End = value; } }

		public bool AllDay { get { return SourceAppointment.AllDay; } set { SourceAppointment.AllDay = value; } }

		/// <summary>The edits are made on the appointment directly, so nothing is left to copy.</summary>
		public virtual void ApplyChanges() { }
	}

	public class AppointmentFormController : AppointmentFormControllerBase
	{
		public AppointmentFormController(SchedulerControl control, Appointment apt) : base(control, apt) { }
	}
}

namespace DevExpress.XtraGauges.Base
{
	public interface IGauge { string Name { get; set; } }
}

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
	using DevExpress.XtraGauges.Base;

	public class ToolTipOptions { public string Tooltip { get; set; } }

	/// <summary>Shows its text in digits inside a gauge control.</summary>
	public class DigitalGauge : Component, IGauge, ISupportInitialize
	{
		private string _Text = string.Empty;

		public DigitalGauge() { OptionsToolTip = new ToolTipOptions(); DigitCount = 5; }

		public string Name { get; set; }
		public int DigitCount { get; set; }
		public ToolTipOptions OptionsToolTip { get; private set; }
		public Rectangle Bounds { get; set; }
		public Color AppearanceOnColor { get; set; } = Color.FromArgb(40, 200, 60);
		internal Control Owner { get; set; }

		public string Text
		{
			get { return _Text; }
			set
			{
				_Text = value ?? string.Empty;
				if (Owner != null) Owner.Invalidate();
			}
		}

		public void BeginInit() { }

		public void EndInit() { }
	}
}

namespace DevExpress.XtraGauges.Win
{
	using DevExpress.XtraGauges.Base;
	using DevExpress.XtraGauges.Win.Gauges.Digital;

	public class GaugeCollection : Collection<IGauge>
	{
		private readonly GaugeControl _Owner;

		internal GaugeCollection(GaugeControl owner) { _Owner = owner; }

		public void AddRange(IGauge[] gauges)
		{
			foreach (var gauge in gauges) Add(gauge);
		}

		protected override void InsertItem(int index, IGauge item)
		{
			var digital = item as DigitalGauge;
			if (digital != null) digital.Owner = _Owner;
			base.InsertItem(index, item);
			_Owner.Invalidate();
		}
	}

	/// <summary>Draws its digital gauges' texts as lit digits; the first gauge's tooltip is shown when
	/// ShowToolTips is set.</summary>
	public class GaugeControl : Control, ISupportInitialize
	{
		private readonly ToolTip _ToolTip = new ToolTip();

		public GaugeControl()
		{
			Gauges = new GaugeCollection(this);
			BackColor = Color.FromArgb(24, 24, 24);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		public GaugeCollection Gauges { get; private set; }
		public bool ShowToolTips { get; set; }
		public bool AutoLayout { get; set; } = true;

		public DigitalGauge AddDigitalGauge()
		{
			var gauge = new DigitalGauge();
			Gauges.Add(gauge);
			return gauge;
		}

		public void BeginInit() { }

		public void EndInit() { }

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			var gauge = Gauges.OfType<DigitalGauge>().FirstOrDefault();
			_ToolTip.SetToolTip(this, ShowToolTips && gauge != null ? gauge.OptionsToolTip.Tooltip : null);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var gauges = Gauges.OfType<DigitalGauge>().ToList();
			for (int i = 0; i < gauges.Count; i++)
			{
				var bounds = new Rectangle(0, i * Height / gauges.Count, Width, Height / gauges.Count);
				string text = gauges[i].Text;
				int digits = Math.Max(Math.Max(1, gauges[i].DigitCount), text.Replace(":", string.Empty).Length);
				float size = Math.Max(6f, Math.Min(bounds.Height * 0.6f, bounds.Width / (digits * 0.9f + 1)));
				using (var font = new Font(FontFamily.GenericMonospace, size, FontStyle.Bold, GraphicsUnit.Pixel))
				{
					TextRenderer.DrawText(e.Graphics, text, font, bounds, gauges[i].AppearanceOnColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				}
			}
		}
	}
}

namespace DevExpress.XtraSpellChecker
{
	/// <summary>The spell checker (plain: it knows no dictionary, so it finds no mistakes).</summary>
	public class SpellChecker : Component
	{
		public SpellChecker() { }

		public SpellChecker(IContainer container)
		{
			if (container != null) container.Add(this);
		}

		public System.Globalization.CultureInfo Culture { get; set; }
		public object ParentContainer { get; set; }

		/// <summary>
		/// Does nothing in this stub, while the DevExpress SpellChecker uses this call to switch
		/// its spelling suggestions on or off in the given control's context menu.
		/// </summary>
		public void SetShowSpellCheckMenu(Control control, bool value) { }

		/// <summary>
		/// Does nothing in this stub, whereas the DevExpress SpellChecker checks the control's text
		/// and opens its spelling dialog when it finds mistakes.
		/// </summary>
		public void Check(Control control) { }
	}
}
