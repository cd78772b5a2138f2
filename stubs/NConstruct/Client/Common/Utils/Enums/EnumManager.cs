// Stand-in for the NConstruct application framework (client): builds the EnumObject items that
// lookups show for enumeration members.
using System;
using NConstruct.Server.Data.Core.Entity;

namespace NConstruct.Client.Common.Utils.Enums
{
    /// <summary>
    /// EnumObjects with the member's int value as Id, like those of Remote.GetEnumObjectList.
    /// </summary>
    public static class EnumManager
    {
        public static EnumObject CreateEnumObject(int id, string name)
        {
            return new EnumObject { Id = id, Name = name };
        }

        /// <summary>
        /// The EnumObject of the member with the given name (or number) of the enumeration.
        /// </summary>
        public static EnumObject CreateEnumObjectFor(Type enumType, string name)
        {
            return CreateEnumObject(Convert.ToInt32(Enum.Parse(enumType, name)), name);
        }
    }
}
