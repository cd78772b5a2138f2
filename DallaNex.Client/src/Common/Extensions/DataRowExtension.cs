/*
 * Reads a row's "Id" column by unboxing, so non-int values throw.
 */
using System.Data;

namespace DallaNex.Client.Common.Extensions
{
    public static class DataRowExtension
    {
        public static int GetId(this DataRow dataRow)
        {
            return (int)dataRow["Id"];
        }
    }
}
