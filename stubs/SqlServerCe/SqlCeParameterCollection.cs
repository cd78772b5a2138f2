// Stand-in for Microsoft SQL Server Compact's System.Data.SqlServerCe.SqlCeParameterCollection:
// the parameters of one SqlCeCommand, kept in a list.
namespace System.Data.SqlServerCe
{
    #region USING DIRECTIVES

    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Common;

    #endregion

    /// <summary>
    /// Parameters are found by name without regard to case.
    /// </summary>
    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        #region Attributes

        private readonly List<SqlCeParameter> _Parameters = new List<SqlCeParameter>();

        #endregion

        #region Properties

        public override Int32 Count
        {
            get { return _Parameters.Count; }
        }

        public override Object SyncRoot
        {
            get { return ((ICollection)_Parameters).SyncRoot; }
        }

        #endregion

        #region Methods

        public SqlCeParameter Add(SqlCeParameter value)
        {
            _Parameters.Add(value);
            return value;
        }

        public override Int32 Add(Object value)
        {
            _Parameters.Add((SqlCeParameter)value);
            return _Parameters.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (Object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            _Parameters.Clear();
        }

        public override Boolean Contains(Object value)
        {
            return _Parameters.Contains(value as SqlCeParameter);
        }

        public override Boolean Contains(String value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, Int32 index)
        {
            ((ICollection)_Parameters).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return _Parameters.GetEnumerator();
        }

        public override Int32 IndexOf(Object value)
        {
            return _Parameters.IndexOf(value as SqlCeParameter);
        }

        public override Int32 IndexOf(String parameterName)
        {
            return _Parameters.FindIndex(p => String.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(Int32 index, Object value)
        {
            _Parameters.Insert(index, (SqlCeParameter)value);
        }

        public override void Remove(Object value)
        {
            _Parameters.Remove(value as SqlCeParameter);
        }

        public override void RemoveAt(Int32 index)
        {
            _Parameters.RemoveAt(index);
        }

        public override void RemoveAt(String parameterName)
        {
            _Parameters.RemoveAt(IndexOfExisting(parameterName));
        }

        protected override DbParameter GetParameter(Int32 index)
        {
            return _Parameters[index];
        }

        protected override DbParameter GetParameter(String parameterName)
        {
            return _Parameters[IndexOfExisting(parameterName)];
        }

        protected override void SetParameter(Int32 index, DbParameter value)
        {
            _Parameters[index] = (SqlCeParameter)value;
        }

        protected override void SetParameter(String parameterName, DbParameter value)
        {
            _Parameters[IndexOfExisting(parameterName)] = (SqlCeParameter)value;
        }

        private Int32 IndexOfExisting(String parameterName)
        {
            Int32 index = IndexOf(parameterName);
            if (index < 0)
            {
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            }
            return index;
        }

        #endregion
    }
}
