// Stand-in for the NConstruct application framework (client): builds the DataTable a grid
// shows from the public properties of a type, and fills it from a list of objects.
using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace NConstruct.Client.Controls.Core.TableControl.Utils
{
    /// <summary>
    /// One column per public readable property (a nullable property gets its underlying type and
    /// allows DBNull), one row per object.
    /// </summary>
    public class DataTableUtils
    {
        #region Private members

        private static readonly DataTableUtils _Instance = new DataTableUtils();

        #endregion

        #region Public methods

        public static DataTableUtils GetInstance()
        {
            return _Instance;
        }

        public DataTable GetDataTableFromType(Type type)
        {
            var table = new DataTable(type.Name);
            foreach (PropertyInfo property in GetProperties(type))
            {
                Type columnType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                table.Columns.Add(property.Name, columnType).AllowDBNull = true;
            }
            return table;
        }

        /// <summary>
        /// Adds a row per object of the list and accepts the changes; a null list adds nothing.
        /// </summary>
        public void FillDataTableWithRows(ref DataTable table, IEnumerable list)
        {
            if (list == null)
            {
                return;
            }
            foreach (object item in list)
            {
                table.Rows.Add(CreateDataRow(table, item, item.GetType()));
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// A new row of the table (not yet added) holding the object's property values; null
        /// values become DBNull.
        /// </summary>
        public DataRow CreateDataRow(DataTable table, object item, Type type)
        {
            DataRow row = table.NewRow();
            foreach (PropertyInfo property in GetProperties(type))
            {
                if (table.Columns.Contains(property.Name))
                {
                    row[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
                }
            }
            return row;
        }

        #endregion

        #region Private methods

        private static IEnumerable GetProperties(Type type)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    yield return property;
                }
            }
        }

        #endregion
    }
}
