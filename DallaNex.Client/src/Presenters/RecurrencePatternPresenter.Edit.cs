/*
 * The edit path of the recurrence-pattern presenter: the selected pattern is loaded again, turned
 * into a pattern appointment kept in _RecurrencePattern, and shown in the view's edit dialog. The
 * dialog's confirmation comes back through EditRecurrenceRaiseConfirm, which reads that field.
 */
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Core.Controls;

namespace DallaNex.Client.Presenters
{
    public partial class RecurrencePatternPresenter
    {
        /// <summary>
        /// Does nothing when no row is selected.
        /// </summary>
        void Edit()
        {
            ISelectableTable view = _View;
            var id = view.GetSelectedObjectId(typeof(ActionRecurrencesEntity));
            if (id == null)
            {
                return;
            }
            var recurrence =
                (ActionRecurrencesEntity)Remote.GetInstance().Load(typeof (ActionRecurrencesEntity), id);
            _RecurrencePattern = AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(_View.DitSchedulerStorage, recurrence);
            _View.ShowEditForm(_RecurrencePattern);
        }
    }
}
