// Stand-in for the NConstruct application framework (client): copies an entity into a data
// transfer object, following the DTO's RootEntityType, RootPropertyName and ManyToOneProperty
// attributes.
using System;
using System.Linq;
using System.Reflection;
using NConstruct.Server.Common.Attributes;

namespace NConstruct.Client.Common
{
    /// <summary>
    /// A DTO with a parameterless constructor gets its writable properties set; any other gets
    /// its longest constructor called, each parameter taking the value of the DTO property of
    /// the same name ("id" takes the entity's Id).
    /// </summary>
    internal static class DtoMapper
    {
        #region Internal methods

        internal static Type GetRootEntityType(Type dtoType)
        {
            var attribute = (RootEntityTypeAttribute)Attribute.GetCustomAttribute(dtoType, typeof(RootEntityTypeAttribute));
            return attribute == null ? dtoType : attribute.Type;
        }

        internal static object ToDto(Type dtoType, object entity)
        {
            if (dtoType.IsInstanceOfType(entity))
            {
                return entity;
            }

            if (dtoType.GetConstructor(Type.EmptyTypes) != null)
            {
                object dto = Activator.CreateInstance(dtoType);
                foreach (PropertyInfo property in dtoType.GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
                {
                    object value = GetValue(entity, GetPath(property));
                    if (value != null)
                    {
                        property.SetValue(dto, ConvertTo(value, property.PropertyType), null);
                    }
                }
                return dto;
            }

            ConstructorInfo constructor = dtoType.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            object[] arguments = constructor.GetParameters()
                .Select(p =>
                            {
                                PropertyInfo property = dtoType.GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                                string path = property == null ? p.Name : GetPath(property);
                                return ConvertTo(GetValue(entity, path), p.ParameterType);
                            })
                .ToArray();
            return constructor.Invoke(arguments);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The entity property path of a DTO property, e.g. "WorkingDay.Id".
        /// </summary>
        private static string GetPath(PropertyInfo property)
        {
            var root = (RootPropertyNameAttribute)Attribute.GetCustomAttribute(property, typeof(RootPropertyNameAttribute));
            var manyToOne = (ManyToOnePropertyAttribute)Attribute.GetCustomAttribute(property, typeof(ManyToOnePropertyAttribute));
            string path = root == null ? property.Name : root.Name;
            return manyToOne == null ? path : path + "." + manyToOne.Name;
        }

        /// <summary>
        /// The value at the dotted path; null when a step is null or missing.
        /// </summary>
        private static object GetValue(object entity, string path)
        {
            object current = entity;
            foreach (string name in path.Split('.'))
            {
                if (current == null)
                {
                    return null;
                }
                PropertyInfo property = current.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                {
                    return null;
                }
                current = property.GetValue(current, null);
            }
            return current;
        }

        private static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null)
            {
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, value);
            }
            return value is IConvertible ? Convert.ChangeType(value, target) : value;
        }

        #endregion
    }
}
