/*
 * The planner form's helpers and state fields, and the bridge methods that raise the events
 * WorkingDayPresenter subscribes to. Each bridge is the handler a click, key or dialog passes to
 * ExceptionEventHandler; it raises the matching event, and the presenter does the work.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DallaNex.Client.Android;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Controls.Layouts;
using DallaNex.Client.Presenters;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Client.Controls.Dx.Core.Forms;

namespace DallaNex.Client.Controls.Forms
{
    public partial class WorkingDayForm : NcDxRibbonForm, ISimpleMainForm
    {
        public event EventHandler DateNavigatorEditDateModified;
        public event EventHandler TodayClick;
        public event EventHandler RaiseOpenCalculateForm;

        #region Members

        private IWorkingDayPresenter _Presenter;
        private IWorkingDayFormLayoutManager _LayoutManager;
        private IArchivist _Archivist;
        private IOutlookManager _OutlookManager;
        private ITextSearchProcessor _TextSearchProcessor;
        private TaskTimerManager _TaskTimerManager;
        private IAndroidTaskImporter _AndroidImporter;
        private Upgrade.IDitSchemaUpgradeManager _DbSchemaManager;
        private IActivationFormHandler _DallaNexApplication;
        private SchedulerStorage _DitSchedulerStorage;
        private SchedulerStorage _OutlookSchedulerStorage;
        private SchedulerStorage _OutlookSynchronizationSchedulerStorage;
        private SchedulerControl _SchedulerControl;
        private TasksGridColumnsBuilder _ClosedListTaskBuilder;
        private TasksGridColumnsBuilder _TomorrowBuilder;
        private TasksGridColumnsBuilder _TodayUrgentListTasksBuilder;
        private GridColumnsBuilder _BacklogBuilder;
        private decimal _AvailableMinutes;
        private int _OutlookRowColor;
        private FormWindowState _LastFormWindowState;
        private int _PreviousRowsRowHandle = -1;

        #endregion

        /// <summary>
        /// Large images of the task type column, indexed by task type id minus one.
        /// </summary>
        public ImageCollection TaskTypeLargeImageList
        {
            get { return _TaskTypeLargeImageCollection; }
        }

        /// <summary>
        /// Sets the caption as given; the task timer puts its time in front of the default caption.
        /// </summary>
        public void SetFormCaption(string caption)
        {
            Text = caption;
        }

        #region Presenter events

        private void OnDateNavigatorEditDateModifiedInternal(object sender, EventArgs e)
        {
            if (DateNavigatorEditDateModified != null)
            {
                DateNavigatorEditDateModified(sender, e);
            }
        }

        /// <summary>
        /// Reloads the selected day with its closed-list rules, as a date change does.
        /// </summary>
        private void ReloadSelectedDay(object sender, EventArgs e)
        {
            OnDateNavigatorEditDateModifiedInternal(sender, e);
        }

        /// <summary>
        /// The settings form applies skin and chart colours itself; the reload brings the fonts,
        /// row colours and closed-list rules of the saved settings to the grids.
        /// </summary>
        private void SaveSettings(object sender, EventArgs e)
        {
            OnDateNavigatorEditDateModifiedInternal(sender, e);
        }

        private void GoToToday(object sender, EventArgs e)
        {
            if (TodayClick != null)
            {
                TodayClick(sender, e);
            }
        }

        private void HandleChangeAvailableTimeClick(object sender, EventArgs e)
        {
            if (RaiseOpenCalculateForm != null)
            {
                RaiseOpenCalculateForm(sender, e);
            }
        }

        private void CloseSelectedClosedListForm(object sender, EventArgs e)
        {
            if (CloseList != null)
            {
                CloseList(sender, e);
            }
        }

        private void HandleCurrentInitiativeClick(object sender, EventArgs e)
        {
            if (OnTodayTaskCurrentInitiative != null)
            {
                OnTodayTaskCurrentInitiative(sender, e);
            }
        }

        private void HandleTomorrowTaskCurrentInitiativeClick(object sender, EventArgs e)
        {
            if (OnTomorrowTaskCurrentInitiative != null)
            {
                OnTomorrowTaskCurrentInitiative(sender, e);
            }
        }

        private void OpenTodayRecurrenceForm(object sender, EventArgs e)
        {
            if (OnTodayTaskRecurrence != null)
            {
                OnTodayTaskRecurrence(sender, e);
            }
        }

        private void OpenTomorrowRecurrenceForm(object sender, EventArgs e)
        {
            if (OnTomorrowTaskRecurrence != null)
            {
                OnTomorrowTaskRecurrence(sender, e);
            }
        }

        private void RaiseRecurrencePatternGridForm(object sender, EventArgs e)
        {
            if (RaiseRepetitiveTasks != null)
            {
                RaiseRepetitiveTasks(sender, e);
            }
        }

        /// <summary>
        /// The presenter answers RaiseOptions with OpenOptionsForm.
        /// </summary>
        private void OpenUserOptionsForm(object sender, EventArgs e)
        {
            if (RaiseOptions != null)
            {
                RaiseOptions(sender, e);
            }
        }

        private void HandleNewInfo(RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            if (AddRecurrenceRaiseConfirm != null)
            {
                AddRecurrenceRaiseConfirm(recurrenceInfo, description, duration);
            }
        }

        private void HandleEdittedInfo(RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            if (EditRecurrenceRaiseConfirm != null)
            {
                EditRecurrenceRaiseConfirm(recurrenceInfo, description, duration);
            }
        }

        private void HandleRemoveInfo(RecurrenceInfo recurrenceInfo, string description, bool deleteTasksInTheFuture)
        {
            if (OnTodayRemoveRecurrence != null)
            {
                OnTodayRemoveRecurrence(recurrenceInfo, description, deleteTasksInTheFuture);
            }
        }

        private void HandleTomorrowsRemoveInfo(RecurrenceInfo recurrenceInfo, string description, bool deleteTasksInTheFuture)
        {
            if (OnTomorrowRemoveRecurrence != null)
            {
                OnTomorrowRemoveRecurrence(recurrenceInfo, description, deleteTasksInTheFuture);
            }
        }

        #endregion
    }
}
