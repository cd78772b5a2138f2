/*
 * Moves tasks and recurrence patterns from the live database into an encrypted SQL Server Compact
 * archive file, and reads that file back for import. ArhiveService is a one-shot processor: a
 * constructor fixes the action and its inputs, Process carries it out, and results come back
 * through ImportedTasks, ActionRecurrences or IsImported. Archive access goes through
 * ArchiveRepository, which keeps one shared instance for the last path used and per-thread session
 * and transaction fields. Each branch begins an archive transaction and then commits or rolls
 * back, and both of those close the archive session. Changes to the live database use the session
 * from SessionContext and are not committed in this class.
 */
using System;
using System.Collections.Generic;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Data.Core.Request;
using log4net;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Services.SystemRemote;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using NHibernate;
using NHibernate.Transform;
using NHibernate.Criterion;

namespace DallaNex.Server.Services
{
	public class ArhiveService : IServiceProcessor
	{
		public enum ArhiveServiceAction
		{
			ArhiveTask = 0,
			GetTasksToImport = 1,
			GetActionRecurrencesToImport = 2,
			ArhiveRecurrencePattern = 3,
			Import = 4,
			ImportTask = 5,
			ImportRecurrence = 6
		}

		/// <summary>
		/// Which constructor ran decides which of these fields are set; the rest keep null or 0.
		/// The action must therefore match the constructor: for example, ArhiveTask reads
		/// _TaskToArchive and _ArchiveSettings, so it needs the TasksEntity constructor.
		/// </summary>
		readonly ArhiveServiceAction _Action;
		readonly ActionRecurrencesEntity _ActionRecurrencesEntity;
		readonly TasksEntity _TaskToArchive;
		readonly ArchiveSettings _ArchiveSettings;
		readonly int _Id;
		readonly string _ArchiveDatabaseLocation;
		protected static readonly ILog _Log = LogManager.GetLogger(typeof(ArhiveService));

		/// <summary>
		/// Used for ArhiveRecurrencePattern, which reads the pattern and the archive path from the
		/// settings.
		/// </summary>
		public ArhiveService(ArhiveServiceAction action, ActionRecurrencesEntity actionRecurrencesEntity, ArchiveSettings archiveSettings)
		{
			_Action = action;
			_ActionRecurrencesEntity = actionRecurrencesEntity;
			_ArchiveSettings = archiveSettings;
		}

		public ArhiveService(ArhiveServiceAction action, TasksEntity taskToArchive, ArchiveSettings archiveSettings)
		{
			_Action = action;
			_TaskToArchive = taskToArchive;
			_ArchiveSettings = archiveSettings;
		}

		/// <summary>
		/// Used for GetTasksToImport and GetActionRecurrencesToImport, which read only the given
		/// archive file.
		/// </summary>
		public ArhiveService(ArhiveServiceAction action, string databaseLocation)
		{
			_Action = action;
			_ArchiveDatabaseLocation = databaseLocation;
		}

		/// <summary>
		/// Used for ImportTask and ImportRecurrence; id is the key of the row in the archive file.
		/// </summary>
		public ArhiveService(ArhiveServiceAction action, int id, string archiveDatabaseLocation)
		{
			_Action = action;
			_Id = id;
			_ArchiveDatabaseLocation = archiveDatabaseLocation;
		}

		/// <summary>
		/// ImportedTasks is filled only by GetTasksToImport and ActionRecurrences only by
		/// GetActionRecurrencesToImport; IsImported is set by ImportTask and ImportRecurrence.
		/// </summary>
		public IList<ImportedTask> ImportedTasks { get; set; }
		public IList<ActionRecurrencesToImport> ActionRecurrences { get; set; }
		public bool IsImported { get; set; }

		public void Process()
		{
		   // Unless PermanentlyDeleteOldTasks is set, the task is first copied to the archive; in
		   // both cases it is then deleted from the live database.
		   if (_Action.Equals(ArhiveServiceAction.ArhiveTask))
			{
                if (!_ArchiveSettings.PermanentlyDeleteOldTasks) //if he doesn't want permanent delete, then export
                {
                    // MoveOldTasksToArhiveLocation supplies the archive file path, and GetInstance
                    // rebuilds the repository when that path differs from the last one used.
                    ArchiveRepository rep = ArchiveRepository.GetInstance(_ArchiveSettings.MoveOldTasksToArhiveLocation);
                    try
                    {
                        rep.BeginTransaction();

                        // The working day is archived first so that the archived task can reference
                        // the archived copy instead of the live row; a date already in the archive
                        // keeps its one row.
                        var workingDay = _TaskToArchive.WorkingDay;
                        WorkingDaysEntity workingDayToSave = null;
                        if (workingDay != null)
                        {
                            // An existing archive row for the date is reused, and ?? builds a new
                            // archive copy only when none is found. UniqueResult throws if the
                            // archive holds two working days with the same date.
                            workingDayToSave = rep.CurrentSession.CreateCriteria(typeof(WorkingDaysEntity)).Add(Restrictions.Eq("WorkingDate", workingDay.WorkingDate)).UniqueResult<WorkingDaysEntity>() ?? workingDay.CreateArchiveWorkingDay();
                            rep.CurrentSession.SaveOrUpdate(workingDayToSave);
                        }

                        // For a task with no working day, CreateArchiveTask receives null.
                        rep.CurrentSession.Save(_TaskToArchive.CreateArchiveTask(workingDayToSave));
                        rep.CommitTransaction();
                    }
                    catch
                    {
                        // Rolling back also closes the archive session, and the rethrow stops
                        // Process before the live delete, so a failed archive copy leaves the live
                        // task in place.
                        rep.RollbackTransaction();
                        throw;
                    }
                }

				ISession session = SessionContext.SessionProvider.GetSession();
				session.Delete(_TaskToArchive);

				//delete working day if task is alone on that day
				int existingTaskForThatWorkingDay = 0;
				if (_TaskToArchive.WorkingDay != null)
				{
					// Counts the tasks that remain in the live session on the same date, joining
					// through the working day after the delete has been issued. Only a count of
					// zero removes the working day as well: if a date held two tasks and one is
					// archived, the count is 1 and the day stays.
					IQuery q = session.CreateQuery("select count(e.Id) from TasksEntity e join e.WorkingDay d where d.WorkingDate =:WorkingDate");
					q.SetDateTime("WorkingDate", _TaskToArchive.WorkingDay.WorkingDate);
					Object count = q.UniqueResult();
					// A null result is treated as zero.
					if (count != null)
					{
						existingTaskForThatWorkingDay = Convert.ToInt32(count);
					}
				}

				if (_TaskToArchive.WorkingDay != null && existingTaskForThatWorkingDay == 0)
				{
					session.Delete(_TaskToArchive.WorkingDay);
				}
			}
			else if (_Action == ArhiveServiceAction.ArhiveRecurrencePattern)
			{
				// The pattern's archive copy is saved in its own archive transaction before the
				// live row is touched.
				ArchiveRepository rep = ArchiveRepository.GetInstance(_ArchiveSettings.MoveOldTasksToArhiveLocation);
				try
				{
					rep.BeginTransaction();
					rep.CurrentSession.Save(_ActionRecurrencesEntity.CreateArchiveRecurrence());
					rep.CommitTransaction();
				}
				catch
				{
					rep.RollbackTransaction();
					throw;
				}

				//delete Action Rec.
				ISession session = SessionContext.SessionProvider.GetSession();
				// Unlike an archived task, the live pattern is kept and only flagged as archived.
				_ActionRecurrencesEntity.IsArchived = true;
				session.Update(_ActionRecurrencesEntity);
			}
			else if (_Action == ArhiveServiceAction.GetTasksToImport)
			{
				ArchiveRepository rep = ArchiveRepository.GetInstance(_ArchiveDatabaseLocation);
				try
				{
					rep.BeginTransaction();
					ISession session = rep.CurrentSession;
					ICriteria cr = session.CreateCriteria(typeof(TasksEntity));
					// The left outer join keeps backlog tasks that have no working day, and their
					// WorkingDate projects as null.
					cr.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.LeftOuterJoin);
					// Only Id, Description and WorkingDate are read. The aliases must match
					// property names of ImportedTask, because AliasToBeanResultTransformer fills
					// the results by those names.
					cr.SetProjection(Projections.ProjectionList()
						.Add(Projections.Alias(Projections.Property("Id"),"Id"))
						.Add(Projections.Alias(Projections.Property("Description"), "Description"))
						.Add(Projections.Alias(Projections.Property("WorkingDay.WorkingDate"), "WorkingDate"))
					 );
					cr.AddOrder(Order.Asc("SortOrder"));
					ICriteria crNested = cr.SetResultTransformer(new AliasToBeanResultTransformer(typeof(ImportedTask)));
					ImportedTasks = crNested.List<ImportedTask>();
					rep.CommitTransaction();
				}
				catch
				{
					rep.RollbackTransaction();
					throw;
				}
			}
			else if (_Action == ArhiveServiceAction.GetActionRecurrencesToImport)
			{
				ArchiveRepository rep = ArchiveRepository.GetInstance(_ArchiveDatabaseLocation);
				try
				{
					rep.BeginTransaction();
					ISession session = rep.CurrentSession;
					ICriteria cr = session.CreateCriteria(typeof(ActionRecurrencesEntity));
					// Reads only Id and Name, and the aliases must match properties of
					// ActionRecurrencesToImport.
					cr.SetProjection(Projections.ProjectionList()
						.Add(Projections.Alias(Projections.Property("Id"), "Id"))
						.Add(Projections.Alias(Projections.Property("Name"), "Name"))
					 );
					ICriteria crNested = cr.SetResultTransformer(new AliasToBeanResultTransformer(typeof(ActionRecurrencesToImport)));
					ActionRecurrences = crNested.List<ActionRecurrencesToImport>();
					rep.CommitTransaction();
				}
				catch
				{
					rep.RollbackTransaction();
					throw;
				}
			}
			else if (_Action == ArhiveServiceAction.ImportTask)
			{
				// Reset first, so a failure part way through leaves IsImported false.
				IsImported = false;
				ArchiveRepository rep = ArchiveRepository.GetInstance(_ArchiveDatabaseLocation);
				try
				{
					rep.BeginTransaction();
					ISession archiveSession = rep.CurrentSession;
					// Load can return a proxy that reads the archive only on first access, so the
					// task must be used while the archive transaction is still open. Every read of
					// task below happens before CommitTransaction.
					var task = archiveSession.Load<TasksEntity>(_Id);
					ISession session = SessionContext.SessionProvider.GetSession();
					//check id task already exists
					int existingTaskForThatWorkingDay = 0;
					IQuery q = null;
					// A task counts as already present when the live database has one with the
					// same description and task type: on the same working date for a dated task,
					// and on any date or none for a backlog task. For example, an archived task on
					// a date that already has a live task with equal text and type is skipped.
					if (task.WorkingDay != null)
					{
						q = session.CreateQuery("select count(e.Id) from TasksEntity e join e.WorkingDay d where d.WorkingDate =:WorkingDate and e.Description = :Desc and e.TaskType =:TaskType");
						q.SetDateTime("WorkingDate", task.WorkingDay.WorkingDate);
						q.SetString("Desc", task.Description);
						q.SetEntity("TaskType", task.TaskType);
					}
					else //backlog task
					{
						q = session.CreateQuery("select count(e.Id) from TasksEntity e where e.Description = :Desc and e.TaskType =:TaskType");
						q.SetString("Desc", task.Description);
						q.SetEntity("TaskType", task.TaskType);
					}

					Object count = q.UniqueResult();
					if (count != null)
					{
						existingTaskForThatWorkingDay = Convert.ToInt32(count);
					}

					if (existingTaskForThatWorkingDay == 0)//does not exists
					{
						// The DAO works on the live session, so the new rows go to the live
						// database, not to the archive.
						var dao = new TasksDao(session);
						if (task.WorkingDay != null)//task
						{
							// Re-creates the task as a Today action on its archived date, carrying
							// over its duration, completion, closed-list flag, type id, group and
							// priority, together with the day's available minutes.
							TasksEntity newTask = dao.CreateTask(
								new TaskContext(DitEnums.TaskTypeAction.Today, 
								task.Description, 
								task.DurationMinutes, 
								task.IsCompleted, 
								task.IsInsideClosedList, 
								(int)task.TaskType.Id, 
								task.WorkingDay.AvailableMinutes, 
								task.WorkingDay.WorkingDate,
								task.TaskGroup,
								task.TaskPriority));
							session.Save(newTask);
						}
						else //backlog task
						{
							dao.AddBacklogTask(task.Description, task.TaskType);
						}
						IsImported = true;
					}
					else
					{
						IsImported = false;
					}

					// Commit ends only the archive transaction, which in this branch was used for
					// reading alone.
					rep.CommitTransaction();
				}
				catch
				{
					rep.RollbackTransaction();
					throw;
				}
			}
			else if (_Action == ArhiveServiceAction.ImportRecurrence)
			{
				IsImported = false;
				ArchiveRepository rep = ArchiveRepository.GetInstance(_ArchiveDatabaseLocation);
				try
				{
					rep.BeginTransaction();
					ISession archiveSession = rep.CurrentSession;
					var ar = archiveSession.Load<ActionRecurrencesEntity>(_Id);
					ISession session = SessionContext.SessionProvider.GetSession();
					//check id task already exists
					IQuery q = session.CreateQuery("select count(e.Id) from ActionRecurrencesEntity e where e.Name = :Name"); 
					q.SetString("Name", ar.Name);

					int existingTaskForThatWorkingDay = 0;
					Object count = q.UniqueResult();
					if (count != null)
					{
						existingTaskForThatWorkingDay = Convert.ToInt32(count);
					}

					if (existingTaskForThatWorkingDay == 0)//does not exists
					{
						// CreateArchiveRecurrence is used here to build the live copy from the
						// archived pattern.
						ActionRecurrencesEntity newPattern = ar.CreateArchiveRecurrence();
						session.Save(newPattern);
						IsImported = true;
					}

					rep.CommitTransaction();
				}
				catch
				{
					rep.RollbackTransaction();
					throw;
				}
			}
		}
	}


	/// <summary>
	/// Wraps NHibernate access to one archive file. The session factory, the instance and the path
	/// are static and shared by all threads, while the current session, the stateless session and
	/// the transaction are ThreadStatic, so each thread has its own. Calls go in the order
	/// BeginTransaction, work through CurrentSession, then CommitTransaction or
	/// RollbackTransaction; both of those close the session, so the next BeginTransaction opens a
	/// fresh one.
	/// </summary>
	public class ArchiveRepository
	{
		static ISessionFactory _SessionFactory;

		[ThreadStatic]
		public static IStatelessSession _CurrentStatelessSession;

		[ThreadStatic]
		public static ITransaction _CurrentTransaction;

		[ThreadStatic]
		public static ISession _CurrentSession;

		private static ArchiveRepository _Instance;
		private static string _FileNameAndPath;

		/// <summary>
		/// Creating an instance rebuilds the static session factory, which every existing instance
		/// shares.
		/// </summary>
		public ArchiveRepository(string fileNameAndPath)
		{
			_FileNameAndPath = fileNameAndPath;
			LoadConfiguration(fileNameAndPath);
		}

		public static ArchiveRepository GetInstance(string fileNameAndPath)
		{
			// A repository is built only when none exists or the path differs. For example,
			// archiving to path A and then importing from path B rebuilds the factory for B, and
			// going back to A rebuilds it again. Once an instance exists, a null path throws at
			// Equals.
			if (_Instance == null || !fileNameAndPath.Equals(_FileNameAndPath))
			{
				_Instance = null;
				_Instance = new ArchiveRepository(fileNameAndPath);
			}
			return _Instance;
		}

		/// <summary>
		/// Configures NHibernate for SQL Server Compact and maps the entities from the
		/// DallaNex.Server assembly, so the archive uses the same mappings as the live
		/// database.
		/// </summary>
		public static void LoadConfiguration(string file)
		{
			string connectionString = GetConnectionString(file);
			var cfg = new NHibernate.Cfg.Configuration();
            IDictionary<string, string> properties = new Dictionary<string,string>();
            properties.Add("connection.driver_class", "NHibernate.Driver.SqlServerCeDriver, NHibernate");
            properties.Add("proxyfactory.factory_class", "NHibernate.Bytecode.DefaultProxyFactoryFactory, NHibernate");
            properties.Add("dialect", "NConstruct.Server.Data.Core.Utils.NcMsSqlCeDialect, NConstruct.Server");
            properties.Add("connection.provider", "NHibernate.Connection.DriverConnectionProvider, NHibernate");
            properties.Add("connection.connection_string", connectionString);
            cfg.SetProperties(properties);
			cfg.AddAssembly("DallaNex.Server");
			_SessionFactory = cfg.BuildSessionFactory();
		}

		/// <summary>
		/// The archive file is opened as an encrypted SQL Server Compact database; string.Format
		/// fills the file and password placeholders.
		/// </summary>
		public static string GetConnectionString(string file)
		{
			string connectionString = "Data Source={2};Encrypt Database=True;Password={1};Persist Security Info=False;";
			connectionString = string.Format(connectionString, string.Empty, "ARCHIVE_DATABASE_PASSWORD", file);
			return connectionString;
		}

		private static IStatelessSession GetCurrentStatelessSession()
		{
			IStatelessSession currentSession = _CurrentStatelessSession;
			if (currentSession == null)
			{
				currentSession = _SessionFactory.OpenStatelessSession();
				_CurrentStatelessSession = currentSession;
			}
			else
			{
				currentSession = _SessionFactory.OpenStatelessSession();
			}
			return currentSession;
		}

		public IStatelessSession CurrentStatelessSession
		{
			get
			{
				// Opens a stateless session on first use by the current thread.
				if (_CurrentStatelessSession == null)
				{
					_CurrentStatelessSession = GetCurrentStatelessSession();
				}
				return _CurrentStatelessSession;
			}

			set { _CurrentStatelessSession = value; }
		}

		/// <summary>
		/// The field is cleared before Close, so it is null afterwards even if Close throws.
		/// </summary>
		public void CloseStatelessSession()
		{
			IStatelessSession session = _CurrentStatelessSession;
			_CurrentStatelessSession = null;
			if (session != null)
			{
				session.Close();
			}
		}

		/// <summary>
		/// If the thread already has a transaction it is kept, so repeated Begin calls share one
		/// transaction. _CurrentTransaction is the same field that the regular-session methods use.
		/// </summary>
		public void BeginTransactionOnStatelessSession()
		{
			ITransaction transaction = _CurrentTransaction;
			try
			{
				if (transaction == null)
				{
					if (_CurrentStatelessSession == null)
					{
						_CurrentStatelessSession = GetCurrentStatelessSession();
					}
					transaction = _CurrentStatelessSession.BeginTransaction();
					_CurrentTransaction = transaction;
				}
			}
			catch (HibernateException ex)
			{
				// Only the text of the HibernateException is kept, appended to the message; it is
				// not set as the inner exception.
				throw new ApplicationException("Transaction could not be started. " + ex);
			}
		}

		public void CommitTransactionOnStatelessSession()
		{
			ITransaction transaction = _CurrentTransaction;

			try
			{
				// Commits only an active transaction, and clears the field only after a successful
				// commit.
				if (transaction != null && !transaction.WasCommitted && !transaction.WasRolledBack)
				{
					transaction.Commit();
				}
				_CurrentTransaction = null;
			}
			catch (HibernateException ex)
			{
				throw new ApplicationException("Transaction could not be commited. " + ex);
			}
			finally
			{
				// The stateless session is closed whether or not the commit succeeded.
				CloseStatelessSession();
			}
		}



		/// <summary>
		/// Drops the thread's sessions, the factory and the instance, so the next GetInstance
		/// rebuilds everything from the path.
		/// </summary>
		public void ClearConfiguration()
		{
			DestroySession();
			_SessionFactory = null;
			_Instance = null;
		}

		public void CreateNewDatabaseSchema()
		{
			DestroySession();
		}

		private void DestroySession()
		{
			if (CurrentStatelessSession != null)
			{
				CurrentStatelessSession.Close();
			}
			if (CurrentSession != null)
			{
				CurrentSession.Close();
			}

			CurrentStatelessSession = null;
			CurrentSession = null;
		}


		public ISession CurrentSession
		{
			get
			{
				if (_CurrentSession == null)
				{
					_CurrentSession = GetCurrentSession(null);
				}
				return _CurrentSession;
			}
			set { _CurrentSession = value; }
		}

		/// <summary>
		/// Opens a session from the shared factory, using the interceptor when one is given, and
		/// stores it for the thread when none was stored.
		/// </summary>
		private static ISession GetCurrentSession(IInterceptor interceptor)
		{
			ISession session = _CurrentSession;
			if (session == null)
			{
				session = interceptor != null ? _SessionFactory.OpenSession(interceptor) : _SessionFactory.OpenSession();
				_CurrentSession = session;
			}
			else if (!session.IsOpen)
			{
				session = interceptor != null ? _SessionFactory.OpenSession(interceptor) : _SessionFactory.OpenSession();
			}
			return session;
		}
		
		/// <summary>
		/// ISession.Close returns a connection only when the caller supplied one, so conn is
		/// usually null; closing it here covers that case.
		/// </summary>
		public void CloseSession()
		{
			System.Data.IDbConnection conn = null;
			ISession session = _CurrentSession;
			_CurrentSession = null;
			if (session != null)
			{
				conn = session.Close();
			}
			if (conn != null)
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Clears the field first and rolls back only an active transaction. The finally block
		/// always closes the session, so the catch blocks in Process leave no archive session open.
		/// </summary>
		public void RollbackTransaction()
		{
			ITransaction tx = _CurrentTransaction;

			try
			{
				_CurrentTransaction = null;
				if (tx != null && !tx.WasCommitted && !tx.WasRolledBack)
				{
					tx.Rollback();
				}
			}
			catch (HibernateException ex)
			{
				throw new ApplicationException("Transaction could not be rolledback. " + ex);
			}
			finally
			{
				CloseSession();
			}
		}

		public void RollbackTransactionOnStatelessSession()
		{
			ITransaction tx = _CurrentTransaction;

			try
			{
				_CurrentTransaction = null;
				if (tx != null && !tx.WasCommitted && !tx.WasRolledBack)
				{
					tx.Rollback();
				}
			}
			catch (HibernateException ex)
			{
				throw new ApplicationException("Transaction could not be rolledback. " + ex);
			}
			finally
			{
				CloseStatelessSession();
			}
		}

		/// <summary>
		/// Reuses an open transaction on this thread; otherwise it opens the thread's session if
		/// needed and starts a transaction on it.
		/// </summary>
		public void BeginTransaction()
		{
			ITransaction transaction = _CurrentTransaction;
			try
			{
				if (transaction == null)
				{
					if (_CurrentSession == null)
					{
						_CurrentSession = GetCurrentSession(null);
					}
					transaction = _CurrentSession.BeginTransaction();
					_CurrentTransaction = transaction;
				}
			}
			catch (HibernateException ex)
			{
				throw new ApplicationException("Transaction could not be started. " + ex);
			}
		}

		/// <summary>
		/// If Commit throws, the field still holds the transaction, so RollbackTransaction finds it
		/// and rolls it back before the wrapped exception is thrown. The catch in Process then
		/// calls RollbackTransaction again, which finds no transaction and only closes the already
		/// closed session.
		/// </summary>
		public void CommitTransaction()
		{
			ITransaction tx = _CurrentTransaction;

			try
			{
				if (tx != null && !tx.WasCommitted && !tx.WasRolledBack)
				{
					tx.Commit();
				}
				_CurrentTransaction = null;
			}
			catch (HibernateException ex)
			{
				RollbackTransaction();
				throw new ApplicationException("Transaction could not be commited. " + ex);
			}
			finally
			{
				CloseSession();
			}
		}

	}

}
