/*
 * Drives the presenter, the task timer manager and the available-time calculator of the main
 * window without showing any of them. The test sets by reflection the private fields that start-up
 * would otherwise fill. The dates lie in 2049, where no other test saves tasks, so Single and
 * exact minute values hold. Three helpers read a field, write a field and invoke a non-public
 * method, each by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Presenters;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraScheduler;
using NConstruct.Client.Common;
using NConstruct.Client.Controls.Core.TableControl.Utils;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The break, the task timer and the available-time calculator of the main window, on a day of the year 2049. Both run from the
    /// context menu's handlers, which show no dialog while the timer has time left.
    /// </summary>
    [Collection("Database")]
    public class MainWindowBreakTimerTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// A renamed field makes GetField return null, so this throws NullReferenceException.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        /// <summary>
        /// Invoke wraps any exception of the called method in TargetInvocationException.
        /// </summary>
        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        [Fact]
        public void AddBreakSavesABreakOfTheDefaultDurationThatTheTimerCountsDown()
        {
            var date = new DateTime(2049, 3, 4);
            var window = new WorkingDayForm();
            ((DateNavigator)Field(window, "_DateNavigator")).DateTime = date;
            // The navigator date is set before the presenter is made. The assert after AddBreak
            // then finds the break on 4 March 2049.
            var presenter = new WorkingDayPresenter(window);
            // The fields the start-up's InitData fills for the today list.
            Set(presenter, "_TodayTasksDataTable", DataTableUtils.GetInstance().GetDataTableFromType(typeof(ClosedListTaskSummary)));
            Set(presenter, "_TodaysUrgentTasks", new ArrayList());
            // The map is keyed by the type's full name. The task types are loaded into it so the
            // break's type can be found.
            var taskTypes = (IDictionary<string, IList>)Field(presenter, "_ManyToOneDataSourcesMap");
            taskTypes.Add(typeof(TaskTypesEntity).ToString(), Remote.GetInstance().LoadEntityList(typeof(TaskTypesEntity)));

            presenter.AddBreak();

            // Single holds because this day has no other task.
            var task = _Facade.LoadClosedListTasks(null, date).Cast<ClosedListTaskSummary>().Single();
            Assert.Equal((int)DitEnums.TaskTypes.Break, task.TaskTypeId);
            int minutes = Convert.ToInt32(_Facade.UserSetting(DitEnums.UserSettingsKeys.DefaultBreakDuration));
            Assert.Equal(minutes, task.DurationMinutes);
            int id = Convert.ToInt32(task.Id);
            // The grid's table must hold exactly one row with the break's id. This shows AddBreak
            // also adds the row to the window's list.
            Assert.Equal(id, Convert.ToInt32(((DataTable)((GridControl)Field(window, "_TodayTasksGridControl")).DataSource).Rows.Cast<DataRow>().Single()["Id"]));

            // The timer counts the selected break down in the caption, and a reset restores it.
            var timer = new TaskTimerManager(window);
            // Row 0 is the break, so it becomes the timed task.
            window.TodayTasksGridView.FocusedRowHandle = 0;
            window.TodayTasksGridView.SelectRow(0);
            timer.OnStartTodayTaskTimerClick(window, EventArgs.Empty);
            // One tick is raised by reflection instead of waiting on a real timer.
            typeof(TaskTimerManager).GetMethod("RaiseOnTaskTimerTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { timer, EventArgs.Empty });
            Assert.Equal(id, timer.TimedTaskId);
            // The caption starts with the remaining time as [mm:ss]. With a setting of 15, it is
            // "[15:00] - " if no second has passed, or "[14:5x] - " just after. The {0:00} format
            // pads single digits.
            Assert.Matches(string.Format(@"^\[({0:00}:5\d|{1:00}:00)\] - ", minutes - 1, minutes), window.Text);
            Assert.EndsWith(window.GetDefaultFormCaption(), window.Text);

            // Stopping the timer puts back the plain default caption.
            timer.StopTaskTimer();
            Assert.Equal(window.GetDefaultFormCaption(), window.Text);
        }

        [Fact]
        public void AvailableTimeCalculatorSavesTheWorkdaySpanForTheSelectedDay()
        {
            var date = new DateTime(2049, 3, 11);
            var window = new WorkingDayForm();
            ((DateNavigator)Field(window, "_DateNavigator")).DateTime = date;
            var form = new AvailableTimeCalculatorForm(window);
            bool confirmed = false;
            // The flag records that the Confirm event was raised.
            form.Confirm += (s, e) => confirmed = true;

            // 8:00 to 16:30, as typed into the working-time editors, then Calculate and Confirm.
            ((SpinEdit)Field(form, "_BeginsHoursSpinEdit")).EditValue = 8;
            ((SpinEdit)Field(form, "_EndsHoursSpinEdit")).EditValue = 16;
            ((SpinEdit)Field(form, "_EndsMinSpinEdit")).EditValue = 30;
            // Calculate runs before Confirm, so Confirm has a computed span to save.
            Call(form, "OnCalculate", form, EventArgs.Empty);
            Call(form, "OnConfirmClick", form, EventArgs.Empty);

            Assert.True(confirmed);
            // From 8:00 to 16:30, with begin minutes left at 0, is 8.5 hours, which is 510
            // minutes. That value goes to the window and to the database for the selected day.
            Assert.Equal(510m, window.AvailableMinutes);
            Assert.Equal(510, _Facade.GetAvailableMinutes(null, date));

            // An activity of 30 minutes typed into the grid, then the same row changed to 45:
            // each is taken off the span once.
            form = new AvailableTimeCalculatorForm(window);
            ((SpinEdit)Field(form, "_BeginsHoursSpinEdit")).EditValue = 8;
            ((SpinEdit)Field(form, "_EndsHoursSpinEdit")).EditValue = 16;
            ((SpinEdit)Field(form, "_EndsMinSpinEdit")).EditValue = 30;
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(form, "_ActivitiesGridView");
            // Edits one cell as a user would: focus the column, open its editor, set the value,
            // then close the editor to commit it.
            void Type(string column, object value)
            {
                view.FocusedColumn = view.Columns[column];
                view.ShowEditor();
                view.ActiveEditor.EditValue = value;
                view.CloseEditor();
            }
            view.AddNewRow();
            Type("Description", "Meeting");
            Type("DurationMinutes", 30);
            // Committing the new row takes its 30 minutes off the span: 510 - 30 = 480.
            view.UpdateCurrentRow();
            Assert.Equal(480m, form.AvailableMinutes);
            view.FocusedRowHandle = 0;
            // The same row is changed to 45. The result is 510 - 45 = 465, not 480 - 45 = 435, so
            // the old 30 is replaced rather than taken off again.
            Type("DurationMinutes", 45);
            view.UpdateCurrentRow();
            Assert.Equal(465m, form.AvailableMinutes);
        }
    }
}
