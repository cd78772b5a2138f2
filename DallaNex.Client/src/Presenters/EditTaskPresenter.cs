/*
 * Presenter behind the task edit form that turns the form's two recurrence requests into calls on
 * the parent working-day presenter. Initialize must be called after construction to attach the
 * handlers. Both handlers read the task description and the task's current recurrence from the
 * form and ask the parent to open the recurrence editor. They differ only in which removal
 * callback of the parent view they pass.
 */
using System;
using DallaNex.Client.Controls.Forms;
using NConstruct.Server.Common.Core.ValueObjects;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Client.Common.Presentation.Presenters;

namespace DallaNex.Client.Presenters {
    public class EditTaskPresenter : APresenter {

        private readonly EditTaskForm _View;
        private readonly WorkingDayPresenter _ParentPresenter;

        #region Constructor
        public EditTaskPresenter(EditTaskForm view, WorkingDayPresenter parentPresenter) {
            _View = view;
            _ParentPresenter = parentPresenter;
        }
        #endregion

        #region Main public methods

        /// <summary>
        /// Call this once after construction. Each call attaches the handlers again, so a second
        /// call would open the editor twice per request.
        /// </summary>
        public void Initialize() {
            SubscribeToWindowsDesktopViewEvents();
        }

        #endregion

        #region Other private methods

        public virtual void SubscribeToWindowsDesktopViewEvents() {
            _View.OnTodayTaskRecurrence += new EventHandler(OnTaskRecurrence);
            _View.OnTomorrowTaskRecurrence += new EventHandler(OnTomorrowTaskRecurrence);
        }

        private void OnTomorrowTaskRecurrence(object sender, EventArgs e) {
            string taskDescription = _View.Description;
            ActionRecurrencesEntity actionRecurrenceEntity = _View.Task.ActionRecurrence;

            // Passes an empty option for the int argument and the parent view's handler for
            // removing tomorrow's recurrence.
            _ParentPresenter.OpenTaskRecurrence(
                actionRecurrenceEntity,
                taskDescription, Option.None<int>(),
                _ParentPresenter.View.OnRemoveTommorowsRecurrence);
        }

        private void OnTaskRecurrence(object sender, EventArgs e) {
            string taskDescription = _View.Description;
            ActionRecurrencesEntity actionRecurrenceEntity = _View.Task.ActionRecurrence;

            _ParentPresenter.OpenTaskRecurrence(
                actionRecurrenceEntity,
                taskDescription, Option.None<int>(),
                _ParentPresenter.View.OnRemoveRecurrence);
        }
        #endregion
        
    }
}
