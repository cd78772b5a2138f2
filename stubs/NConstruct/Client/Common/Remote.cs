// Stand-in for the NConstruct application framework (client): the access point to the
// in-process server. Each call runs as one request of the server stand-in (a session and a
// transaction through RemoteRequestHandler) on its generic EntityDao, and hands back entities
// whose references are loaded, so the client can read them after the session has closed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using NConstruct.Server.Data.Core.Entity;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Services.Core.Dao;
using NConstruct.Server.Services.SystemRemote;
using NHibernate;
using NHibernate.Collection;
using NHibernate.Proxy;

namespace NConstruct.Client.Common
{
    /// <summary>
    /// Generic entity operations and enumeration lists of the server.
    /// </summary>
    public interface IRemote
    {
        /// <summary>
        /// The entity of the given type and id; throws when there is none.
        /// </summary>
        object Load(Type entityType, object id);

        /// <summary>
        /// Stores a new entity and returns it with its new id.
        /// </summary>
        object Save(object entity);

        /// <summary>
        /// Stores the changes of an existing entity and returns it.
        /// </summary>
        object Update(object entity);

        IList LoadEntityList(Type entityType);

        /// <summary>
        /// One EnumObject per member of the enumeration: Id is the member's int value, Name its
        /// text from the resource manager (key EnumTypeName_MemberName), else the member name.
        /// </summary>
        IList GetEnumObjectList(Type enumType, ResourceManager resourceManager);

        /// <summary>
        /// One EnumObject per member of the enumeration, named by the member name.
        /// </summary>
        IList GetEnumObjectListFor(Type enumType);

        IList<EnumObject> CreateEnumerationsList(Type enumType, ResourceManager resourceManager);
    }

    /// <summary>
    /// Typed queries on one entity type.
    /// </summary>
    public interface IRemote<T>
    {
        IList<T> GetData(Expression<Func<T, bool>> predicate);

        /// <summary>
        /// The matching entities, each copied into a new TDto by property name (or the
        /// RootPropertyName the DTO property carries).
        /// </summary>
        IList<TDto> GetData<TDto>(Expression<Func<T, bool>> predicate);
    }

    /// <summary>
    /// Client access to the server. Applications derive their own remote from it and use
    /// GetSessionId for their own facade calls.
    /// </summary>
    public class Remote : IRemote
    {
        #region Private members

        /// <summary>
        /// The one client session of this process.
        /// </summary>
        private static readonly object _SessionId = Guid.NewGuid().ToString();

        private static IRemote _Instance;

        #endregion

        #region Static methods

        public static IRemote GetInstance()
        {
            return _Instance ?? (_Instance = new Remote());
        }

        #endregion

        /// <summary>
        /// The session id the facade calls of a derived remote send.
        /// </summary>
        public object GetSessionId()
        {
            return _SessionId;
        }

        #region IRemote Members

        public object Load(Type entityType, object id)
        {
            return Execute(() => Loaded(EntityDao.GetInstance().Load(entityType, id)));
        }

        public object Save(object entity)
        {
            return Execute(() =>
                               {
                                   EntityDao.GetInstance().Save(entity);
                                   return entity;
                               });
        }

        public object Update(object entity)
        {
            return Execute(() =>
                               {
                                   EntityDao.GetInstance().Update(entity);
                                   return entity;
                               });
        }

        public IList LoadEntityList(Type entityType)
        {
            return (IList)Execute(() =>
                                      {
                                          IList list = EntityDao.GetInstance().LoadEntityList(entityType);
                                          foreach (object entity in list)
                                          {
                                              Loaded(entity);
                                          }
                                          return list;
                                      });
        }

        public IList GetEnumObjectList(Type enumType, ResourceManager resourceManager)
        {
            return (IList)CreateEnumerationsList(enumType, resourceManager);
        }

        public IList GetEnumObjectListFor(Type enumType)
        {
            return (IList)CreateEnumerationsList(enumType, null);
        }

        public IList<EnumObject> CreateEnumerationsList(Type enumType, ResourceManager resourceManager)
        {
            var list = new List<EnumObject>();
            foreach (object value in Enum.GetValues(enumType))
            {
                string name = Enum.GetName(enumType, value);
                string text = resourceManager == null ? null : GetString(resourceManager, enumType.Name + "_" + name);
                list.Add(new EnumObject { Id = Convert.ToInt32(value), Name = String.IsNullOrEmpty(text) ? name : text });
            }
            return list;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Runs the work as one request of the server and returns its result.
        /// </summary>
        internal static object Execute(Func<object> work)
        {
            var processor = new RemoteCallProcessor(work);
            new RemoteRequestHandler(_SessionId).ProcessRequest(processor);
            return processor.Result;
        }

        /// <summary>
        /// The entities of the DTO's root entity type, each copied into a DTO.
        /// </summary>
        internal static IList LoadDtoList(Type dtoType)
        {
            return (IList)Execute(() =>
                                      {
                                          var list = new ArrayList();
                                          foreach (object entity in EntityDao.GetInstance().LoadEntityList(DtoMapper.GetRootEntityType(dtoType)))
                                          {
                                              list.Add(DtoMapper.ToDto(dtoType, entity));
                                          }
                                          return list;
                                      });
        }

        /// <summary>
        /// Loads the entity's not yet loaded references and collections, so they can be read after
        /// the session has closed.
        /// </summary>
        internal static object Loaded(object entity)
        {
            if (entity == null)
            {
                return null;
            }
            NHibernateUtil.Initialize(entity);
            foreach (PropertyInfo property in entity.GetType().GetProperties())
            {
                if (property.GetIndexParameters().Length > 0 || !property.CanRead)
                {
                    continue;
                }
                object value = property.GetValue(entity, null);
                if (value is INHibernateProxy || value is IPersistentCollection)
                {
                    NHibernateUtil.Initialize(value);
                }
            }
            return entity;
        }

        #endregion

        #region Private methods

        private static string GetString(ResourceManager resourceManager, string key)
        {
            try
            {
                return resourceManager.GetString(key);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }

        #endregion

        #region RemoteCallProcessor

        /// <summary>
        /// The request the server runs: the work of one remote call.
        /// </summary>
        private class RemoteCallProcessor : IServiceProcessor
        {
            private readonly Func<object> _Work;

            public RemoteCallProcessor(Func<object> work)
            {
                _Work = work;
            }

            public object Result { get; private set; }

            public void Process()
            {
                Result = _Work();
            }
        }

        #endregion
    }

    /// <summary>
    /// Queries on one entity type.
    /// </summary>
    public class Remote<T> : IRemote<T>
    {
        private static IRemote<T> _Instance;

        public static IRemote<T> GetInstance()
        {
            return _Instance ?? (_Instance = new Remote<T>());
        }

        #region IRemote<T> Members

        public IList<T> GetData(Expression<Func<T, bool>> predicate)
        {
            return (IList<T>)Remote.Execute(() =>
                                                {
                                                    IList<T> list = EntityDao.GetInstance().GetData(predicate);
                                                    foreach (T entity in list)
                                                    {
                                                        Remote.Loaded(entity);
                                                    }
                                                    return list;
                                                });
        }

        public IList<TDto> GetData<TDto>(Expression<Func<T, bool>> predicate)
        {
            return (IList<TDto>)Remote.Execute(() =>
                                                   {
                                                       var list = new List<TDto>();
                                                       foreach (T entity in EntityDao.GetInstance().GetData(predicate))
                                                       {
                                                           list.Add((TDto)DtoMapper.ToDto(typeof(TDto), entity));
                                                       }
                                                       return list;
                                                   });
        }

        #endregion
    }
}
