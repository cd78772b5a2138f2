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
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraScheduler
{
    public class TimeRuler
    {
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class TimeRulerCollection : Collection<TimeRuler>
    {
    }

    public class SchedulerViewBase
    {
        public SchedulerViewBase()
        {
            TimeRulers = new TimeRulerCollection();
        }

        public TimeRulerCollection TimeRulers { get; private set; }
    }

    public class SchedulerViewRepository
    {
        public SchedulerViewRepository()
        {
            DayView = new SchedulerViewBase();
            WorkWeekView = new SchedulerViewBase();
        }

        public SchedulerViewBase DayView { get; private set; }
        public SchedulerViewBase WorkWeekView { get; private set; }
    }

    /// <summary>
    /// The scheduler control: holds its storage and start date (the client keeps it hidden).
    /// </summary>
    public class SchedulerControl : Control, ISupportInitialize
    {
        public SchedulerControl()
        {
            Views = new SchedulerViewRepository();
            Start = DateTime.Today;
        }

        public SchedulerStorage Storage { get; set; }
        public DateTime Start { get; set; }
        public object MenuManager { get; set; }
        public SchedulerViewRepository Views { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A calendar for picking a day. Picking raises EditDateModified; the Today button moves to
    /// today and raises its own Click.
    /// </summary>
    public class DateNavigator : Control, ISupportInitialize
    {
        private readonly MonthCalendar _Calendar;
        private bool _Setting;

        public event EventHandler EditDateModified;

        public DateNavigator()
        {
            _Calendar = new MonthCalendar { Dock = DockStyle.Fill, ShowToday = false, ShowTodayCircle = true, MaxSelectionCount = 1 };
            TodayButton = new SimpleButton { Dock = DockStyle.Bottom, Text = Localizer.Active.GetLocalizedString(StringId.DateEditToday), Height = 24 };
            TodayButton.Click += delegate { DateTime = DateTime.Today; };
            _Calendar.DateChanged += OnCalendarDateChanged;
            _Calendar.Click += (s, e) => OnClick(e);
            Controls.Add(_Calendar);
            Controls.Add(TodayButton);
            Size = new Size(180, 200);
        }

        public SimpleButton TodayButton { get; private set; }
        public SchedulerControl SchedulerControl { get; set; }
        public bool BoldAppointmentDates { get; set; }
        public DateTime? HotDate { get; set; }
        public BorderStyles BorderStyle { get; set; }

        public bool Multiselect
        {
            get { return _Calendar.MaxSelectionCount > 1; }
            set { _Calendar.MaxSelectionCount = value ? 42 : 1; }
        }

        /// <summary>The selected day; setting it does not raise EditDateModified.</summary>
        public DateTime DateTime
        {
            get { return _Calendar.SelectionStart.Date; }
            set
            {
                _Setting = true;
                try
                {
                    _Calendar.SetDate(value.Date);
                }
                finally
                {
                    _Setting = false;
                }
            }
        }

        public DateTime SelectionStart
        {
            get { return _Calendar.SelectionStart.Date; }
        }

        public DateTime SelectionEnd
        {
            get { return _Calendar.SelectionEnd.Date; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void OnCalendarDateChanged(object sender, DateRangeEventArgs e)
        {
            if (_Setting) return;
            if (EditDateModified != null) EditDateModified(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>
    /// Edits an appointment of a scheduler control; the edits go to the appointment itself.
    /// </summary>
    public class AppointmentFormControllerBase
    {
        public AppointmentFormControllerBase(SchedulerControl control, Appointment apt)
        {
            Control = control;
            SourceAppointment = apt;
        }

        public SchedulerControl Control { get; private set; }
        public Appointment SourceAppointment { get; private set; }

        public Appointment EditedAppointmentCopy
        {
            get { return SourceAppointment; }
        }

        public string Subject
        {
            get { return SourceAppointment.Subject; }
            set { SourceAppointment.Subject = value; }
        }

        public string Description
        {
            get { return SourceAppointment.Description; }
            set { SourceAppointment.Description = value; }
        }

        public DateTime Start
        {
            get { return SourceAppointment.Start; }
            set { SourceAppointment.Start = value; }
        }

        public DateTime End
        {
            get { return SourceAppointment.End; }
            set { SourceAppointment.End = value; }
        }

        public bool AllDay
        {
            get { return SourceAppointment.AllDay; }
            set { SourceAppointment.AllDay = value; }
        }

        /// <summary>The edits are made on the appointment directly, so nothing is left to copy.</summary>
        public virtual void ApplyChanges()
        {
        }
    }

    public class AppointmentFormController : AppointmentFormControllerBase
    {
        public AppointmentFormController(SchedulerControl control, Appointment apt) : base(control, apt)
        {
        }
    }
}

namespace DevExpress.XtraGauges.Base
{
    public interface IGauge
    {
        string Name { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
    using DevExpress.XtraGauges.Base;

    public class ToolTipOptions
    {
        public string Tooltip { get; set; }
    }

    /// <summary>
    /// Shows its text in digits inside a gauge control.
    /// </summary>
    public class DigitalGauge : Component, IGauge, ISupportInitialize
    {
        private string _Text = string.Empty;

        public DigitalGauge()
        {
            OptionsToolTip = new ToolTipOptions();
            DigitCount = 5;
        }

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

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGauges.Win
{
    using DevExpress.XtraGauges.Base;
    using DevExpress.XtraGauges.Win.Gauges.Digital;

    public class GaugeCollection : Collection<IGauge>
    {
        private readonly GaugeControl _Owner;

        internal GaugeCollection(GaugeControl owner)
        {
            _Owner = owner;
        }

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

    /// <summary>
    /// Draws its digital gauges' texts as lit digits; the first gauge's tooltip is shown when
    /// ShowToolTips is set.
    /// </summary>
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

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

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
    /// <summary>
    /// The spell checker (plain: it knows no dictionary, so it finds no mistakes).
    /// </summary>
    public class SpellChecker : Component
    {
        public SpellChecker()
        {
        }

        public SpellChecker(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public System.Globalization.CultureInfo Culture { get; set; }
        public object ParentContainer { get; set; }

        public void SetShowSpellCheckMenu(Control control, bool value)
        {
        }

        public void Check(Control control)
        {
        }
    }
}
