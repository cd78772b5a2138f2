// Stand-in for the NConstruct application framework (server namespaces, used by the client):
// the entity interface and the reflection helpers the client's editors use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using NConstruct.Server.Data.Core.Entity;

namespace NConstruct.Server.Data.Core.Entity
{
    /// <summary>
    /// An entity with an id.
    /// </summary>
    public interface IGenericBaseEntity
    {
        object Id { get; set; }
    }

    /// <summary>
    /// Ids for rows that the user adds to a grid before they are stored: -1, -2, ... so they
    /// never equal a stored id.
    /// </summary>
    public static class UniqueIdAssigner
    {
        private static int _LastId;

        public static int GetId()
        {
            return System.Threading.Interlocked.Decrement(ref _LastId);
        }
    }
}

namespace NConstruct.Server.Data.Core.Utils
{
    /// <summary>
    /// Property values and lookups of entities.
    /// </summary>
    public class EntityUtils
    {
        private static readonly EntityUtils _Instance = new EntityUtils();

        public static EntityUtils GetInstance()
        {
            return _Instance;
        }

        /// <summary>
        /// Value of the named (dotted) property of the entity; null when the entity or a step is
        /// null.
        /// </summary>
        public object GetEntityValueByReflection(object entity, string propertyName)
        {
            object current = entity;
            foreach (string name in propertyName.Split('.'))
            {
                if (current == null)
                {
                    return null;
                }
                PropertyInfo property = current.GetType().GetProperty(name);
                if (property == null)
                {
                    throw new ArgumentException(current.GetType().Name + " has no property " + name);
                }
                current = property.GetValue(current, null);
            }
            return current;
        }

        /// <summary>
        /// The entity of the list whose id equals the given id, or null.
        /// </summary>
        public IGenericBaseEntity FindEntityById(IList entities, object id)
        {
            if (entities == null || id == null)
            {
                return null;
            }
            foreach (object item in entities)
            {
                var entity = item as IGenericBaseEntity;
                if (entity != null && entity.Id != null && Convert.ToString(entity.Id).Equals(Convert.ToString(id)))
                {
                    return entity;
                }
            }
            return null;
        }
    }

    public static class ObjectUtils
    {
        /// <summary>
        /// True when the two values differ; two nulls are equal.
        /// </summary>
        public static bool IsDifferent(object first, object second)
        {
            return !Equals(first, second);
        }
    }
}

namespace NConstruct.Server.Common.Core.Utils
{
    public static class TypeUtils
    {
        /// <summary>
        /// True for a type whose objects are entities.
        /// </summary>
        public static bool ImplementsIGenericBaseEntity(Type type)
        {
            return type != null && (typeof(IGenericBaseEntity).IsAssignableFrom(type) || typeof(GenericBaseEntity).IsAssignableFrom(type));
        }
    }
}

namespace NConstruct.Server.Common.Core.Collections
{
    /// <summary>
    /// A dictionary whose Put adds or replaces.
    /// </summary>
    [Serializable]
    public class DictionaryMap<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public void Put(TKey key, TValue value)
        {
            this[key] = value;
        }
    }
}

namespace NConstruct.Server.Common.Core.Reflection
{
    /// <summary>
    /// Creates objects by type name.
    /// </summary>
    public class ReflectionManager
    {
        private static readonly ReflectionManager _Instance = new ReflectionManager();

        public static ReflectionManager GetInstance()
        {
            return _Instance;
        }

        /// <summary>
        /// A new object of the type with the given assembly-qualified name, made with its
        /// parameterless constructor.
        /// </summary>
        public object InvokeObjectConstructor(string assemblyQualifiedName)
        {
            return Activator.CreateInstance(Type.GetType(assemblyQualifiedName, true));
        }
    }
}
