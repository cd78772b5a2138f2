// Stand-in for Microsoft SQL Server Compact's System.Data.SqlServerCe.SqlCeParameter: a named
// value with its type, handed on to a Mono.Data.Sqlite parameter when the command runs.
namespace System.Data.SqlServerCe
{
    #region USING DIRECTIVES

    using System.Data;
    using System.Data.Common;

    #endregion

    /// <summary>
    /// Setting SqlDbType sets the matching DbType. Until a type is set, DbType is Object, and
    /// SQLite takes the type from the value (a DateTime is stored as "yyyy-MM-dd HH:mm:ss", a
    /// Boolean as 0 or 1).
    /// </summary>
    public sealed class SqlCeParameter : DbParameter
    {
        #region Attributes

        private String _ParameterName = String.Empty;
        private DbType _DbType = DbType.Object;
        private SqlDbType _SqlDbType = SqlDbType.NVarChar;
        private Object _Value;
        private Int32 _Size;
        private ParameterDirection _Direction = ParameterDirection.Input;
        private String _SourceColumn = String.Empty;
        private DataRowVersion _SourceVersion = DataRowVersion.Current;

        #endregion

        #region Constructors

        public SqlCeParameter()
        {
        }

        public SqlCeParameter(String parameterName, SqlDbType dbType)
        {
            _ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlCeParameter(String parameterName, SqlDbType dbType, Int32 size)
            : this(parameterName, dbType)
        {
            _Size = size;
        }

        #endregion

        #region Properties

        public override String ParameterName
        {
            get { return _ParameterName; }
            set { _ParameterName = value ?? String.Empty; }
        }

        public override DbType DbType
        {
            get { return _DbType; }
            set { _DbType = value; }
        }

        /// <summary>
        /// NHibernate's SqlServerCeDriver sets Image and NText here by reflection for large values.
        /// </summary>
        public SqlDbType SqlDbType
        {
            get { return _SqlDbType; }
            set
            {
                _SqlDbType = value;
                switch (value)
                {
                    case SqlDbType.Bit:
                        _DbType = DbType.Boolean;
                        break;
                    case SqlDbType.DateTime:
                        _DbType = DbType.DateTime;
                        break;
                    case SqlDbType.Image:
                        _DbType = DbType.Binary;
                        break;
                    case SqlDbType.NText:
                        _DbType = DbType.String;
                        break;
                    default:
                        _DbType = DbType.Object;
                        break;
                }
            }
        }

        public override Object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public override Int32 Size
        {
            get { return _Size; }
            set { _Size = value; }
        }

        public override ParameterDirection Direction
        {
            get { return _Direction; }
            set { _Direction = value; }
        }

        public override Boolean IsNullable { get; set; }

        public override String SourceColumn
        {
            get { return _SourceColumn; }
            set { _SourceColumn = value ?? String.Empty; }
        }

        public override Boolean SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion
        {
            get { return _SourceVersion; }
            set { _SourceVersion = value; }
        }

        #endregion

        #region Methods

        public override void ResetDbType()
        {
            _DbType = DbType.Object;
        }

        #endregion
    }
}
