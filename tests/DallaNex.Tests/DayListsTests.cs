using System;
using System.Linq;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using Xunit;

namespace DallaNex.Tests
{
    [Collection("Database")]
    public class DayListsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        [Fact]
        public void TaskSavedForADayIsLoadedInThatDaysClosedList()
        {
            var date = new DateTime(2030, 1, 7);
            _Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, "Write the report", 45, false, true, 1, -1, date, null, 0));

            var tasks = _Facade.LoadClosedListTasks(null, date);

            Assert.Contains(tasks.Cast<ClosedListTaskSummary>(), t => t.Description == "Write the report" && t.DurationMinutes == 45);
        }
    }
}
