/*
 * Builds three period reports from task and working-day records through an NHibernate stateless
 * session: completed versus uncompleted task counts, planned versus realised minutes, and
 * closed-list versus other task counts and time. Each public method picks a pair of HQL queries,
 * grouped per date or, for the Annual period, per month. Each query binds the same start and end
 * dates and the excluded task type id. Rows from the first query become entries in a sorted
 * dictionary keyed by date or month, and rows from the second query merge into matching entries or
 * add new ones. A final pass walks the period and emits one record per day, or twelve per year,
 * filling gaps with empty records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NConstruct.Server.Common.Core.Collections;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Server.Data.Core.Components;

namespace DallaNex.Server.Services.Dao
{
    /// <summary>
    /// Holds one stateless session for all queries. For each report it also holds a pair of sorted
    /// dictionaries, one keyed by date and one by month, which the row callbacks fill and the
    /// mapping pass reads.
    /// </summary>
    public class TaskSummaryReportDao
    {
        /// <summary>
        /// Session supplied by the caller; every query in the three reports is created on it.
        /// </summary>
        private readonly IStatelessSession _Session;

        /// <summary>
        /// Stores the session without checking it, so a null session only fails at the first
        /// CreateQuery call.
        /// </summary>
        public TaskSummaryReportDao(IStatelessSession session)
        {
            _Session = session;
        }

        #region TaskSummaryReportDetailTabData

        /// <summary>
        /// Day-level entries keyed by WorkingDate. The finished-row callback adds to it, the
        /// unfinished-row callback looks up or adds, and the mapping pass reads it once per date in
        /// the period.
        /// </summary>
        SortedDictionary<DateTime, CompletenessTask> _SortedTasks = new SortedDictionary<DateTime, CompletenessTask>();
        /// <summary>
        /// Month-level counterpart used for the Annual period, keyed by the month number 1 to 12
        /// that month() returns.
        /// </summary>
        SortedDictionary<int, CompletenessTask> _SortedTasksByMonth = new SortedDictionary<int, CompletenessTask>();

        /// <summary>
        /// Counts completed and uncompleted tasks per working date, or per month for Annual, and
        /// returns them with period totals. Both date.FromDate and date.ToDate must have values,
        /// because both are read through .Value.
        /// </summary>
        public TaskSummaryReportData LoadTaskSummaryReportData(DateInterval date, DitEnums.TimePeriodTypes timePeriodType)
        {
            #region INITIALIZE

            // Counts completed tasks per working day date between :start and :end (between
            // includes both ends) and leaves out the task type bound to :TaskType. Each row is
            // [WorkingDate, count], in date order.
            string queryFinishedTasks = @"SELECT 
	            WorkingDays.WorkingDate, 
	            COUNT(tasks.Id) AS FinishedTasks
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
	            (tasks.IsCompleted = 1)
                and WorkingDays.WorkingDate between :start and :end
                and tt.Id <> :TaskType
            GROUP BY
	            WorkingDays.WorkingDate order by WorkingDays.WorkingDate";

            // Same grouping for uncompleted tasks, so a date appears at most once in each query's
            // result.
            string queryUnfinishedTasks = @"SELECT 
	            WorkingDays.WorkingDate, 
	            COUNT(tasks.Id) AS UnfinishedTasks
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
	            (tasks.IsCompleted = 0)
                and WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            WorkingDays.WorkingDate order by WorkingDays.WorkingDate";

            // For Annual, both queries group by month instead, so arr[0] becomes a month number
            // and rebuilt dates take their year and day from FromDate.
            if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
            {
                queryFinishedTasks = @"SELECT 
	            month(WorkingDays.WorkingDate), 
	            COUNT(tasks.Id) AS FinishedTasks
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
	            (tasks.IsCompleted = 1)
                and WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            datepart(month, WorkingDays.WorkingDate) order by datepart(month, WorkingDays.WorkingDate)";

                queryUnfinishedTasks = @"SELECT 
	            month(WorkingDays.WorkingDate), 
	            COUNT(tasks.Id) AS UnfinishedTasks
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
	            (tasks.IsCompleted = 0)
                and WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            datepart(month, WorkingDays.WorkingDate) order by datepart(month, WorkingDays.WorkingDate)";
            }

            // Both queries receive the same three parameters: task type id 5 is excluded, and the
            // start and end bounds come from the interval.
            IQuery queryF = _Session.CreateQuery(queryFinishedTasks);

            DateTime start = date.FromDate.Value;
            DateTime end = date.ToDate.Value;

            bool isThisWeek = timePeriodType.Equals(DitEnums.TimePeriodTypes.Weekly);

            // Weekly always walks seven days from FromDate. Other non-annual periods walk end.Day
            // - start.Day + 1 days, for example 1 to 30 gives 30. The indices only count steps;
            // the dates themselves are FromDate plus the step.
            int startIndex = isThisWeek ? 1 : start.Day;
            int endIndex = isThisWeek ? 7 : end.Day;

            queryF.SetInt32("TaskType", 5);
            queryF.SetParameter<DateTime>("start", start);
            queryF.SetParameter<DateTime>("end", end);

            IQuery queryUF = _Session.CreateQuery(queryUnfinishedTasks);
            queryUF.SetInt32("TaskType", 5);
            queryUF.SetParameter<DateTime>("start", start);
            queryUF.SetParameter<DateTime>("end", end);

            TaskSummaryReportData finAndUnFinTaskResultData = new TaskSummaryReportData();

            // The TaskCompleteness object is attached before the queries run because the callbacks
            // write running totals straight through finAndUnFinTaskResultData.
            TaskCompleteness taskCompleteness = new TaskCompleteness();
            finAndUnFinTaskResultData.TaskCompletenessData = taskCompleteness;

            // Running totals captured by the row callbacks. They are long to match the unboxed
            // COUNT values and are narrowed to int only when stored.
            long sumUnF = 0;
            long sumF = 0;
            
            #endregion

            #region FINISHED

            // Each finished row becomes a new entry. Add on the sorted dictionaries expects each
            // date or month once, and the GROUP BY gives one row per key.
            IList finished = new ActionableList<object[]>(arr =>
            {
                CompletenessTask task = new CompletenessTask();

                if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
                {
                    int month = (int)arr[0];
                    // The rebuilt month date keeps FromDate's year and day, for example FromDate
                    // on 1 March with month 7 gives 1 July of that year.
                    task.Date = new DateTime(date.FromDate.Value.Year, month, date.FromDate.Value.Day);
                    task.SortIndex = month;
                    _SortedTasksByMonth.Add(month, task);
                }
                else 
                {
                    DateTime d2 = (DateTime)arr[0];
                    task.Date = d2;
                    task.SortIndex = d2.Day;
                    _SortedTasks.Add(d2, task);
                }

                // CompletenessTaskList holds [completed, uncompleted]. The uncompleted slot starts
                // at 0 and is overwritten if the second query returns a row for the same key.
                task.CompletenessTaskList.Add(arr[1]);
                task.CompletenessTaskList.Add((long)0);
                // arr[1] is unboxed as long, the type HQL COUNT yields. A row boxed as another
                // numeric type would make this cast throw.
                sumF += (long)arr[1];

                // Completed and Uncompleted mirror the two list slots; Uncompleted stays 0 unless
                // the unfinished callback updates it.
                task.Completed = (long)task.CompletenessTaskList[0];
                task.Uncompleted = (long)task.CompletenessTaskList[1];
                // The total is rewritten after every row, so after the last row it holds the full
                // sum, for example rows of 4 and 6 leave 10.
                finAndUnFinTaskResultData.TaskCompletenessData.SumOfCompletedTasks = (int)sumF;
            });
            queryF.List(finished);

            #endregion

            #region NON FINISHED

            // Unfinished rows merge into the entries the finished callback built, so this query
            // has to run after the finished one.
            IList unfinished = new ActionableList<object[]>(arr =>
            {
                CompletenessTask t1 = null;

                if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
                {
                    int month = (int)arr[0];

                    _SortedTasksByMonth.TryGetValue(month, out t1);
                    // A key with only uncompleted tasks gets a fresh entry whose list is [0,
                    // count].
                    if (t1 == null)
                    {
                        t1 = new CompletenessTask();
                        t1.SortIndex = month;
                        t1.Date = new DateTime(date.FromDate.Value.Year, month, date.FromDate.Value.Day);
                        _SortedTasksByMonth.Add(month, t1);

                        t1.CompletenessTaskList.Add((long)0);
                        t1.CompletenessTaskList.Add(arr[1]);
                    }
                }
                else
                {
                    DateTime d2 = (DateTime)arr[0];

                    _SortedTasks.TryGetValue(d2, out t1);
                    // TryGetValue leaves t1 null when the date is absent; a found entry keeps its
                    // completed count in slot 0.
                    if (t1 == null)
                    {
                        t1 = new CompletenessTask();
                        t1.Date = d2;
                        t1.SortIndex = d2.Day;
                        _SortedTasks.Add(d2, t1);

                        t1.CompletenessTaskList.Add((long)0);
                        t1.CompletenessTaskList.Add(arr[1]);
                    }
                }

                sumUnF += (long)arr[1];
                // Slot 1 is set for new and existing entries alike; for a new entry it rewrites
                // the same value. Example: a date with 4 finished and 2 unfinished ends as
                // Completed 4, Uncompleted 2.
                t1.CompletenessTaskList[1] = arr[1];

                t1.Completed = (long)t1.CompletenessTaskList[0];
                t1.Uncompleted = (long)t1.CompletenessTaskList[1];
                finAndUnFinTaskResultData.TaskCompletenessData.SumOfUncompletedTasks = (int)sumUnF;
            });
            queryUF.List(unfinished);

            #endregion

            #region MAPPING

            IList tasks = new ArrayList();
            if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
            {
                // Annual output always has twelve records, months 1 to 12. Months without rows get
                // empty records whose dates use FromDate's year and day.
                for (int j = 1; j <= 12; j++)
                {
                    CompletenessTask ct = null;
                    _SortedTasksByMonth.TryGetValue(j, out ct);
                    if (ct == null)
                    {
                        ct = new CompletenessTask();
                        ct.SortIndex = j;
                        ct.Date = new DateTime(date.FromDate.Value.Year, j, date.FromDate.Value.Day);
                    }
                    tasks.Add(ct);
                }
            }
            else
            {
                // Lookups use full DateTime equality, so a day matches only when FromDate plus the
                // step equals the stored WorkingDate including its time part. Stored entries for
                // dates outside the walk are left out of the output.
                DateTime date1 = date.FromDate.Value;
                for (int i = startIndex; i <= endIndex; i++)
                {
                    CompletenessTask ct = null;
                    _SortedTasks.TryGetValue(date1, out ct);
                    if (ct == null)
                    {
                        ct = new CompletenessTask();
                        ct.SortIndex = date1.Day;
                        ct.Date = date1;
                    }
                    tasks.Add(ct);
                    date1 = date1.AddDays(1);
                }
            }

            // RecordList is an ArrayList of CompletenessTask in period order, one per walked day
            // or month.
            finAndUnFinTaskResultData.TaskCompletenessData.RecordList = tasks;

            #endregion

            return finAndUnFinTaskResultData;
        }

        #endregion

        #region WorkloadSummaryDetailTabData

        /// <summary>
        /// Day-level WorkloadDaily entries keyed by WorkingDate; the planned callback adds to it,
        /// and the realised callback and the mapping pass read from it.
        /// </summary>
        SortedDictionary<DateTime, WorkloadDaily> _SortedTimes = new SortedDictionary<DateTime, WorkloadDaily>();
        /// <summary>
        /// Month-level counterpart for the Annual period, keyed by month number.
        /// </summary>
        SortedDictionary<int, WorkloadDaily> _SortedTimesByMonth = new SortedDictionary<int, WorkloadDaily>();

        /// <summary>
        /// Returns planned and realised minutes per working date or month, together with average
        /// minutes per day over the period. Like the other reports, it reads FromDate and ToDate
        /// through .Value.
        /// </summary>
        public WorkloadMonthly GetWorkloadData(DateInterval date, DitEnums.TimePeriodTypes timePeriodType) 
        {
            #region INITIALIZE

            // Planned minutes sum AvailableMinutes for working days that have at least one task
            // whose type is not :TaskType. Using exists keeps task rows out of the FROM clause, so
            // each working day's minutes are added once.
            string queryPlanned = @"SELECT 
	            WorkingDays.WorkingDate, 
	            SUM(WorkingDays.AvailableMinutes) AS PlannedTimeMinutes
            FROM 
	            WorkingDaysEntity WorkingDays
            WHERE 
	            WorkingDays.WorkingDate between :start and :end
and exists (from TasksEntity tasks where tasks.WorkingDay = WorkingDays and tasks.TaskType.Id <> :TaskType)
            GROUP BY
	            WorkingDays.WorkingDate order by WorkingDays.WorkingDate";

            // Realised minutes sum DurationMinutes of completed tasks. The join is per task, so a
            // date with three completed tasks adds three durations.
            string queryRealised = @"SELECT 
	            WorkingDays.WorkingDate, 
	            SUM(tasks.DurationMinutes) AS RealisedTimeMinutes
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
	            (tasks.IsCompleted = 1)
                and WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            WorkingDays.WorkingDate order by WorkingDays.WorkingDate";

            if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
            {
                // The annual queries add a third column counting the days per month. Those counts
                // are the divisors for the annual averages.
                queryPlanned = @"SELECT 
	            month(WorkingDays.WorkingDate), 
	            SUM(WorkingDays.AvailableMinutes) AS PlannedTimeMinutes,
	            COUNT(WorkingDays.Id) AS PlannedDays
            FROM 
	            WorkingDaysEntity WorkingDays
            WHERE 
	            WorkingDays.WorkingDate between :start and :end
and exists (from TasksEntity tasks where tasks.WorkingDay = WorkingDays and tasks.TaskType.Id <> :TaskType)
            GROUP BY
	            datepart(month, WorkingDays.WorkingDate) order by datepart(month, WorkingDays.WorkingDate)";

                // The realised day count uses distinct because the join yields one row per task.
                // The planned query has no join, so its plain COUNT already gives one per working
                // day.
                queryRealised = @"SELECT 
	            month(WorkingDays.WorkingDate), 
	            SUM(tasks.DurationMinutes) AS RealisedTimeMinutes,
	            COUNT(distinct WorkingDays.Id) AS PlannedDays
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
	            (tasks.IsCompleted = 1)
                and WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            datepart(month, WorkingDays.WorkingDate) order by datepart(month, WorkingDays.WorkingDate)";
            }

            DateTime start = date.FromDate.Value;
            DateTime end = date.ToDate.Value;

            IQuery queryPlanned1 = _Session.CreateQuery(queryPlanned);
            queryPlanned1.SetInt32("TaskType", 5);
            queryPlanned1.SetParameter<DateTime>("start", start);
            queryPlanned1.SetParameter<DateTime>("end", end);

            IQuery queryRealised1 = _Session.CreateQuery(queryRealised);
            queryRealised1.SetInt32("TaskType", 5);
            queryRealised1.SetParameter<DateTime>("start", start);
            queryRealised1.SetParameter<DateTime>("end", end);

            WorkloadMonthly result = new WorkloadMonthly();

            long countOfDaysForAnnualAveragesPlanned = 0;
            long countOfDaysForAnnualAveragesRealised = 0;

            // The planned callback fills sumPlannedTime and plannedList; the list's count is the
            // divisor for non-annual averages.
            int sumPlannedTime = 0;
            IList plannedList = new ArrayList();

            #endregion

            #region PLANNED

            // Each planned row creates a record with realised minutes set to 0. Add expects each
            // date or month only once.
            IList planned = new ActionableList<object[]>(arr =>
            {
                WorkloadDaily time = new WorkloadDaily();
                if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
                {
                    int month = (int)arr[0];
                    time.SortIndex = month;
                    time.Date = new DateTime(date.FromDate.Value.Year, month, date.FromDate.Value.Day);
                    // Sums column 2 across months. For example, 20 days in January and 18 in
                    // February give a divisor of 38.
                    countOfDaysForAnnualAveragesPlanned += (long)arr[2];
                    _SortedTimesByMonth.Add(month, time);
                }
                else
                {
                    DateTime d2 = (DateTime)arr[0];
                    time.SortIndex = d2.Day;
                    time.Date = d2;
                    _SortedTimes.Add(d2, time);
                }

                // (int)(long) first unboxes the SUM as long, then narrows it to int.
                time.PlannedTimeMinutes = (int)(long)arr[1];
                time.RealisedTimeMinutes = 0;
                sumPlannedTime += time.PlannedTimeMinutes;
                plannedList.Add(time);
            });
            queryPlanned1.List(planned);

            #endregion

            int sumRealisedTime = 0;
            IList realisedList = new ArrayList();
            #region REALISED

            // Realised rows merge into the planned records, so this query runs second. A date with
            // realised time but no planned row gets a new record with planned minutes 0.
            IList realised = new ActionableList<object[]>(arr =>
            {
                WorkloadDaily time = null;

                if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
                {
                    int month = (int)arr[0];
                    // The realised day count is summed on its own, so the realised average has its
                    // own divisor.
                    countOfDaysForAnnualAveragesRealised += (long)arr[2];
                    _SortedTimesByMonth.TryGetValue(month, out time);
                    if (time == null)
                    {
                        time = new WorkloadDaily();
                        time.SortIndex = month;
                        time.Date = new DateTime(date.FromDate.Value.Year, month, date.FromDate.Value.Day);

                        time.PlannedTimeMinutes = 0;
                        _SortedTimesByMonth.Add(month, time);
                    }
                }
                else
                {
                    DateTime d2 = (DateTime)arr[0];

                    _SortedTimes.TryGetValue(d2, out time);
                    if (time == null)
                    {
                        time = new WorkloadDaily();
                        time.SortIndex = d2.Day;
                        time.Date = d2;
                        time.PlannedTimeMinutes = 0;
                        _SortedTimes.Add(d2, time);
                    }
                }

                // Convert.ToInt32 accepts any boxed numeric type, turns null into 0 and throws on
                // values beyond int range.
                time.RealisedTimeMinutes = Convert.ToInt32(arr[1]);
                sumRealisedTime += time.RealisedTimeMinutes;
                // realisedList gets one element per realised row, including records already in
                // plannedList. Its count is therefore the number of dates or months with completed
                // task time, for example 3 dates giving 600 minutes average 200.
                realisedList.Add(time);
            });
            queryRealised1.List(realised);

            #endregion

            #region AVERAGE

            // The annual averages divide by the summed day counts. Other periods divide by the
            // number of days that returned a row. For example, 960 planned minutes over 2 such
            // days gives 480. The zero checks leave an average at its default when no rows came
            // back.
            if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
            {
                if (countOfDaysForAnnualAveragesPlanned != 0)
                {
                    result.AvgPlannedTime = (decimal)sumPlannedTime / (decimal)countOfDaysForAnnualAveragesPlanned;
                }

                if (countOfDaysForAnnualAveragesRealised != 0)
                {
                    result.AvgRealisedTime = (decimal)sumRealisedTime / (decimal)countOfDaysForAnnualAveragesRealised;
                }
            }
            else
            {
                if (plannedList.Count != 0)
                {
                    result.AvgPlannedTime = (decimal)sumPlannedTime / (decimal)plannedList.Count;
                }

                if (realisedList.Count != 0)
                {
                    result.AvgRealisedTime = (decimal)sumRealisedTime / (decimal)realisedList.Count;
                }
            }

            #endregion

            #region MAPPING

            // Same mapping as the completeness report: twelve records for Annual, otherwise one
            // per walked day, with empty WorkloadDaily records for gaps.
            IList tasks = new ArrayList();
            if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
            {
                for (int j = 1; j <= 12; j++)
                {
                    WorkloadDaily ct = null;
                    _SortedTimesByMonth.TryGetValue(j, out ct);
                    if (ct == null)
                    {
                        ct = new WorkloadDaily();
                        ct.SortIndex = j;
                        ct.Date = new DateTime(date.FromDate.Value.Year, j, date.FromDate.Value.Day);
                    }
                    tasks.Add(ct);
                }
            }
            else
            {
                bool isThisWeek = timePeriodType.Equals(DitEnums.TimePeriodTypes.Weekly);

                // Seven days for Weekly; otherwise end.Day - start.Day + 1 days, starting at
                // FromDate.
                int startIndex = isThisWeek ? 1 : start.Day;
                int endIndex = isThisWeek ? 7 : end.Day;

                DateTime date1 = date.FromDate.Value;
                for (int i = startIndex; i <= endIndex; i++)
                {
                    WorkloadDaily ct = null;
                    _SortedTimes.TryGetValue(date1, out ct);
                    if (ct == null)
                    {
                        ct = new WorkloadDaily();
                        ct.SortIndex = date1.Day;
                        ct.Date = date1;
                    }
                    tasks.Add(ct);
                    date1 = date1.AddDays(1);
                }
            }

            // Averages are set on result earlier; RecordList adds the per-day or per-month
            // breakdown.
            result.RecordList = tasks;
            #endregion

            return result;
        }
        #endregion

        #region PlannedAndUrgentSummaryDetailTabData

        /// <summary>
        /// Day-level entries keyed by WorkingDate; the closed-list callback adds to it, and the
        /// second callback and the mapping read from it.
        /// </summary>
        SortedDictionary<DateTime, PlannedAndUrgentTaskDaily> _SortedPlannedAndUrgentTasks = new SortedDictionary<DateTime, PlannedAndUrgentTaskDaily>();
        /// <summary>
        /// Month-level counterpart for the Annual period.
        /// </summary>
        SortedDictionary<int,PlannedAndUrgentTaskDaily> _SortedPlannedAndUrgentTasksByMonth = new SortedDictionary<int,PlannedAndUrgentTaskDaily>();

        /// <summary>
        /// Compares tasks inside the closed list with tasks outside it, per date or month. It
        /// reports item counts, summed duration and their ratios, plus period totals and overall
        /// ratios.
        /// </summary>
        public PlannedAndUrgentTasksMonthly GetPlannedAndUrgentTasksMonthly(DateInterval date, DitEnums.TimePeriodTypes timePeriodType)
        {
            #region INITIALIZE

            // Planned side: tasks with IsInsideClosedList = 1, counted with their DurationMinutes
            // summed per date. Each row is [date, count, minutes].
            string queryPlanned = @"SELECT 
	            WorkingDays.WorkingDate, 
	            COUNT(tasks.Id) AS PlannedTaskItems,
                SUM(tasks.DurationMinutes) AS PlannedTaskTime
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
                tasks.IsInsideClosedList = 1 and
	            WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            WorkingDays.WorkingDate order by WorkingDays.WorkingDate";

            // queryRealised holds the urgent side: tasks with IsInsideClosedList = 0, in the same
            // [key, count, minutes] shape.
            string queryRealised = @"SELECT 
	            WorkingDays.WorkingDate, 
	            COUNT(tasks.Id) AS UrgentTaskItems,
                SUM(tasks.DurationMinutes) AS UrgentTaskTime
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
                tasks.IsInsideClosedList = 0 
                and WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            WorkingDays.WorkingDate order by WorkingDays.WorkingDate";

            if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
            {
                queryPlanned = @"SELECT 
	            month(WorkingDays.WorkingDate), 
	            COUNT(tasks.Id) AS PlannedTaskItems,
                SUM(tasks.DurationMinutes) AS PlannedTaskTime
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
                tasks.IsInsideClosedList = 1 and
	            WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            datepart(month, WorkingDays.WorkingDate) order by datepart(month, WorkingDays.WorkingDate)";

                queryRealised = @"SELECT 
	            month(WorkingDays.WorkingDate), 
	            COUNT(tasks.Id) AS UrgentTaskItems,
                SUM(tasks.DurationMinutes) AS UrgentTaskTime 
            FROM 
	            TasksEntity tasks 
	            INNER JOIN tasks.WorkingDay WorkingDays inner join tasks.TaskType tt
            WHERE 
                tasks.IsInsideClosedList = 0 
                and WorkingDays.WorkingDate between :start and :end
and tt.Id <> :TaskType
            GROUP BY
	            datepart(month, WorkingDays.WorkingDate) order by datepart(month, WorkingDays.WorkingDate)";
            }

            // The interval bounds are read through .Value, so both ends must be set.
            DateTime start = date.FromDate.Value;
            DateTime end = date.ToDate.Value;

            IQuery queryPlanned1 = _Session.CreateQuery(queryPlanned);
            queryPlanned1.SetInt32("TaskType", 5);
            queryPlanned1.SetParameter<DateTime>("start", start);
            queryPlanned1.SetParameter<DateTime>("end", end);
            IQuery queryRealised1 = _Session.CreateQuery(queryRealised);
            queryRealised1.SetInt32("TaskType", 5);
            queryRealised1.SetParameter<DateTime>("start", start);
            queryRealised1.SetParameter<DateTime>("end", end);

            PlannedAndUrgentTasksMonthly result = new PlannedAndUrgentTasksMonthly();

            int sumPlannedTasks = 0;
            int sumPlannedTaskTime = 0;

            IList plannedList = new ArrayList();

            #endregion

            #region PLANNED

            // Planned rows start with Ratio and RatioTime set to 1. A date keeps these values when
            // the urgent query returns nothing for it.
            IList planned = new ActionableList<object[]>(arr =>
            {
                PlannedAndUrgentTaskDaily task = new PlannedAndUrgentTaskDaily();
                if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
                {
                    int month = (int)arr[0];
                    task.SortIndex = month;
                    task.Date = new DateTime(date.FromDate.Value.Year, month, date.FromDate.Value.Day);
                    _SortedPlannedAndUrgentTasksByMonth.Add(month, task);
                }
                else
                {
                    DateTime d2 = (DateTime)arr[0];
                    task.SortIndex = d2.Day;
                    task.Date = d2;
                    _SortedPlannedAndUrgentTasks.Add(d2, task);
                }

                task.PlannedTaskItems = (int)(long)arr[1];
                // Convert.ToInt32 takes the SUM whatever its boxed numeric type; the COUNT in
                // arr[1] is unboxed as long.
                task.PlannedTaskTime = Convert.ToInt32(arr[2]);
                task.RatioTime = 1;
                task.Ratio = 1;
                sumPlannedTasks += task.PlannedTaskItems;
                sumPlannedTaskTime += task.PlannedTaskTime;
                plannedList.Add(task);
            });
            queryPlanned1.List(planned);

            #endregion

            int sumUrgentTasks = 0;
            int sumUrgentTaskTime = 0;
            IList realisedList = new ArrayList();
            #region REALIED

            // Urgent rows merge into the planned records. Order matters because the ratios need
            // the planned values already stored.
            IList realised = new ActionableList<object[]>(arr =>
            {
                PlannedAndUrgentTaskDaily task = null;

                // arr[1] comes from a COUNT over a grouped row, so it is at least 1 and the item
                // ratio's divisor is never zero.
                int realisedTaskCount = (int)(long)arr[1];
                int realisedTaskTime = Convert.ToInt32(arr[2]);

                if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
                {
                    int month = (int)arr[0];
                    _SortedPlannedAndUrgentTasksByMonth.TryGetValue(month, out task);
                    if (task == null)
                    {
                        task = new PlannedAndUrgentTaskDaily();
                        task.SortIndex = month;
                        task.Date = new DateTime(date.FromDate.Value.Year, month, date.FromDate.Value.Day);
                        _SortedPlannedAndUrgentTasksByMonth.Add(month, task);
                        // A date or month with urgent tasks but no planned ones gets ratios of 0.
                        task.Ratio = 0;
                        task.RatioTime = 0;
                    }
                    else
                    {
                        // Float division: 6 planned items over 3 urgent items give 2. A zero
                        // urgent time gives infinity, or NaN when planned time is also 0, rather
                        // than an exception.
                        float ratio = (float)task.PlannedTaskItems / (float)realisedTaskCount;
                        task.Ratio = ratio;
                        task.RatioTime = (float)task.PlannedTaskTime / (float)realisedTaskTime;
                    }
                }
                else
                {
                    DateTime d2 = (DateTime)arr[0];

                    _SortedPlannedAndUrgentTasks.TryGetValue(d2, out task);
                    if (task == null)
                    {
                        task = new PlannedAndUrgentTaskDaily();
                        task.SortIndex = d2.Day;
                        task.Date = d2;
                        _SortedPlannedAndUrgentTasks.Add(d2, task);
                        task.Ratio = 0;
                        task.RatioTime = 0;
                    }
                    else
                    {
                        float ratio = (float)task.PlannedTaskItems / (float)realisedTaskCount;
                        task.Ratio = ratio;
                        task.RatioTime = (float)task.PlannedTaskTime / (float)realisedTaskTime;
                    }
                }

                // Urgent counts and minutes are stored for both new and existing records and added
                // to the period totals.
                task.UrgentTaskItems = (int)(long)arr[1];
                task.UrgentTaskTime = Convert.ToInt32(arr[2]);
                sumUrgentTasks += task.UrgentTaskItems;
                sumUrgentTaskTime += task.UrgentTaskTime;
                realisedList.Add(task);
            });
            queryRealised1.List(realised);

            #endregion

            // The totals cover only rows the queries returned; days with no tasks add nothing.
            result.SumUrgentTasks = sumUrgentTasks;
            result.SumPlannedTasks = sumPlannedTasks;
            result.SumPlannedTaskTime = sumPlannedTaskTime;
            result.SumUrgentTaskTime = sumUrgentTaskTime;

            // The overall ratios divide the period totals as decimals instead of averaging the
            // daily ratios, for example 30 planned items over 12 urgent items gives 2.5. A zero
            // total leaves its ratio at the default.
            if (sumUrgentTasks != 0)
            {
                result.AvgRatioPlannedVsUrgentItems = (decimal)sumPlannedTasks / (decimal)sumUrgentTasks;
            }

            if (sumUrgentTaskTime != 0)
            {
                result.AvgRatioPlannedVsUrgentTime = (decimal)sumPlannedTaskTime / (decimal)sumUrgentTaskTime;
            }

            #region MAPPING
            
            // Same mapping as the other reports: twelve records for Annual, otherwise one per
            // walked day, with empty records for gaps.
            IList tasks = new ArrayList();
            if (timePeriodType.Equals(DitEnums.TimePeriodTypes.Annual))
            {
                for (int j = 1; j <= 12; j++)
                {
                    PlannedAndUrgentTaskDaily ct = null;
                    _SortedPlannedAndUrgentTasksByMonth.TryGetValue(j, out ct);
                    if (ct == null)
                    {
                        ct = new PlannedAndUrgentTaskDaily();
                        ct.SortIndex = j;
                        ct.Date = new DateTime(date.FromDate.Value.Year, j, date.FromDate.Value.Day);
                    }
                    tasks.Add(ct);
                }
            }
            else
            {
                bool isThisWeek = timePeriodType.Equals(DitEnums.TimePeriodTypes.Weekly);

                // Seven days for Weekly; otherwise end.Day - start.Day + 1 days from FromDate, for
                // example the 10th to the 16th gives 7.
                int startIndex = isThisWeek ? 1 : start.Day;
                int endIndex = isThisWeek ? 7 : end.Day;

                DateTime date1 = date.FromDate.Value;
                for (int i = startIndex; i <= endIndex; i++)
                {
                    PlannedAndUrgentTaskDaily ct = null;
                    _SortedPlannedAndUrgentTasks.TryGetValue(date1, out ct);
                    if (ct == null)
                    {
                        ct = new PlannedAndUrgentTaskDaily();
                        ct.SortIndex = date1.Day;
                        ct.Date = date1;
                    }
                    tasks.Add(ct);
                    date1 = date1.AddDays(1);
                }
            }

            // RecordList holds PlannedAndUrgentTaskDaily records in period order.
            result.RecordList = tasks;
            #endregion

            return result;
        }
        #endregion
    }
}
