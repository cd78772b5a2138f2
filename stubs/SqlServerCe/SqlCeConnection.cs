// Stand-in for Microsoft SQL Server Compact's System.Data.SqlServerCe.SqlCeConnection: opens the
// database file named by the SQL CE connection string as a SQLite database through
// Mono.Data.Sqlite. Encryption and passwords of .sdf files are not available in the stand-in.
namespace System.Data.SqlServerCe
{
    #region USING DIRECTIVES

    using System.Data;
    using System.Data.Common;
    using System.IO;
    using Mono.Data.Sqlite;

    #endregion

    /// <summary>
    /// A connection to one database file. The SQL CE connection string (<c>Data Source=...;
    /// Encrypt Database=True;Password=...;</c>) is kept as given; only its data source is used.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        #region Attributes

        private String _ConnectionString;
        private SqliteConnection _Connection;

        #endregion

        #region Constructors

        /// <summary>
        /// Used by NHibernate's SqlServerCeDriver, which sets ConnectionString afterwards.
        /// </summary>
        public SqlCeConnection()
        {
        }

        public SqlCeConnection(String connectionString)
        {
            _ConnectionString = connectionString;
        }

        #endregion

        #region Properties

        public override String ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        public override String Database
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// The database file path, with backslashes turned into slashes where the system uses
        /// slashes.
        /// </summary>
        public override String DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = _ConnectionString;
                String path = builder.ContainsKey("Data Source") ? (String)builder["Data Source"] : String.Empty;
                return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
            }
        }

        public override String ServerVersion
        {
            get { return _Connection == null ? String.Empty : _Connection.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _Connection == null ? ConnectionState.Closed : _Connection.State; }
        }

        /// <summary>
        /// The open SQLite connection that the commands of this connection run on.
        /// </summary>
        internal SqliteConnection SqliteConnection
        {
            get
            {
                if (State != ConnectionState.Open)
                {
                    throw new InvalidOperationException("The connection is not open.");
                }
                return _Connection;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// SQLite creates the file when it does not exist yet; its folder must exist.
        /// </summary>
        public override void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder["Data Source"] = DataSource;
            _Connection = new SqliteConnection(builder.ConnectionString);
            _Connection.Open();
        }

        public override void Close()
        {
            if (_Connection != null)
            {
                _Connection.Dispose();
                _Connection = null;
            }
        }

        public override void ChangeDatabase(String databaseName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// SQLite knows Serializable and ReadCommitted only; any other level gets SQLite's default.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (isolationLevel == IsolationLevel.Serializable || isolationLevel == IsolationLevel.ReadCommitted)
            {
                return SqliteConnection.BeginTransaction(isolationLevel);
            }
            return SqliteConnection.BeginTransaction();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(null, this);
        }

        /// <summary>
        /// NHibernate reads the "ReservedWords" collection when it builds a session factory.
        /// </summary>
        public override DataTable GetSchema(String collectionName)
        {
            return SqliteConnection.GetSchema(collectionName);
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
