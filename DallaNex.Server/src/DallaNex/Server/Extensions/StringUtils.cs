using System;

namespace DallaNex.Server.Extensions
{
    /// <summary>
    /// String helpers for enum conversion.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// Enum.Parse throws on a name that is not in the enum. The int cast throws unless the
        /// enum's underlying type is int.
        /// </summary>
        public static int ToEnumValue(this String str, Type type) {
           int intValue = (int)Enum.Parse(type, str);
            return intValue;
        }
    }
} 
