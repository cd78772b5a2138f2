// Part of the stand-in for Microsoft SQL Server Compact (System.Data.SqlServerCe): rewrites the
// few SQL Server Compact statements that the schema upgrade code sends into SQLite statements.
namespace System.Data.SqlServerCe
{
    #region USING DIRECTIVES

    using System.Text.RegularExpressions;

    #endregion

    /// <summary>
    /// Every other statement is handed on unchanged; SQLite takes <c>ALTER TABLE t ADD c ...</c>,
    /// <c>nvarchar(n)</c>, <c>bit</c> and <c>datetime</c> as they are.
    /// </summary>
    internal static class SqlCeSyntax
    {
        #region Attributes

        private const RegexOptions _Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>
        /// <c>sp_RENAME 'a', 'b'</c> renames table a to b.
        /// </summary>
        private static readonly Regex _RenameTable = new Regex(@"^\s*sp_rename\s+'(\w+)'\s*,\s*'(\w+)'\s*$", _Options);

        /// <summary>
        /// <c>ALTER TABLE t ALTER COLUMN c type [NOT] NULL</c>: SQLite cannot change a column.
        /// Lengths mean nothing to SQLite, so a widening needs no change; NOT NULL is left to the
        /// callers, which write every column. The statement only checks that the column exists.
        /// </summary>
        private static readonly Regex _AlterColumn = new Regex(@"^\s*alter\s+table\s+(\S+)\s+alter\s+column\s+(\S+)\s.*$", _Options);

        /// <summary>
        /// <c>ALTER TABLE t ADD CONSTRAINT n PRIMARY KEY|UNIQUE (cols)</c> becomes unique index n.
        /// </summary>
        private static readonly Regex _AddKey = new Regex(@"^\s*alter\s+table\s+(\S+)\s+add\s+constraint\s+(\S+)\s+(?:primary\s+key|unique)\s*(\(.*\))\s*$", _Options);

        /// <summary>
        /// <c>ALTER TABLE t ADD CONSTRAINT n FOREIGN KEY (c) REFERENCES r(k) ...</c>: SQLite cannot
        /// add one, and the key is not enforced. The statement only checks that both columns exist.
        /// </summary>
        private static readonly Regex _AddForeignKey = new Regex(@"^\s*alter\s+table\s+(\S+)\s+add\s+constraint\s+\S+\s+foreign\s+key\s*\(([^)]*)\)\s*references\s+(\w+)\s*\(([^)]*)\).*$", _Options);

        /// <summary>
        /// <c>ALTER TABLE t DROP CONSTRAINT n</c> drops the index made for a key.
        /// </summary>
        private static readonly Regex _DropConstraint = new Regex(@"^\s*alter\s+table\s+\S+\s+drop\s+constraint\s+(\S+)\s*$", _Options);

        /// <summary>
        /// <c>int identity [(seed, step)]</c> in CREATE TABLE becomes SQLite's own identity.
        /// </summary>
        private static readonly Regex _Identity = new Regex(@"\bint\s+identity(\s*\(\s*\d+\s*,\s*\d+\s*\))?", _Options);

        private static readonly Regex _CreateTable = new Regex(@"^\s*create\s+table\b", _Options);

        /// <summary>
        /// <c>-- comment</c> lines in front of a statement.
        /// </summary>
        private static readonly Regex _LeadingComments = new Regex(@"^(\s*--[^\n]*\n)+", _Options);

        #endregion

        #region Methods

        /// <summary>
        /// The SQLite form of one statement; leading comment lines are dropped.
        /// </summary>
        public static String ToSqlite(String sql)
        {
            if (sql == null)
            {
                return null;
            }
            sql = _LeadingComments.Replace(sql, String.Empty);
            if (_RenameTable.IsMatch(sql))
            {
                return _RenameTable.Replace(sql, "ALTER TABLE $1 RENAME TO $2");
            }
            if (_AlterColumn.IsMatch(sql))
            {
                return _AlterColumn.Replace(sql, "SELECT $2 FROM $1 LIMIT 0");
            }
            if (_AddKey.IsMatch(sql))
            {
                return _AddKey.Replace(sql, "CREATE UNIQUE INDEX $2 ON $1 $3");
            }
            if (_AddForeignKey.IsMatch(sql))
            {
                return _AddForeignKey.Replace(sql, "SELECT $2 FROM $1 WHERE $2 IN (SELECT $4 FROM $3) LIMIT 0");
            }
            if (_DropConstraint.IsMatch(sql))
            {
                return _DropConstraint.Replace(sql, "DROP INDEX IF EXISTS $1");
            }
            if (_CreateTable.IsMatch(sql))
            {
                return _Identity.Replace(sql, "integer primary key autoincrement");
            }
            return sql;
        }

        #endregion
    }
}
