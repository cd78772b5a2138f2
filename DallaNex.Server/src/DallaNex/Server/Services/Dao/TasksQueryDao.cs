/*
 * Reads task data through an NHibernate stateless session with criteria queries, projecting chosen
 * columns into summary DTOs whose property names must match the projection aliases. Several
 * loaders select tasks for one working date, split by the closed-list flag, and LoadAll combines
 * them with the backlog and the day's available minutes for a given day and the next. Other
 * methods search task descriptions, gather uncompleted tasks from past days by merging a projected
 * query with recurrence tasks loaded as entities, and list groups and tasks in a date interval for
 * printing. Each method builds a fresh criteria, and the session is the only shared state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services.Settings;
using NConstruct.Server.Data.Core.Components;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace DallaNex.Server.Services.Dao
{
   public class TasksQueryDao
   {
      /// <summary>
      /// Supplied by the caller; this class never opens, closes or disposes it, so its lifetime is
      /// the caller's to manage.
      /// </summary>
      private readonly IStatelessSession _Session;

      public TasksQueryDao(IStatelessSession session)
      {
         _Session = session;
      }

      /// <summary>
      /// Selects tasks on exactly the given working date that are inside the closed list. The inner
      /// joins to TaskType and WorkingDay drop any task lacking either association. The rows come
      /// back ordered by SortOrder and are then passed through TaskSummary.Sort before being
      /// returned.
      /// </summary>
      public IList LoadClosedListTasks(DateTime date)
      {
         var criteria = _Session.CreateCriteria(typeof(TasksEntity));

         criteria.CreateAlias("TaskType", "TaskType", NHibernate.SqlCommand.JoinType.InnerJoin);
         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);

         // Each alias must name a settable property on ClosedListTaskSummary, or the transformer
         // fails when it fills the beans; TaskTypeId and ArgbColour come from the joined TaskType.
         criteria.SetProjection(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("Id"), "Id"))
            .Add(Projections.Alias(Projections.Property("Description"), "Description"))
            .Add(Projections.Alias(Projections.Property("DurationMinutes"), "DurationMinutes"))
            .Add(Projections.Alias(Projections.Property("IsCompleted"), "IsCompleted"))
            .Add(Projections.Alias(Projections.Property("TaskType.Id"), "TaskTypeId"))
            .Add(Projections.Alias(Projections.Property("TaskType.ArgbColour"), "ArgbColour"))
            .Add(Projections.Alias(Projections.Property("ExternalEntryId"), "ExternalEntryId"))
            .Add(Projections.Alias(Projections.Property("SortOrder"), "SortOrder"))
            .Add(Projections.Alias(Projections.Property("TaskGroup"), "TaskGroup"))
            .Add(Projections.Alias(Projections.Property("TaskPriority"), "TaskPriority"))
            );
         // The date is matched by equality, not by a range, so the value passed must equal the
         // stored WorkingDate.
         criteria.Add(Restrictions.Eq("WorkingDay.WorkingDate", date));
         criteria.Add(Restrictions.Eq("IsInsideClosedList", true));
         criteria.AddOrder(Order.Asc("SortOrder"));
         criteria.SetResultTransformer(new AliasToBeanResultTransformer(typeof(ClosedListTaskSummary)));

         var summaryTasks = criteria.List();
         // Sorting runs in memory on the list returned by List(), so the SQL order by SortOrder is
         // only its input.
         TaskSummary.Sort(summaryTasks);

         return summaryTasks;
      }

      /// <summary>
      /// Same shape as the closed-list query but with no IsInsideClosedList filter, so every task
      /// on that date is returned. The date is used as given; LoadAll passes the day after its own
      /// date.
      /// </summary>
      public IList LoadTomorrowsTasks(DateTime date)
      {
         var criteria = _Session.CreateCriteria(typeof(TasksEntity));

         criteria.CreateAlias("TaskType", "TaskType", NHibernate.SqlCommand.JoinType.InnerJoin);
         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);


         // SortOrder is not projected here, although the query is still ordered by it below.
         criteria.SetProjection(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("Id"), "Id"))
            .Add(Projections.Alias(Projections.Property("Description"), "Description"))
            .Add(Projections.Alias(Projections.Property("DurationMinutes"), "DurationMinutes"))
            .Add(Projections.Alias(Projections.Property("IsCompleted"), "IsCompleted"))
            .Add(Projections.Alias(Projections.Property("TaskType.Id"), "TaskTypeId"))
            .Add(Projections.Alias(Projections.Property("TaskType.ArgbColour"), "ArgbColour"))
            .Add(Projections.Alias(Projections.Property("ExternalEntryId"), "ExternalEntryId"))
            .Add(Projections.Alias(Projections.Property("TaskGroup"), "TaskGroup"))
            .Add(Projections.Alias(Projections.Property("TaskPriority"), "TaskPriority"))
            );
         criteria.Add(Restrictions.Eq("WorkingDay.WorkingDate", date));
         criteria.AddOrder(Order.Asc("SortOrder"));
         criteria.SetResultTransformer(new AliasToBeanResultTransformer(typeof(TomorrowTaskSummary)));

         var summaryTasks = criteria.List();
         TaskSummary.Sort(summaryTasks);

         return summaryTasks;
      }

      /// <summary>
      /// Only WorkingDay is joined, so tasks without a TaskType are still returned, and no TaskType
      /// columns are projected. No in-memory sort follows; the SQL order by SortOrder is final.
      /// </summary>
      public IList LoadTodaysUrgentTasks(DateTime date)
      {
         var criteria = _Session.CreateCriteria(typeof(TasksEntity));
         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);

         criteria.SetProjection(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("Id"), "Id"))
            .Add(Projections.Alias(Projections.Property("Description"), "Description"))
            .Add(Projections.Alias(Projections.Property("DurationMinutes"), "DurationMinutes"))
            .Add(Projections.Alias(Projections.Property("IsCompleted"), "IsCompleted"))
            .Add(Projections.Alias(Projections.Property("ExternalEntryId"), "ExternalEntryId"))
            .Add(Projections.Alias(Projections.Property("TaskGroup"), "TaskGroup"))
            .Add(Projections.Alias(Projections.Property("TaskPriority"), "TaskPriority"))
            );
         criteria.Add(Restrictions.Eq("WorkingDay.WorkingDate", date));
         // The complement of the closed-list query: same date, flag false.
         criteria.Add(Restrictions.Eq("IsInsideClosedList", false));
         criteria.AddOrder(Order.Asc("SortOrder"));

         criteria.SetResultTransformer(new AliasToBeanResultTransformer(typeof(TodayUrgentTaskSummary)));

         var summaryTasks = criteria.List();
         return summaryTasks;
      }

      /// <summary>
      /// Backlog tasks are those with no ActionRecurrence and no working date. The left outer join
      /// keeps tasks with no WorkingDay at all, so the IsNull test on WorkingDate matches both
      /// those and tasks whose working day has a null date.
      /// </summary>
      public IList LoadBacklogTasks()
      {
         var criteria = _Session.CreateCriteria(typeof(TasksEntity));
         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.LeftOuterJoin);


         criteria.SetProjection(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("Id"), "Id"))
            .Add(Projections.Alias(Projections.Property("Description"), "Description")));
         criteria.Add(Restrictions.IsNull("ActionRecurrence"));
         criteria.Add(Restrictions.IsNull("WorkingDay.WorkingDate"));
         criteria.AddOrder(Order.Asc("SortOrder"));
         criteria.SetResultTransformer(new AliasToBeanResultTransformer(typeof(BacklogTaskSummary)));

         var summaryTasks = criteria.List();
         return summaryTasks;
      }

      /// <summary>
      /// Runs five separate queries on the same session. The backlog ignores the date; the other
      /// parts use date, except tomorrow's tasks.
      /// </summary>
      public DitData LoadAll(DateTime date)
      {
         // AddDays keeps the time of day, so a midnight date yields the next midnight, which must
         // match WorkingDate exactly in LoadTomorrowsTasks.
         DateTime tomorrow = date.AddDays(1);

         return new DitData
                   {
                      ClosedListTasks = LoadClosedListTasks(date),
                      TomorrowsTasks = LoadTomorrowsTasks(tomorrow),
                      BacklogTasks = LoadBacklogTasks(),
                      TodaysUrgentTasks = LoadTodaysUrgentTasks(date),
                      AvailableMinutes = GetAvailableMinutes(date),
                   };
      }


      /// <summary>
      /// Looks up the WorkingDaysEntity row for the date and returns its AvailableMinutes, falling
      /// back to the user-setting default when there is no row, the value is null, or it is zero.
      /// </summary>
      public int? GetAvailableMinutes(DateTime dateTime)
      {
         var criteria = _Session.CreateCriteria(typeof(WorkingDaysEntity));

         criteria.SetProjection(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("AvailableMinutes"), "AvailableMinutes"))
            );
         criteria.Add(Restrictions.Eq("WorkingDate", dateTime));

         // UniqueResult throws if more than one working day has this date. The "as int?" yields
         // null for anything not a boxed int, which then takes the default path below.
         var result = criteria.UniqueResult() as int?;

         // Zero counts as unset: a day stored with 0 available minutes still gets the default.
         if (result.HasValue && result != 0)
         {
            return result;
         }

         // Convert.ToInt32 returns 0 for a null setting and throws FormatException for non-numeric
         // text.
         return Convert.ToInt32(UserSettingsManager.Value(DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes));
      }

      /// <summary>
      /// Finds tasks whose Description contains the search value anywhere, excluding Break tasks,
      /// newest Id first. The left outer join keeps tasks with no working day; their WorkingDate
      /// comes back null.
      /// </summary>
      public IList<TaskSearchResultData> TextSearch(string searchText)
      {
         var searchContext = new NConstruct.Server.Data.Core.SearchFilter.SearchContext(searchText);
         // The LIKE value is built from the search context by FilterWhereProcessor rather than
         // from searchText directly.
         var expression = new LikeExpression("Description", NConstruct.Server.Services.Core.Hql.FilterWhereProcessor.CreateParameterValue(false, searchContext), MatchMode.Anywhere);

         var criteria = _Session.CreateCriteria(typeof(TasksEntity));
         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.LeftOuterJoin);

         criteria.SetProjection(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("Id"), "Id"))
            .Add(Projections.Alias(Projections.Property("Description"), "Description"))
            .Add(Projections.Alias(Projections.Property("WorkingDay.WorkingDate"), "WorkingDate"))
            );
         criteria.Add(expression);
         criteria.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Break)));
         criteria.AddOrder(Order.Desc("Id"));

         criteria.SetResultTransformer(new AliasToBeanResultTransformer(typeof(TaskSearchResultData)));

         IList<TaskSearchResultData> list = criteria.List<TaskSearchResultData>();

         return list;
      }

      /// <summary>
      /// Tasks on working days before today that are not completed, leaving out the Recurrence,
      /// Dismissed and Break types. Callers add the result transformer; the criteria is returned
      /// unexecuted.
      /// </summary>
      private ICriteria GetUncompletedTasksCriteria()
      {
         var criteria = _Session.CreateCriteria(typeof(TasksEntity));
         criteria.CreateAlias("TaskType", "TaskType", NHibernate.SqlCommand.JoinType.InnerJoin);
         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);

         criteria.SetProjection(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("Id"), "Id"))
            .Add(Projections.Alias(Projections.Property("Description"), "Description"))
            .Add(Projections.Alias(Projections.Property("WorkingDay.WorkingDate"), "WorkingDate"))
            .Add(Projections.Alias(Projections.Property("TaskGroup"), "TaskGroup"))
            .Add(Projections.Alias(Projections.Property("TaskPriority"), "TaskPriority"))
            );
         // DateTime.Today is read when the criteria is built and is the server's local date, not
         // one supplied by the caller.
         criteria.Add(Restrictions.Lt("WorkingDay.WorkingDate", DateTime.Today));
         criteria.Add(Restrictions.Eq("IsCompleted", false));
         criteria.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Recurrence)));
         criteria.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Dismissed)));
         criteria.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Break)));
         criteria.Add(Restrictions.Not(Restrictions.IsNull("WorkingDay.WorkingDate")));
         criteria.AddOrder(Order.Asc("SortOrder"));

         return criteria;
      }

      /// <summary>
      /// No projection is set, so listing this criteria returns full TasksEntity objects. It
      /// selects only Recurrence-type tasks with an ActionRecurrence, the type the other
      /// uncompleted query excludes, so the two result sets do not overlap.
      /// </summary>
      private ICriteria GetPastUncompletedRecurrenceTasksCriteria()
      {
         var criteria = _Session.CreateCriteria(typeof(TasksEntity));
         criteria.CreateAlias("TaskType", "TaskType", NHibernate.SqlCommand.JoinType.InnerJoin);
         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);

         criteria.Add(Restrictions.Lt("WorkingDay.WorkingDate", DateTime.Today));
         criteria.Add(Restrictions.Eq("IsCompleted", false));
         criteria.Add(Restrictions.IsNotNull("ActionRecurrence"));
         criteria.Add(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Recurrence));
         criteria.Add(Restrictions.Not(Restrictions.IsNull("WorkingDay.WorkingDate")));
         criteria.AddOrder(Order.Asc("SortOrder"));

         return criteria;
      }

      /// <summary>
      /// Combines the two uncompleted-task queries into one list. The result is not sorted as a
      /// whole: the non-recurrence tasks come first in SortOrder, followed by recurrence tasks in
      /// their own SortOrder.
      /// </summary>
      public IList GetUncompletedTasks()
      {
         var criteria = GetUncompletedTasksCriteria();
         criteria.SetResultTransformer(new AliasToBeanResultTransformer(typeof(UncompletedTask)));

         var list = criteria.List();

         var criteriaForRecurrenceTasks = GetPastUncompletedRecurrenceTasksCriteria();
         var recurrenceTasks = criteriaForRecurrenceTasks.List<TasksEntity>();
         // Appends to the list returned by the first query in place, so that list must accept Add.
         NormalizePastUncompletedRecurrenceTasks(recurrenceTasks, list);

         return list;
      }

      /// <summary>
      /// Builds UncompletedTask objects through the constructor from the loaded entities, carrying
      /// the same five fields the projected query fills: Id, Description, TaskGroup, TaskPriority
      /// and WorkingDate.
      /// </summary>
      private void NormalizePastUncompletedRecurrenceTasks(IList<TasksEntity> list, IList uncompletedTasks)
      {
         foreach (var recurrenceTask in list)
         {
            uncompletedTasks.Add(new UncompletedTask((int)recurrenceTask.Id, recurrenceTask.Description, recurrenceTask.TaskGroup, recurrenceTask.TaskPriority, recurrenceTask.WorkingDay.WorkingDate));
         }
      }

      /// <summary>
      /// Returns each distinct TaskGroup used by tasks whose working date lies within the interval,
      /// both ends included by Between. Tasks with no group contribute a single null entry.
      /// </summary>
      public IList<string> GetGroups(DateInterval dateInterval)
      {
         var criteria = _Session.CreateCriteria(typeof(TasksEntity));
         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);

         criteria.SetProjection(
                     Projections.Distinct(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("TaskGroup"), "TaskGroup"))
            )
            );
         criteria.Add(Restrictions.Between("WorkingDay.WorkingDate", dateInterval.FromDate, dateInterval.ToDate));

         return criteria.List<string>();
      }

      /// <summary>
      /// Builds one AND of the date interval, the non-Break rule, the option filters and the group
      /// rule, with the group membership test as an OR nested inside it. Rows are projected into
      /// TaskToPrint ordered by SortOrder.
      /// </summary>
      public IList<TaskToPrint> GetTasks(DateInterval dateInterval, IList<string> groups, IncludeOptions options)
      {
         var criteria = _Session.CreateCriteria(typeof(TasksEntity));
         var conjunction = Restrictions.Conjunction();
         var disjunction = Restrictions.Disjunction();

         criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);

         criteria.SetProjection(
            Projections.ProjectionList()
            .Add(Projections.Alias(Projections.Property("Id"), "Id"))
            .Add(Projections.Alias(Projections.Property("Description"), "Description"))
            .Add(Projections.Alias(Projections.Property("DurationMinutes"), "DurationMinutes"))
            .Add(Projections.Alias(Projections.Property("TaskGroup"), "TaskGroup"))
            .Add(Projections.Alias(Projections.Property("WorkingDay.WorkingDate"), "WorkingDate"))
            );


         // The IN list holds every requested group name as given, including the NoGroup name if
         // present, which matches only a group literally stored with that text.
         disjunction.Add(Restrictions.In("TaskGroup", groups.ToArray()));
         conjunction.Add(Restrictions.Between("WorkingDay.WorkingDate", dateInterval.FromDate, dateInterval.ToDate));
         conjunction.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Break)));




         // The options filter only narrows: when all three flags are set no extra restriction is
         // added. Each flag left off adds its own rule: repetitive off requires no
         // ActionRecurrence, unfinished off requires IsCompleted true, dismissed off excludes the
         // Dismissed task type. Every branch below is that mapping for one combination.
         if (!(options.ShowRepetitive && options.ShowUnfinished && options.ShowDismissed))
         {
            if (!options.ShowRepetitive && !options.ShowUnfinished && !options.ShowDismissed)
            {
               conjunction.Add(Restrictions.IsNull("ActionRecurrence"));
               conjunction.Add(Restrictions.Eq("IsCompleted", true));
               conjunction.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Dismissed)));
            }
            else if (options.ShowRepetitive && !options.ShowUnfinished && !options.ShowDismissed)
            {
               conjunction.Add(Restrictions.Eq("IsCompleted", true));
               conjunction.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Dismissed)));
            }
            else if (!options.ShowRepetitive && options.ShowUnfinished && !options.ShowDismissed)
            {
               conjunction.Add(Restrictions.IsNull("ActionRecurrence"));
               conjunction.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Dismissed)));
            }
            else if (!options.ShowRepetitive && !options.ShowUnfinished && options.ShowDismissed)
            {
               conjunction.Add(Restrictions.IsNull("ActionRecurrence"));
               conjunction.Add(Restrictions.Eq("IsCompleted", true));
            }
            else if (options.ShowRepetitive && options.ShowUnfinished && !options.ShowDismissed)
            {
               conjunction.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", (int)DitEnums.TaskTypes.Dismissed)));
            }
            else if (!options.ShowRepetitive && options.ShowUnfinished && options.ShowDismissed)
            {
               conjunction.Add(Restrictions.IsNull("ActionRecurrence"));
            }
            else if (options.ShowRepetitive && !options.ShowUnfinished && options.ShowDismissed)
            {
               conjunction.Add(Restrictions.Eq("IsCompleted", true));
            }
         }

         // NoGroup is compared by its enum name. For groups {"A", "NoGroup"} the group rule
         // becomes TaskGroup IN ("A", "NoGroup") OR TaskGroup IS NULL; for {"A"} it becomes
         // TaskGroup IN ("A") AND TaskGroup IS NOT NULL.
         if (groups.Contains(DitEnums.TaskGroups.NoGroup.ToString()))
         {
            disjunction.Add(Restrictions.IsNull("TaskGroup"));
         }
         else
         {
            conjunction.Add(Restrictions.IsNotNull("TaskGroup"));
         }

         // Added last, so the IsNull alternative above is already inside the OR when it joins the
         // AND.
         conjunction.Add(disjunction);

         criteria.Add(conjunction);
         criteria.AddOrder(Order.Asc("SortOrder"));

         criteria.SetResultTransformer(new AliasToBeanResultTransformer(typeof(TaskToPrint)));

         IList<TaskToPrint> list = criteria.List<TaskToPrint>();
         return list;
      }
   }
}
