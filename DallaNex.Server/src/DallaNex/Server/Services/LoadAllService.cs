/*
 * Runs one server-side task operation, chosen by the action given at construction, and exposes its
 * results as properties for the caller to read afterwards. Each constructor fills only the fields
 * that its action reads; the rest stay null. Process compares the action against each case in
 * turn, and since the action holds one value only the matching block runs. Loads use a stateless
 * session and writes use a regular session, both taken from SessionContext. The GetInitData case
 * bundles whatever Recurrences currently holds, which the GenerateRecurrentTasks case or the
 * caller sets.
 */
using System;
using System.Collections;
using System.Threading;
using DevExpress.XtraScheduler;
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Services.Core.Dao;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
    public class LoadAllService : IServiceProcessor
    {
        /// <summary>
        /// Chooses which block of Process does work; every other field is only meaningful for the
        /// action it was supplied with.
        /// </summary>
        private readonly LoadAllServiceAction _Action;
        private readonly AppointmentBaseCollection _Appointments;
        private readonly AppointmentBaseCollection _TomorrowsAppointments;
        private readonly DateTime _Date;
        private readonly SchedulerStorage _SchedulerStorage;
        private readonly SchedulerStorage _OutlookSchedulerStorage;
        /// <summary>
        /// Written by the GenerateRecurrentTasks block and read, through Recurrences, by the
        /// GetInitData block.
        /// </summary>
        private IList _Recurrences;

        /// <summary>
        /// Sets only action and date, which suits LoadAll and GetInitData; appointments and both
        /// storages stay null.
        /// </summary>
        public LoadAllService(LoadAllServiceAction action, DateTime date)
        {
            _Action = action;
            _Date = date;
        }

        /// <summary>
        /// Supplies the two appointment collections that the SaveTasksByAppointments block hands to
        /// GenerateTasks.
        /// </summary>
        public LoadAllService(LoadAllServiceAction action, AppointmentBaseCollection appointments,
                              AppointmentBaseCollection tomorrowsAppointments, DateTime date)
        {
            _Action = action;
            _Appointments = appointments;
            _TomorrowsAppointments = tomorrowsAppointments;
            _Date = date;
        }

        /// <summary>
        /// Supplies the one storage that the LoadOutlookTasksToStorage block fills.
        /// </summary>
        public LoadAllService(LoadAllServiceAction action, DateTime date, SchedulerStorage schedulerStorage)
        {
            _Action = action;
            _Date = date;
            _SchedulerStorage = schedulerStorage;
        }

        /// <summary>
        /// Supplies both storages that the GenerateRecurrentTasks block passes to the DAO.
        /// </summary>
        public LoadAllService(LoadAllServiceAction action, DateTime date, SchedulerStorage schedulerStorage,
                              SchedulerStorage outlookSchedulerStorage)
        {
            _Action = action;
            _Date = date;
            _SchedulerStorage = schedulerStorage;
            _OutlookSchedulerStorage = outlookSchedulerStorage;
        }

        /// <summary>
        /// Same as the previous constructor, but the date is fixed to the day on which the instance
        /// is built.
        /// </summary>
        public LoadAllService(LoadAllServiceAction action, SchedulerStorage schedulerStorage,
                              SchedulerStorage outlookSchedulerStorage)
        {
            _Action = action;
            _Date = DateTime.Today;
            _SchedulerStorage = schedulerStorage;
            _OutlookSchedulerStorage = outlookSchedulerStorage;
        }

        /// <summary>
        /// Process never assigns this; it keeps whatever the caller sets.
        /// </summary>
        public IList ClosedListTasks { get; set; }
        
        public DitData DitData { get; set; }

        public IList Recurrences
        {
            get { return _Recurrences; }
            set { _Recurrences = value; }
        }

        public InitData InitData { get; set; }

        public void Process()
        {
            if (_Action.Equals(LoadAllServiceAction.LoadAll))
            {
                var theProcess = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
                DitData = theProcess.LoadAll(_Date);
            }

            if (_Action.Equals(LoadAllServiceAction.GetInitData))
            {
                var theProcess = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
                DitData = theProcess.LoadAll(_Date);
                var uiData = EntityDao.GetInstance().LoadEntityList(typeof(TaskTypesEntity));
                // Keeps only history rows dated today or earlier that have a backlog count.
                var historyData = new EntityDao().GetData<BacklogHistoryDTO>(workingDays => workingDays.WorkingDate <= DateTime.Today && workingDays.BacklogTasksCount != null);
                Thread.Sleep(2000);
                var dao = new TasksDao(SessionContext.SessionProvider.GetSession());
                // The two closed-list flags for _Date are stored unchanged in InitData.
                Pair<bool, bool> closedLists = dao.AreListsClosed(_Date);
                // Recurrences is null here unless the caller set it or GenerateRecurrentTasks
                // already ran on this same instance.
                InitData = new InitData(Recurrences, DitData, uiData, historyData, closedLists);
            }
            
            if (_Action.Equals(LoadAllServiceAction.SaveTasksByAppointments))
            {
                var theProcess = new TasksDao(SessionContext.SessionProvider.GetSession());
                theProcess.GenerateTasks(_Appointments, _TomorrowsAppointments, _Date);
            }
            
            if (_Action.Equals(LoadAllServiceAction.GenerateRecurrentTasks))
            {
                var theProcess = new TasksDao(SessionContext.SessionProvider.GetSession());
                Thread.Sleep(2000);
                // The generated list is kept so that a later GetInitData on this instance can
                // include it.
                _Recurrences = theProcess.GenerateRecurrentTasks(_Date, _SchedulerStorage, _OutlookSchedulerStorage);
            }

            if (_Action.Equals(LoadAllServiceAction.LoadOutlookTasksToStorage))
            {
                // Fills _SchedulerStorage, so the instance must come from a constructor that
                // received a storage.
                DitSchedulerStorage.GetInstance().LoadOutlookNormalTasksAndRecurrencePatternsOnInit(SessionContext.SessionProvider.GetSession(), _Date, _SchedulerStorage);
            }
        }
    }
}
