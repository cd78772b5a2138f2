/*
 * Declares a grid of recurring action records that also acts as a selectable, read-only table. It
 * raises add, edit, delete and double-click events for a listener, and takes row changes back as
 * ActionRecurrencesDTO values. It also exposes two scheduler storages, one for DallaNex
 * appointments and one for Outlook appointments.
 */
using System;
using DevExpress.XtraScheduler;
using NConstruct.Client.Common.Core.Controls;
using NConstruct.Client.Common.Core.ValueObjects;
using DallaNex.Server.Data.DallaNex.DTO;

namespace DallaNex.Client.Controls.Forms
{
    public interface IRecurrencePatternGridForm : ISelectableTable, IReadOnlyTable
    {
        void ShowEditForm(Appointment recurrence);
        event EventHandler RaiseEdit;
        event ActionRecurrenceForm.RaiseConfirm EditRecurrenceRaiseConfirm;
        event ActionRecurrenceForm.RaiseConfirm AddRecurrenceRaiseConfirm;
        SchedulerStorage DitSchedulerStorage { get; }
        SchedulerStorage OutlookSchedulerStorage { get; }
        void LoadDataAfterAddRecurrence();
        event EventHandler OnTableDoubleClick;
        event EventHandler RaiseDelete;
        event ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate OnTodayRemoveRecurrence;
        /// <summary>
        /// Has the shape of an event handler, so it can be attached directly to an event that
        /// carries an AnswerArg.
        /// </summary>
        void ShowYesNoMessageBox(object sender, AnswerArg e);
        void RemoveDataGridViewRow();
        void UpdateDataRow(ActionRecurrencesDTO data);
        void SelectRow();
        void AddDataRow(ActionRecurrencesDTO data);
        void MakeRowVisible(ActionRecurrencesDTO data);
    }
}
