/*
 * Presenter that links the recurrence-pattern grid form to the server and to the local and Outlook
 * scheduler storages. Add and edit confirmations from the view turn the recurrence info into an
 * Appointment pattern, convert that into an ActionRecurrencesEntity, persist it through Remote,
 * update the local DIT storage through RecurrenceManager and then insert or refresh the matching
 * grid row. Delete asks for confirmation and, when the user setting allows it, asks whether to
 * remove future tasks. It then reloads the entity to rebuild its pattern and removes it on the
 * server and from both storages. The _RecurrencePattern field carries the pattern built in Delete
 * into later edit calls.
 */
using System;
using log4net;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;
using NConstruct.Client.Common;
using DallaNex.Client.Common;
using DallaNex.Server.Common;
using NConstruct.Client.Common.Core.Controls;
using System.Windows.Forms;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Client.Common.Presentation.Presenters;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Client.Common.Core.ValueObjects;

namespace DallaNex.Client.Presenters
{
    public partial class RecurrencePatternPresenter : ATablePresenter
	{
        private readonly DallaNex.Client.Controls.Forms.WorkingDayForm _ParentView;
		private readonly DallaNex.Client.Controls.Forms.IRecurrencePatternGridForm _View;
        private static readonly ILog _Log = LogManager.GetLogger(typeof(RecurrencePatternPresenter));
        /// <summary>
        /// One instance is reused for every Delete. The view's callback must set Answer before it
        /// returns, because Delete reads Answer right after the call.
        /// </summary>
        private readonly AnswerArg _AnswerArg = new AnswerArg();
        private readonly IClientUserSettings _UserSettings = new ClientUserSettings();
        public delegate void MessageBoxYesNo(object sender, AnswerArg e);
        /// <summary>
        /// Set in Edit and Delete. EditRecurrenceRaiseConfirm passes whatever it holds to
        /// CreateActionRecurrence as the existing pattern.
        /// </summary>
        private Appointment _RecurrencePattern;

        public RecurrencePatternPresenter(DallaNex.Client.Controls.Forms.WorkingDayForm parentView, DallaNex.Client.Controls.Forms.IRecurrencePatternGridForm view, Type dtoType) : base(dtoType)
		{
            _ParentView = parentView;
			_View = view;
		}

		/// <summary>
		/// Call only once, because each call adds the view event handlers again and would then run
		/// Edit and Delete twice per click.
		/// </summary>
		public void Initialize()     
		{
			BuildGuiAndInitData(_View);
			SubscribeToWindowsDesktopViewEvents();
		}

		public virtual void SubscribeToWindowsDesktopViewEvents()
		{
			// Edit and Delete run inside ExecuteWithSplash, while the add and edit confirmations
			// below run directly on the event.
			_View.RaiseEdit += (sender, e) => ExecuteWithSplash(Edit); 
			_View.EditRecurrenceRaiseConfirm += EditRecurrenceRaiseConfirm;
            _View.AddRecurrenceRaiseConfirm += AddRecurrenceRaiseConfirm;
			_View.OnTableDoubleClick += (sender, e) => ExecuteWithSplash(Edit);
			_View.RaiseDelete += (sender, e) => ExecuteWithSplash(Delete); 
			_View.OnTodayRemoveRecurrence += RemoveRecurrence;
		}

        private void AddRecurrenceRaiseConfirm(RecurrenceInfo recurrenceinfo, String description, Int32 duration)
        {
            // The pattern is built before the entity because CreateActionRecurrence derives the
            // server record from it.
            Appointment pattern = AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(_View.DitSchedulerStorage, recurrenceinfo,
                                                                                                  description);
            var actionRecurrencesEntity = AppointmentTransformer.GetInstance().CreateActionRecurrence(pattern,
                                                                                                      duration);
            var remote = Remote.GetInstance();
            ActionRecurrencesEntity savedEntity =
                (ActionRecurrencesEntity)remote.Save(actionRecurrencesEntity);
            // The server-assigned Id is stored in the pattern's custom field so RecurrenceManager
            // can later match local appointments to the server record, for example in
            // DeleteRecurrencePattern.
            pattern.CustomFields[RecurrenceManager.RecurrenceIdFieldName] = (int) savedEntity.Id;

            var addRecurrenceManager = new RecurrenceManager(_View.DitSchedulerStorage);
            addRecurrenceManager.AddRecurrence(pattern);
            DitSchedulerStorage.GetInstance().AddRecurrencePatternId((int)savedEntity.Id);
            _View.LoadDataAfterAddRecurrence();
            AddWithRefresh(savedEntity);
        }

        private void AddWithRefresh(ActionRecurrencesEntity entity)
        {
            // Copies the entity into the grid DTO, flattening RecurrenceDateInterval into separate
            // from and to dates. Refresh uses the same mapping, so keep both in step if entity
            // fields change.
            var dto = new ActionRecurrencesDTO(
                (Int32)entity.Id,
              entity.Name,
              entity.DayNumber,
              entity.OccurrenceCount,
              entity.RecurrenceType,
              entity.Periodicity,
              entity.WeekDays,
              entity.MonthNumber,
              entity.WeekOfMonth,
              entity.RecurrenceDateInterval.FromDate,
              entity.RecurrenceDateInterval.ToDate,
              entity.RecurrenceRange);

            _View.AddDataRow(dto);
            _View.MakeRowVisible(dto);
        }

        void Delete()
        {
            ISelectableTable view = _View;
            // The id must be a boxed Int32, since it is unboxed with (Int32) and (int) casts
            // further down.
            var id = view.GetSelectedObjectId(typeof(ActionRecurrencesEntity));
            MessageBoxYesNo msg = _View.ShowYesNoMessageBox;
            _AnswerArg.QuestionKey = NcResx.MsgDeleteConfirmation;
            _AnswerArg.Question = "Do you really want to delete a record?";
            msg(this, _AnswerArg);
            if (_AnswerArg.Answer)
            {
                var deleteTasksInTheFuture = false;
                // Nothing extra is asked, and deleteTasksInTheFuture stays false, unless the
                // setting is on and the server reports tasks from today onward for this
                // recurrence.
                if (_UserSettings.DeleteRelatedTasksInTheFuture())
                {
                    var tasksExist = DitRemote.GetInstance().TasksInTheFutureWithRecurrenceExist((Int32)id, DateTime.Today);
                    if (tasksExist)
                    {
                        var result = XtraMessageBox.Show(LocalizationManager.GetLocalizedText("DeleteTasksInFuture"),
                                                         LocalizationManager.GetLocalizedText("Question"),
                                                         MessageBoxButtons.YesNo);
                        deleteTasksInTheFuture = result == DialogResult.Yes;
                    }
                }

                // The entity is reloaded so the removal can work from a pattern appointment
                // rebuilt from the stored recurrence.
                var recurrence =
                    (ActionRecurrencesEntity)Remote.GetInstance().Load(typeof (ActionRecurrencesEntity), id);
                _RecurrencePattern = AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(_View.DitSchedulerStorage, recurrence);
                // The rebuilt pattern is also kept in _RecurrencePattern, so it outlives this
                // call.
                DeleteRecurrencePattern(id, deleteTasksInTheFuture, _RecurrencePattern, _View.DitSchedulerStorage, _View.OutlookSchedulerStorage);

                // The parent view is reloaded after the removal so that it stops showing tasks
                // from the deleted rule. The grid row is removed last.
                _ParentView.LoadAll();
                _View.RemoveDataGridViewRow();
            }
        }

        /// <summary>
        /// Remove handler of the edit dialog: removes the pattern Edit opened, as Delete does.
        /// </summary>
        private void RemoveRecurrence(RecurrenceInfo recurrenceInfo, String description, Boolean deleteTasksInTheFuture)
        {
            DeleteRecurrencePattern(_RecurrencePattern.CustomFields[RecurrenceManager.RecurrenceIdFieldName], deleteTasksInTheFuture,
                                    _RecurrencePattern, _View.DitSchedulerStorage, _View.OutlookSchedulerStorage);
            _ParentView.LoadAll();
            _View.RemoveDataGridViewRow();
        }

        /// <summary>
        /// Static, so it can be used without a presenter. The same id and pattern drive the server
        /// call and the removal from both storages.
        /// </summary>
        public static void DeleteRecurrencePattern(object recurrenceId, bool deleteTasksInTheFuture, Appointment recurrencePattern, 
                                                    SchedulerStorage ditSchedulerStorage, SchedulerStorage outlookSchedulerStorage)
        {
            // The server removal runs first, with today as the cutoff date, and only removes
            // future tasks when deleteTasksInTheFuture is true.
            DitRemote.GetInstance().RemoveRecurrence((Int32)recurrenceId, DateTime.Today, deleteTasksInTheFuture);

            // REMOVE PATTERN Local DIT
            var removeRecurrenceManager = new RecurrenceManager(ditSchedulerStorage);
            removeRecurrenceManager.RemoveRecurrence(recurrencePattern, (int)recurrenceId);

            // REMOVE PATTERN Local OUTLOOK
            var removeOutlookRecurrenceManager = new RecurrenceManager(outlookSchedulerStorage);
            removeOutlookRecurrenceManager.RemoveRecurrence(recurrencePattern, (int)recurrenceId);

            // Then removes the pattern's occurrences from the DIT storage through the
            // DitSchedulerStorage singleton.
            DitSchedulerStorage.GetInstance().RemoveOccurrence(ditSchedulerStorage, recurrencePattern, (Int32)recurrenceId);
        }

        private void EditRecurrenceRaiseConfirm(RecurrenceInfo recurrenceInfo, String description, Int32 duration)
        {
            Appointment pattern = AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(_View.DitSchedulerStorage, recurrenceInfo,
                                                                                                          description);
            var actionRecurrencesEntity = AppointmentTransformer.GetInstance().CreateActionRecurrence(pattern,
                                                                                                      duration, _RecurrencePattern);
            // Update returns the stored entity, and that returned entity is the one shown by
            // Refresh.
            ActionRecurrencesEntity savedEntity = (ActionRecurrencesEntity)Remote.GetInstance().Update(actionRecurrencesEntity);
            // update new recurrence
            var removeAndAddRecurrenceManager = new RecurrenceManager(_View.DitSchedulerStorage);
            // Replaces the pattern held in local storage under this recurrence id with the newly
            // built one.
            removeAndAddRecurrenceManager.RemoveAndAddRecurrence(pattern, (int)actionRecurrencesEntity.Id);

            _View.LoadDataAfterAddRecurrence();
            Refresh(savedEntity);
        }

        private void Refresh(ActionRecurrencesEntity entity)
        {
            var dto = new ActionRecurrencesDTO(
               (Int32)entity.Id,
             entity.Name,
             entity.DayNumber,
              entity.OccurrenceCount,
              entity.RecurrenceType,
              entity.Periodicity,
              entity.WeekDays,
              entity.MonthNumber,
              entity.WeekOfMonth,
              entity.RecurrenceDateInterval.FromDate,
              entity.RecurrenceDateInterval.ToDate,
              entity.RecurrenceRange);

            _View.UpdateDataRow(dto);
            // Reselects the row after its data has changed.
            _View.SelectRow();
        }
    }
}
