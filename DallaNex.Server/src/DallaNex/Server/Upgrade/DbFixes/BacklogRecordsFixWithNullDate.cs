/*
 * Database fix that, inside one transaction, detaches every task from working days dated before
 * today and then renumbers all tasks that have no working day. Afterwards those backlog tasks have
 * a gap-free sort order starting at 1 that keeps their previous relative order. The base class
 * receives the type and the description, and Run does the work.
 */
using System;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Services.SystemRemote;
using NHibernate;

namespace DallaNex.Server.Upgrade.DbFixes
{
    [Serializable]
    public class BacklogRecordsFixWithNullDate : DbFix, IDbFix
    {
        /// <summary>
        /// The description is stored in the base class field that the constructor sets.
        /// </summary>
        public BacklogRecordsFixWithNullDate(Type type) : base(type)
        {
            _Description = "Update backlog records with null day values and re-sort created backlog tasks";
        }

        public void Run()
        {
            TransactionProcessor.Execute(() =>
                                             {
                                                 var session = SessionContext.SessionProvider.GetSession();

                                                 var query =
                                                     session.CreateQuery("select e.Id from WorkingDaysEntity e where e.WorkingDate < :today");
                                                 query.SetDateTime("today", DateTime.Today);
                                                 // Today is excluded, so tasks on today's working day
                                                 // keep their link.
                                                 var oldWorkingDayIds = query.List();

                                                 const string sql = "update TasksEntity e set e.WorkingDay = null where e.WorkingDay.Id in (:ids)";
                                                 // When there are no past working days, the update is
                                                 // skipped rather than run with an empty list of ids.
                                                 if (oldWorkingDayIds.Count > 0)
                                                     session.CreateQuery(sql).SetParameterList("ids", oldWorkingDayIds).ExecuteUpdate();
                                                 // Covers both the tasks detached above and those
                                                 // that already had no working day.
                                                 var taskQuery = session.CreateQuery("select e from TasksEntity e where e.WorkingDay is null order by e.SortOrder");
                                                 var tasks = taskQuery.List();
                                                 for (var i = 0; i < tasks.Count; i++)
                                                 {
                                                     var task = (TasksEntity)tasks[i];
                                                     // Order follows the list returned by the query,
                                                     // which keeps the existing sort order; with
                                                     // three backlog tasks they get 1, 2 and 3.
                                                     task.SortOrder = i + 1;
                                                     session.Update(task);
                                                 }
                                             });
        }
    }
}
