/*
 * Keeps a DevExpress SchedulerStorage from holding two appointments with the same value in the
 * custom field named by RecurrenceIdFieldName. Every lookup is a linear scan of the storage's
 * appointments that compares that field with Equals. AddRecurrence adds an appointment only when
 * no match exists. The remove methods act only when the passed appointment's own field value is
 * already present, and then remove the appointment found by the separate recurrenceId argument.
 */
namespace DallaNex.Server.Common
{
    #region USING DIRECTIVES

    using System;

    using DevExpress.XtraScheduler;

    #endregion

    public class RecurrenceManager
    {
        private readonly SchedulerStorage _DitSchedulerStorage;

        public RecurrenceManager(SchedulerStorage ditSchedulerStorage)
        {
            _DitSchedulerStorage = ditSchedulerStorage;
        }

        /// <summary>
        /// Public and not readonly, so reassigning it changes which custom field every lookup in
        /// every instance reads.
        /// </summary>
        public static String RecurrenceIdFieldName = "RecurrenceId";

        public static String EntryIdFieldName = "EntryID";

        public static Appointment FindAppointment(AppointmentStorage appointments, Object id)
        {
            for (Int32 i = 0; i < appointments.Count; i++)
            {
                Appointment a = appointments[i];
                // The null check guards the Equals call. A match needs the same boxed type as well
                // as the same value, so an Int32 id never equals a stored Int64 of the same
                // number.
                if (a.CustomFields[RecurrenceIdFieldName] != null && a.CustomFields[RecurrenceIdFieldName].Equals(id))
                {
                    return a;
                }
            }
            return null;
        }

        public Boolean ContainsRecurrence(Appointment appointment)
        {
            Object val = appointment.CustomFields[RecurrenceIdFieldName];

            AppointmentStorage appointments = _DitSchedulerStorage.Appointments;
            for (Int32 i = 0; i < appointments.Count; i++)
            {
                Appointment a = appointments[i];
                if (a.CustomFields[RecurrenceIdFieldName] != null && a.CustomFields[RecurrenceIdFieldName].Equals(val))
                {
                    return true;
                }
            }
            return false;
        }

        public AppointmentBaseCollection GetOccurences(DateTime date)
        {
            // The window runs from the given moment to exactly one day later, so a date at 09:00
            // reaches 09:00 the next day rather than covering one calendar day.
            var occurences = _DitSchedulerStorage.GetAppointments(date, date.AddDays(1));
            return occurences;
        }

        public void AddRecurrence(Appointment appointment)
        {
            if (!ContainsRecurrence(appointment))
            {
                _DitSchedulerStorage.Appointments.Add(appointment);
            }
        }

        public void RemoveAndAddRecurrence(Appointment appointment, Int32 recurrenceId)
        {
            if (ContainsRecurrence(appointment))
            {
                Appointment a = FindAppointment(_DitSchedulerStorage.Appointments, recurrenceId);
                _DitSchedulerStorage.Appointments.Remove(a);

                _DitSchedulerStorage.Appointments.Add(appointment);
            }
        }

        public void RemoveRecurrence(Appointment appointment, Int32 recurrenceId)
        {
            if (ContainsRecurrence(appointment))
            {
                Appointment a = FindAppointment(_DitSchedulerStorage.Appointments, recurrenceId);
                _DitSchedulerStorage.Appointments.Remove(a);
            }
        }
    }
}
