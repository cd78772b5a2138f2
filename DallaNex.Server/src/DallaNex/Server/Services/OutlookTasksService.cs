/*
 * Runs one requested task or repeat-pattern operation against the database as a server-side
 * processor. A constructor records the action and only the inputs that action needs. Process then
 * opens a session, passes those inputs to OutlookTasksDao, and stores any returned id in
 * RecurrencePatternId or TaskId. Callers must therefore read those properties only after Process
 * returns.
 */
using System;
using DevExpress.XtraScheduler;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
    public class OutlookTasksService : IServiceProcessor
    {
        /// <summary>
        /// Each constructor sets only some of these fields. Any field it leaves out keeps its
        /// default, such as null, DateTime.MinValue, false or zero, and that default is what the
        /// DAO receives.
        /// </summary>
        readonly string _ExternalEntryId;
        readonly Appointment _Appointment;
        readonly DateTime _Start;
        /// <summary>
        /// Only the create actions read _DateTime. The replace action reads _Start instead.
        /// </summary>
        readonly DateTime _DateTime;
        readonly string _FormattedMessage;
        readonly bool _ShouldCreateRecurrence;
        readonly DitEnums.TaskTypeAction _TaskTypeAction;
        readonly int _AvailableMinutes;
        readonly AppointmentType _AppointmentType;
        readonly OutlookTasksServiceAction _Action;

        /// <summary>
        /// Sets only the action, entry id and appointment, which are all that the delete action
        /// reads.
        /// </summary>
        public OutlookTasksService(OutlookTasksServiceAction action, string externalEntryId, Appointment appointment)
        {
            _Action = action;
            _ExternalEntryId = externalEntryId;
            _Appointment = appointment;
        }

        /// <summary>
        /// Supplies the inputs for the create action without an entry id. _AppointmentType and
        /// _ExternalEntryId keep their defaults.
        /// </summary>
        public OutlookTasksService(OutlookTasksServiceAction action, Appointment appointment, DateTime dateTime, string formattedMessage, bool shouldCreateRecurrence, DitEnums.TaskTypeAction taskTypeAction, int availableMinutes)
        {
            _Action = action;
            _Appointment = appointment;
            _DateTime = dateTime;
            _FormattedMessage = formattedMessage;
            _ShouldCreateRecurrence = shouldCreateRecurrence;
            _TaskTypeAction = taskTypeAction;
            _AvailableMinutes = availableMinutes;
        }

        /// <summary>
        /// Supplies what the replace action reads, including the start time, which goes into _Start
        /// rather than _DateTime.
        /// </summary>
        public OutlookTasksService(OutlookTasksServiceAction action, Appointment appointment, DateTime start, string formattedMessage, string externalEntryId)
        {
            _Action = action;
            _Appointment = appointment;
            _Start = start;
            _FormattedMessage = formattedMessage;
            _ExternalEntryId = externalEntryId;
        }

        /// <summary>
        /// Supplies the create inputs plus the appointment type and external entry id, which the
        /// entry-id create action passes on.
        /// </summary>
        public OutlookTasksService(OutlookTasksServiceAction action, Appointment appointment, DateTime dateTime, string formattedMessage, 
            bool shouldCreateRecurrence, DitEnums.TaskTypeAction taskTypeAction, int availableMinutes, AppointmentType appointmentType, string externalEntryId)
        {
            _Action = action;
            _Appointment = appointment;
            _DateTime = dateTime;
            _FormattedMessage = formattedMessage;
            _ShouldCreateRecurrence = shouldCreateRecurrence;
            _TaskTypeAction = taskTypeAction;
            _AvailableMinutes = availableMinutes;
            _AppointmentType = appointmentType;
            _ExternalEntryId = externalEntryId;
        }

        /// <summary>
        /// Actions are tested in order, and each branch returns after its call, so at most one DAO
        /// call runs per Process. An action that matches none of the four does nothing and leaves
        /// both ids at zero.
        /// </summary>
        public void Process()
        {
            if (_Action.Equals(OutlookTasksServiceAction.ReplaceTaskOrRecurrentPattern))
            {
                var svc = new OutlookTasksDao(SessionContext.SessionProvider.GetSession());
                svc.ReplaceTaskOrRecurrentPattern(_Appointment, _Start, _FormattedMessage, _ExternalEntryId);
                return;
            }

            if (_Action.Equals(OutlookTasksServiceAction.DeleteTaskAndRecurrencePattern))
            {
                var svc = new OutlookTasksDao(SessionContext.SessionProvider.GetSession());
                // The DAO's return value is kept in RecurrencePatternId so the caller can read it
                // after Process.
                RecurrencePatternId = svc.DeleteTaskAndRecurrencePattern(_ExternalEntryId , _Appointment);
                return;
            }

            if (_Action.Equals(OutlookTasksServiceAction.CreateTaskOrRecPattern))
            {
                var svc = new OutlookTasksDao(SessionContext.SessionProvider.GetSession());
                TaskId = svc.CreateTaskOrRecPattern(_Appointment, _DateTime, _FormattedMessage, _ShouldCreateRecurrence, 
                        _TaskTypeAction, _AvailableMinutes);
                return;
            }

            if (_Action.Equals(OutlookTasksServiceAction.CreateTaskOrRecPatternWithEntryId))
            {
                var svc = new OutlookTasksDao(SessionContext.SessionProvider.GetSession());
                // This is the same DAO method as the branch above, but the longer overload also
                // receives the appointment type and external entry id. TaskId is set from its
                // result in the same way.
                TaskId = svc.CreateTaskOrRecPattern(_Appointment, _DateTime, _FormattedMessage, _ShouldCreateRecurrence,
                        _TaskTypeAction, _AvailableMinutes, _AppointmentType, _ExternalEntryId);
            }
        }

        /// <summary>
        /// Stays zero unless Process ran the delete action.
        /// </summary>
        public int RecurrencePatternId { get; set; }
        public int TaskId { get; set; }
    }
}
