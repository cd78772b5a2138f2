/*
 * Declares reading appointment Items from an Outlook Application, importing or synchronizing them
 * and quitting the application, with the progress form and DoWork arguments supplied as settable
 * properties.
 */
using System.ComponentModel;
using DallaNex.Client.Controls.Outlook;
using Microsoft.Office.Interop.Outlook;

namespace DallaNex.Client.Common
{
    public interface IOutlookManager
    {
        #region Properties

        int AppointmentsCount { get; set; }
        Items Appointments { get; set; } 
        OutlookImportProgressForm ProgressView { get; set; }
        DoWorkEventArgs DoWorkEventArgs { get; set; }

        #endregion

        Items GetAppointments();
        void SynhronizeWithOutlook();
        /// <summary>
        /// Per-appointment test that returns true when that AppointmentItem may take part in
        /// synchronization.
        /// </summary>
        bool CanAppointmentBeSynchronized(AppointmentItem appointment);
        Application CreateApplicationObject();
        void ApplicationQuit();
        void TryImport();
        void StartSynchronizingWithOutlook();
    }
}
