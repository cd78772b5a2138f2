// Stand-in for Microsoft SQL Server Compact's System.Data.SqlServerCe.SqlCeCommand: runs the
// statement on SQLite through Mono.Data.Sqlite, after SqlCeSyntax has rewritten the SQL Server
// Compact statements that SQLite does not know.
namespace System.Data.SqlServerCe
{
    #region USING DIRECTIVES

    using System.Data;
    using System.Data.Common;
    using Mono.Data.Sqlite;

    #endregion

    /// <summary>
    /// A statement with its parameters, run on the connection's SQLite database. The statement and
    /// its parameters are handed on at each execution.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        #region Attributes

        private String _CommandText;
        private Int32 _CommandTimeout = 30;
        private CommandType _CommandType = CommandType.Text;
        private SqlCeConnection _Connection;
        private DbTransaction _Transaction;
        private readonly SqlCeParameterCollection _Parameters = new SqlCeParameterCollection();

        #endregion

        #region Constructors

        /// <summary>
        /// Used by NHibernate's SqlServerCeDriver, which sets the text and connection afterwards.
        /// </summary>
        public SqlCeCommand()
        {
        }

        public SqlCeCommand(String commandText, SqlCeConnection connection)
        {
            _CommandText = commandText;
            _Connection = connection;
        }

        #endregion

        #region Properties

        public override String CommandText
        {
            get { return _CommandText; }
            set { _CommandText = value; }
        }

        public override Int32 CommandTimeout
        {
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _CommandType; }
            set { _CommandType = value; }
        }

        public new SqlCeConnection Connection
        {
            get { return _Connection; }
            set { _Connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _Connection; }
            set { _Connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters
        {
            get { return _Parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _Parameters; }
        }

        /// <summary>
        /// Kept for the caller only: a SQLite transaction covers every statement on its connection.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get { return _Transaction; }
            set { _Transaction = value; }
        }

        public override Boolean DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        #endregion

        #region Methods

        public new SqlCeParameter CreateParameter()
        {
            return new SqlCeParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override Int32 ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override Object ExecuteScalar()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteScalar();
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return CreateSqliteCommand().ExecuteReader(behavior);
        }

        public override void Prepare()
        {
        }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Builds the SQLite command: the translated text and a copy of every parameter, its name
        /// given the @ prefix where it has none.
        /// </summary>
        private SqliteCommand CreateSqliteCommand()
        {
            if (_Connection == null)
            {
                throw new InvalidOperationException("The command has no connection.");
            }
            SqliteCommand command = _Connection.SqliteConnection.CreateCommand();
            command.CommandText = SqlCeSyntax.ToSqlite(_CommandText);
            command.CommandTimeout = _CommandTimeout;
            foreach (SqlCeParameter parameter in _Parameters)
            {
                String name = parameter.ParameterName;
                if (!name.StartsWith("@") && !name.StartsWith(":") && !name.StartsWith("$"))
                {
                    name = "@" + name;
                }
                SqliteParameter sqliteParameter = new SqliteParameter(name, parameter.DbType);
                sqliteParameter.Value = parameter.Value ?? DBNull.Value;
                command.Parameters.Add(sqliteParameter);
            }
            return command;
        }

        #endregion
    }
}
