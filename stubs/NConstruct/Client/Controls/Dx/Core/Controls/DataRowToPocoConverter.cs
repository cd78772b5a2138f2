// Stand-in for the NConstruct application framework (client): turns the rows of a grid's
// DataTable back into objects of the type the table was built from.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace NConstruct.Client.Controls.Dx.Core.Controls
{
    /// <summary>
    /// Creates T with its parameterless constructor and sets each writable property that has a
    /// column of the same name; DBNull becomes null (a non-nullable value property keeps its
    /// default).
    /// </summary>
    public class DataRowToPocoConverter
    {
        #region Private members

        private readonly DataTable _DataTable;

        #endregion

        #region Constructor

        public DataRowToPocoConverter(DataTable dataTable)
        {
            _DataTable = dataTable;
        }

        #endregion

        #region Public methods

        public T ToPocoObject<T>(DataRowView dataRowView)
        {
            return ToPocoObject<T>(dataRowView.Row);
        }

        public T ToPocoObject<T>(DataRow dataRow)
        {
            var poco = (T)Activator.CreateInstance(typeof(T), true);
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!_DataTable.Columns.Contains(property.Name) || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                MethodInfo setter = property.GetSetMethod(true);
                if (setter == null)
                {
                    continue;
                }
                object value = dataRow.RowState == DataRowState.Deleted
                                   ? dataRow[property.Name, DataRowVersion.Original]
                                   : dataRow[property.Name];
                if (value == DBNull.Value)
                {
                    if (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
                    {
                        continue;
                    }
                    value = null;
                }
                setter.Invoke(poco, new[] { value });
            }
            return poco;
        }

        /// <summary>
        /// The objects of all rows of the table that are not deleted, in row order.
        /// </summary>
        public List<T> ToPocoObjectList<T>()
        {
            var list = new List<T>();
            foreach (DataRow dataRow in _DataTable.Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    list.Add(ToPocoObject<T>(dataRow));
                }
            }
            return list;
        }

        #endregion
    }
}
