/*
 * Carries out one task operation per instance against the data layer and holds its outcome for the
 * caller. Process compares _Action with each TaskServiceAction in turn and runs at most one
 * branch, each over a new TasksDao built on SessionContext.SessionProvider.GetSession(). Depending
 * on the action, the outcome lands in Result, ActionRecurrence,
 * TasksInTheFutureWithRecurrenceExist or FutureTasksIds, so a caller reads the property its action
 * fills after calling Process. Fields that a constructor does not set keep their defaults (0,
 * null, false or default(DateTime)), and Process passes them to the DAO as they are.
 */
using System;
using System.Collections;
using DevExpress.XtraScheduler;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
	/// <summary>
	/// One processor per call. The constructor used decides which fields are set, and Process reads
	/// only the fields that belong to _Action.
	/// </summary>
	public class TasksService : IServiceProcessor
	{
		#region memebers

		private readonly TaskServiceAction _Action;
		private readonly UpdateOutlookTaskWithExternalEntryIdContext _ExternalEntryIdContext;
		/// <summary>
		/// These three are set together by the four-argument string constructor and read only by
		/// the UpdateOutlookTask branch.
		/// </summary>
		private readonly string _ExternalEntryId;
		private readonly Appointment _Appointment;
		private readonly string _FormattedMessage;
		/// <summary>
		/// Set from the context's Id by the TaskContext constructor and directly by three int
		/// constructors; read by UpdateDescription, UpdateTaskWhenAddRecurrence,
		/// UpdateTaskAsCurrentInitiative and DeleteTask.
		/// </summary>
		private readonly int _TaskId;
		/// <summary>
		/// Not readonly because Process can replace it; the constructor taking an
		/// ActionRecurrencesEntity sets its starting value, and other constructors leave it null.
		/// </summary>
		private ActionRecurrencesEntity _ActionRecurrence;
		private readonly int _RecurrenceId;
		/// <summary>
		/// Read by RemoveRecurrence, TasksInTheFutureWithRecurrenceExist, SaveTaskByAppointment and
		/// DeleteFutureTasksAndReturnTheirIds.
		/// </summary>
		private readonly DateTime _Date;
		private readonly bool _DeleteFutureTasks;
		private readonly int _AppointmentId;
		/// <summary>
		/// Read by UpdateDescription, AddBacklogTask and SaveTaskByAppointment.
		/// </summary>
		private readonly string _Description;
		/// <summary>
		/// Read only by the Save and Update branches; only the TaskContext constructor sets it.
		/// </summary>
		private readonly TaskContext _TaskContext;
		private IList _UncompletedTasks;

		#endregion

		#region ctor

		/// <summary>
		/// Process never reads this property; the private _Description field is what it passes to
		/// the DAO.
		/// </summary>
		public string Description { get; set; }
		
		/// <summary>
		/// Throws if taskContext is null, because its Id is read here.
		/// </summary>
		public TasksService(TaskServiceAction action, TaskContext taskContext)
		{
			_Action = action;
			_TaskContext = taskContext;
			_TaskId = _TaskContext.Id;
		}

		public TasksService(TaskServiceAction action, UpdateOutlookTaskWithExternalEntryIdContext externalEntryIdContext)
		{
			_Action = action;
			// Only the UpdateOutlookTaskWithExternalEntryId branch reads this context.
			_ExternalEntryIdContext = externalEntryIdContext;
		}

		/// <summary>
		/// With this constructor _DeleteFutureTasks stays false, so RemoveRecurrence receives
		/// false.
		/// </summary>
		public TasksService(TaskServiceAction action, int recurrenceId, DateTime date)
		{
			_Action = action;
			_RecurrenceId = recurrenceId;
			_Date = date;
		}

		public TasksService(TaskServiceAction action, int recurrenceId, DateTime date, Boolean deleteFutureTasks)
		{
			_Action = action;
			_RecurrenceId = recurrenceId;
			_Date = date;
			_DeleteFutureTasks = deleteFutureTasks;
		}

		/// <summary>
		/// The only constructor that sets _AppointmentId, which only SaveTaskByAppointment reads.
		/// </summary>
		public TasksService(TaskServiceAction action, DateTime date, int appointmentId, string description)
		{
			_Action = action;
			_Date = date;
			_AppointmentId = appointmentId;
			_Description = description;
		}

		/// <summary>
		/// Serves UpdateDescription; AddBacklogTask can also use it, since that branch reads only
		/// _Description.
		/// </summary>
		public TasksService(TaskServiceAction action, int taskId, string description)
		{
			_Description = description;
			_Action = action;
			_TaskId = taskId;
		}

		public TasksService(TaskServiceAction action, int taskId, ActionRecurrencesEntity actionRecurrence)
		{
			_Action = action;
			_TaskId = taskId;
			_ActionRecurrence = actionRecurrence;
		}

		public TasksService(TaskServiceAction action, string externalEntryId, Appointment appointment, string formattedMessage)
		{
			_Action = action;
			_ExternalEntryId = externalEntryId;
			_Appointment = appointment;
			_FormattedMessage = formattedMessage;
		}

		/// <summary>
		/// For actions that need only the id, such as UpdateTaskAsCurrentInitiative and DeleteTask.
		/// </summary>
		public TasksService(TaskServiceAction action, int taskId)
		{
			_Action = action;
			_TaskId = taskId;
		}

		/// <summary>
		/// Leaves every argument at its default, so any branch that reads arguments gets 0, null,
		/// false or default(DateTime).
		/// </summary>
		public TasksService(TaskServiceAction action)
		{
			_Action = action;
		}


		#endregion

		#region IServiceProcessor Members

		/// <summary>
		/// Each branch opens its own session-backed DAO; an action with no matching branch does
		/// nothing and leaves every result unset.
		/// </summary>
		public void Process()
		{
			// The else-if chain tests the actions in the order written and stops at the first
			// match.
			if (_Action.Equals(TaskServiceAction.UpdateOutlookTask))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				tasksDao.UpdateOutlookTask(_ExternalEntryId, _Appointment, _FormattedMessage);
			}
			else if(_Action.Equals(TaskServiceAction.UpdateOutlookTaskWithExternalEntryId))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				tasksDao.UpdateOutlookTaskWithExternalEntryId(_ExternalEntryIdContext);
			}
			else if(_Action.Equals(TaskServiceAction.Save))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				Result = tasksDao.SaveTask(_TaskContext);
			}
			else if(_Action.Equals(TaskServiceAction.Update))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				Result = tasksDao.UpdateTask(_TaskContext);
			}
			else if(_Action.Equals(TaskServiceAction.UpdateDescription))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				// Unlike Update, this passes only the id and description and leaves Result unset.
				tasksDao.UpdateTask(_TaskId, _Description);
			}
			else if (_Action.Equals(TaskServiceAction.AddBacklogTask))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				Result = tasksDao.AddBacklogTask(_Description);
			}
			else if(_Action.Equals(TaskServiceAction.RemoveRecurrence))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				tasksDao.RemoveRecurrence(_RecurrenceId, _Date, _DeleteFutureTasks);
			}
			else if (_Action.Equals(TaskServiceAction.TasksInTheFutureWithRecurrenceExist))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				// Check this first, before asking whether to delete future recurrence tasks.
				TasksInTheFutureWithRecurrenceExist = tasksDao.TasksInTheFutureWithRecurrenceExist(_RecurrenceId, _Date);
			}
			else if(_Action.Equals(TaskServiceAction.SaveTaskByAppointment))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				tasksDao.SaveTaskByAppointment(_Date, _AppointmentId, _Description);
			}
			else if(_Action.Equals(TaskServiceAction.UpdateTaskWhenAddRecurrence))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				// Replaces the held recurrence with what the DAO returns, and the ActionRecurrence
				// property then exposes that value.
				_ActionRecurrence = tasksDao.UpdateTaskWhenAddRecurrence(_TaskId, _ActionRecurrence);
			}
			else if(_Action.Equals(TaskServiceAction.UpdateTaskAsCurrentInitiative))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				tasksDao.UpdateTaskAsCurrentInitiative(_TaskId);
			}
			else if(_Action.Equals(TaskServiceAction.DeleteTask))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				tasksDao.DeleteTask(_TaskId);
			}
			else if (_Action.Equals(TaskServiceAction.DeleteFutureTasksAndReturnTheirIds))
			{
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				// _DeleteFutureTasks is false unless the four-argument recurrence constructor was
				// used.
				FutureTasksIds = tasksDao.DeleteFutureTasksAndReturnTheirIds(_RecurrenceId, _Date, _DeleteFutureTasks);
			}
		}

		#endregion

		#region results

		/// <summary>
		/// Set only by Save, Update and AddBacklogTask.
		/// </summary>
		public TaskSummary Result { get; set; }

		/// <summary>
		/// Returns the constructor's entity, or null with any other constructor, until the
		/// UpdateTaskWhenAddRecurrence branch replaces it.
		/// </summary>
		public ActionRecurrencesEntity ActionRecurrence
		{
			get { return _ActionRecurrence; }
		}

		/// <summary>
		/// False until the TasksInTheFutureWithRecurrenceExist branch runs; the public setter lets
		/// a caller assign it as well.
		/// </summary>
		public Boolean TasksInTheFutureWithRecurrenceExist { get; set; }

		/// <summary>
		/// Null unless the DeleteFutureTasksAndReturnTheirIds branch ran, then the list that DAO
		/// call returned.
		/// </summary>
		public IList FutureTasksIds { get; set; }



		/// <summary>
		/// Process never assigns this; it holds only what a caller puts in.
		/// </summary>
		public IList UncompletedTasks
		{
			get { return _UncompletedTasks; }
			set { _UncompletedTasks = value;}
		}

		#endregion

		#region UpdateOutlookTaskWithExternalEntryIdContext

		/// <summary>
		/// Links a stored task to the external calendar entry created for it, together with the
		/// appointment type.
		/// </summary>
		public class UpdateOutlookTaskWithExternalEntryIdContext
		{
			/// <summary>
			/// Plain holder with public setters; the constructor fills all three properties.
			/// </summary>
			public int CurrentTaskId { get; set; }
			public string ExternalEntryId { get; set; }
			public AppointmentType AppointmentType { get; set; }

			public UpdateOutlookTaskWithExternalEntryIdContext(int currentTaskId, string externalEntryId, AppointmentType appointmentType)
			{
				CurrentTaskId = currentTaskId;
				ExternalEntryId = externalEntryId;
				AppointmentType = appointmentType;
			}
		}

		#endregion
	}
}
