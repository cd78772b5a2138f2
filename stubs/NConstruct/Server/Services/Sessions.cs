// Stand-in for the NConstruct application framework (server side): the NHibernate session per
// request, the request handlers that run a service in a transaction, and the generic entity DAO.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Data.Core.Request;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Cfg.ConfigurationSchema;
using NHibernate.Linq;
using NHibernate.Metadata;

namespace NConstruct.Server.Services.SystemRemote
{
    public static partial class SessionContext
    {
        private static readonly SessionProvider _SessionProvider = new SessionProvider();
        private static readonly RequestContext _RequestContext = new RequestContext();

        public static SessionProvider SessionProvider
        {
            get { return _SessionProvider; }
        }

        public static RequestContext RequestContext
        {
            get { return _RequestContext; }
        }
    }

    public partial class RequestContext
    {
        /// <summary>
        /// The connection string of the program's hibernate-configuration, with %APPDATA%
        /// expanded and the user name and password put in its {0} and {1} places.
        /// </summary>
        public string GetConnectionString(string username, string password)
        {
            var configuration = (HibernateConfiguration)ConfigurationManager.GetSection("hibernate-configuration");
            string connectionString = configuration.SessionFactory.Properties["connection.connection_string"];
            connectionString = connectionString.Replace("%APPDATA%", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
            return string.Format(connectionString, username ?? string.Empty, password ?? string.Empty);
        }
    }

    /// <summary>
    /// One session per thread on the program's database. Inside a request it runs in a
    /// transaction; outside one it is opened on first use and only reads. The stateless session
    /// shares the session's connection, so both see the same transaction.
    /// </summary>
    public class SessionProvider
    {
        private readonly object _Lock = new object();
        private ISessionFactory _SessionFactory;

        [ThreadStatic] private static ISession _Session;
        [ThreadStatic] private static IStatelessSession _StatelessSession;
        [ThreadStatic] private static int _Depth;

        public ISessionFactory SessionFactory
        {
            get
            {
                lock (_Lock)
                {
                    if (_SessionFactory == null)
                    {
                        var configuration = new NHibernate.Cfg.Configuration().Configure();
                        configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionString, SessionContext.RequestContext.GetConnectionString(null, null));
                        _SessionFactory = configuration.BuildSessionFactory();
                    }
                    return _SessionFactory;
                }
            }
        }

        public ISession GetSession()
        {
            if (_Session == null)
            {
                _Session = SessionFactory.OpenSession();
                if (_Depth > 0)
                {
                    _Session.BeginTransaction();
                }
            }
            return _Session;
        }

        public IStatelessSession GetStatelessSession()
        {
            if (_StatelessSession == null)
            {
                _StatelessSession = SessionFactory.OpenStatelessSession(GetSession().Connection);
            }
            return _StatelessSession;
        }

        /// <summary>
        /// Runs the work in a transaction that commits when it ends, or rolls back and rethrows on
        /// an error. A nested call joins the outer transaction.
        /// </summary>
        public void Run(Action work)
        {
            if (_Depth == 0)
            {
                Close();
            }
            _Depth++;
            bool done = false;
            try
            {
                work();
                done = true;
            }
            finally
            {
                _Depth--;
                if (_Depth == 0)
                {
                    try
                    {
                        if (_Session != null && _Session.Transaction.IsActive)
                        {
                            if (done)
                            {
                                _Session.Transaction.Commit();
                            }
                            else
                            {
                                _Session.Transaction.Rollback();
                            }
                        }
                    }
                    finally
                    {
                        Close();
                    }
                }
            }
        }

        private static void Close()
        {
            if (_StatelessSession != null)
            {
                _StatelessSession.Dispose();
                _StatelessSession = null;
            }
            if (_Session != null)
            {
                _Session.Dispose();
                _Session = null;
            }
        }
    }

    public class RemoteRequestHandler
    {
        public RemoteRequestHandler(object sessionId)
        {
            SessionId = sessionId;
        }

        public object SessionId { get; private set; }

        public IServiceProcessor ProcessRequest(IServiceProcessor processor)
        {
            SessionContext.SessionProvider.Run(processor.Process);
            return processor;
        }
    }

    public class StatelessRemoteRequestHandler : RemoteRequestHandler
    {
        public StatelessRemoteRequestHandler(object sessionId) : base(sessionId)
        {
        }
    }

    public static class TransactionProcessor
    {
        public static void Execute(Action work)
        {
            SessionContext.SessionProvider.Run(work);
        }
    }
}

namespace NConstruct.Server.Services.Core.Dao
{
    using NConstruct.Server.Services.SystemRemote;

    /// <summary>
    /// Generic entity operations on the current session.
    /// </summary>
    public class EntityDao
    {
        private static readonly EntityDao _Instance = new EntityDao();

        public static EntityDao GetInstance()
        {
            return _Instance;
        }

        private static ISession Session
        {
            get { return SessionContext.SessionProvider.GetSession(); }
        }

        /// <summary>
        /// Throws ObjectNotFoundException for an unknown id.
        /// </summary>
        public object Load(Type type, object id)
        {
            object entity = Session.Get(type, id);
            if (entity == null)
            {
                throw new ObjectNotFoundException(id, type);
            }
            return entity;
        }

        public object Save(object entity)
        {
            return Session.Save(entity);
        }

        public void Update(object entity)
        {
            if (!Session.Contains(entity))
            {
                Session.Merge(entity);
            }
        }

        public IList LoadEntityList(Type type)
        {
            return Session.CreateCriteria(type).List();
        }

        /// <summary>
        /// Objects of type T that match the predicate. T is an entity, or a DTO filled from the
        /// entity named by its RootEntityType, else from the one mapped entity that has all of
        /// its properties.
        /// </summary>
        public IList<T> GetData<T>(Expression<Func<T, bool>> predicate)
        {
            if (Session.SessionFactory.GetClassMetadata(typeof(T)) != null)
            {
                return Session.Query<T>().Where(predicate).ToList();
            }
            return GetData(FindRootEntityType(typeof(T)), predicate);
        }

        public IList<T> GetData<T>(Type rootEntityType, Expression<Func<T, bool>> predicate)
        {
            if (rootEntityType == typeof(T))
            {
                return GetData(predicate);
            }
            Func<T, bool> match = predicate.Compile();
            var result = new List<T>();
            foreach (object entity in LoadEntityList(rootEntityType))
            {
                T dto = Activator.CreateInstance<T>();
                foreach (PropertyInfo property in typeof(T).GetProperties().Where(p => p.CanWrite))
                {
                    PropertyInfo source = rootEntityType.GetProperty(GetRootPropertyName(property));
                    object value = source == null ? null : source.GetValue(entity, null);
                    if (value != null || !property.PropertyType.IsValueType || Nullable.GetUnderlyingType(property.PropertyType) != null)
                    {
                        property.SetValue(dto, value, null);
                    }
                }
                if (match(dto))
                {
                    result.Add(dto);
                }
            }
            return result;
        }

        private static string GetRootPropertyName(PropertyInfo property)
        {
            var attribute = (RootPropertyNameAttribute)Attribute.GetCustomAttribute(property, typeof(RootPropertyNameAttribute));
            return attribute == null ? property.Name : attribute.Name;
        }

        private static Type FindRootEntityType(Type dtoType)
        {
            var attribute = (RootEntityTypeAttribute)Attribute.GetCustomAttribute(dtoType, typeof(RootEntityTypeAttribute));
            if (attribute != null)
            {
                return attribute.Type;
            }
            foreach (IClassMetadata metadata in Session.SessionFactory.GetAllClassMetadata().Values)
            {
                Type entityType = metadata.GetMappedClass(EntityMode.Poco);
                if (dtoType.GetProperties().All(p => entityType.GetProperty(GetRootPropertyName(p)) != null))
                {
                    return entityType;
                }
            }
            throw new ArgumentException("No entity holds the properties of " + dtoType.Name);
        }
    }
}
