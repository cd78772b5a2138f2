/*
 * Changes a SQL Server Compact database schema by building DDL text and sending each statement
 * through ExecuteUpdate, which opens its own connection. Table and column names are inserted into
 * the SQL as given. Column helpers that take a value first add the column as nullable, fill every
 * row with a parameterised UPDATE, and only then alter the column to NOT NULL, since existing rows
 * would otherwise violate that constraint. The connection string sits in a static field, so
 * constructing another instance redirects all instances.
 */
namespace DallaNex.Server.Upgrade
{
	#region USING DIRECTIVES

	using System;
	using System.Data;
	using System.Data.SqlServerCe;
	using System.IO;

	#endregion

	public class SchemaUpgrade
	{
		private static String _ConnectionString;

		public SchemaUpgrade(String connectionString)
		{
			_ConnectionString = connectionString;
		}

		public virtual void CreateTable(String sql)
		{
			ExecuteUpdate(sql);
		}

		/// <summary>
		/// Creates the schema of version 31, which UpgradeTo32 and later build on, from the script
		/// BaseSchema.sql embedded in this assembly; its statements end with a semicolon.
		/// </summary>
		public virtual void CreateBaseSchema()
		{
			String script;
			// Array.Find returns null if no resource name ends with BaseSchema.sql, and
			// GetManifestResourceStream then throws ArgumentNullException. When several names
			// match, the first one is used.
			String resourceName = Array.Find(typeof(SchemaUpgrade).Assembly.GetManifestResourceNames(), name => name.EndsWith("BaseSchema.sql"));
			using (StreamReader reader = new StreamReader(typeof(SchemaUpgrade).Assembly.GetManifestResourceStream(resourceName)))
			{
				script = reader.ReadToEnd();
			}
			// Splitting on every semicolon also splits at a semicolon inside a string literal or
			// comment. Empty pieces, such as the one after the final semicolon, are skipped. Each
			// statement commits on its own, so a failure leaves the earlier statements applied.
			foreach (String sql in script.Split(';'))
			{
				if (sql.Trim().Length > 0)
				{
					ExecuteUpdate(sql);
				}
			}
		}

		protected virtual void ExecuteUpdate(String sql)
		{
			// Opens a fresh connection for each statement and closes it through the using block;
			// errors from ExecuteNonQuery propagate to the caller.
			using (SqlCeConnection ceConn = new SqlCeConnection(_ConnectionString))
			{
				SqlCeCommand cmd = new SqlCeCommand(sql, ceConn);
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
			}
		}

		protected virtual void DropTable(String tableName)
		{
			ExecuteUpdate("DROP TABLE " + tableName);
		}

		protected virtual void DropConstraint(String tableName, String constraintName)
		{
			ExecuteUpdate("ALTER TABLE " + tableName + " DROP constraint " + constraintName);
		}

        protected virtual void AddBooleanColumn(String tableName, String columnName, Boolean value)
		{
			ExecuteUpdate("ALTER TABLE " + tableName + " ADD " + columnName + " bit null");

            using(SqlCeConnection ceConn = new SqlCeConnection(_ConnectionString))
            {
                // There is no WHERE clause, so every existing row receives the value before the
                // column becomes NOT NULL.
                SqlCeCommand cmd = new SqlCeCommand("UPDATE " + tableName + " SET " + columnName + " = @PrmValue", ceConn);
                SqlCeParameter prm = cmd.CreateParameter();
                prm = cmd.Parameters.Add(new SqlCeParameter("@PrmValue", SqlDbType.Bit, 1));
                prm.Value = value;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();	
            }
					
			AlterColumnNotNull(tableName, columnName, SqlDbType.Bit);
		}

		protected virtual void AlterColumnNotNull(String tableName, String columnName, SqlDbType type)
		{
			// The SqlDbType is written by its enum name, so SqlDbType.Bit yields "ALTER TABLE T
			// ALTER COLUMN C Bit NOT NULL".
			ExecuteUpdate("ALTER TABLE " + tableName + " ALTER COLUMN " + columnName + " " + type + " NOT NULL");
		}

		protected virtual void AddIntColumn(String tableName, String columnName, SqlDbType type)
		{
			ExecuteUpdate("ALTER TABLE " + tableName + " ADD " + columnName + " int null");
		}

		protected virtual void AddBoolColumn(String tableName, String columnName, SqlDbType type)
		{
			// Existing rows take the default of 0. Any exception, for example because the column
			// already exists, is swallowed and the method returns normally.
			try
			{
				ExecuteUpdate("ALTER TABLE " + tableName + " ADD " + columnName + " bit not null default 0");
			}
			catch (Exception) 
			{
			}			
		}

		protected virtual void AddStringColumn(String tableName, String columnName, Int32 lenght)
		{
			ExecuteUpdate("ALTER TABLE " + tableName + " ADD " + columnName + " nvarchar(" + lenght + ") null");
		}

		public virtual void CreatePrimaryKeyConstraint(String tableName, String constraintName)
		{
			// Derives the key column from the table name minus its last character, so "Tasks"
			// gives "IdTask". An empty name makes Substring throw ArgumentOutOfRangeException.
			String colName = "Id" + tableName.Substring(0, tableName.Length - 1);
			CreatePrimaryKeyConstraint(tableName, constraintName, colName);
		}

		public virtual void CreatePrimaryKeyConstraint(String tableName, String constraintName, String fields)
		{
			ExecuteUpdate("ALTER TABLE " + tableName + " ADD CONSTRAINT " + constraintName + " PRIMARY KEY (" + fields + ")");
		}

		public virtual void CreateUniqueConstraint(String tableName, String constraintName, String fields)
		{
			ExecuteUpdate("ALTER TABLE " + tableName + " ADD CONSTRAINT " + constraintName + " UNIQUE (" + fields + ")");
		}

		protected virtual void CreateForeignKeyConstraint(String tableName, String constraintName, String foreignKeyColumnName, String referencedTableName)
		{
			// Assumes the referenced column has the same name as the foreign key column.
			CreateForeignKeyConstraint(tableName, constraintName, foreignKeyColumnName, referencedTableName, foreignKeyColumnName);
		}

		protected virtual void CreateForeignKeyConstraint(String tableName, String constraintName, String foreignKeyColumnName, String referencedTableName, String referencedKeyColumnName)
		{
			// NO ACTION means that updating or deleting a referenced row that still has dependents
			// is rejected.
			ExecuteUpdate("ALTER TABLE " + tableName + " ADD CONSTRAINT " + constraintName+ " FOREIGN KEY (" + foreignKeyColumnName + ") REFERENCES " + referencedTableName + "(" + referencedKeyColumnName + ") on update no action on delete no action");
		}


		protected virtual void AddDateTimeColumn(String tableName, String columnName, DateTime value, Boolean notNull)
		{
			// DateTime.MinValue means no initial value. Combined with notNull it throws before the
			// schema is touched, since a NOT NULL column could not be filled.
			if (value == DateTime.MinValue)
			{
				if (notNull)
				{
					throw new InvalidOperationException("Adding column with NOT NULL requires an initial value!");
				}
			}
			ExecuteUpdate("ALTER TABLE " + tableName + " ADD " + columnName + " datetime null");
			if (value != DateTime.MinValue)
			{
                using (SqlCeConnection ceConn = new SqlCeConnection(_ConnectionString)) 
                {
                    SqlCeCommand cmd = new SqlCeCommand("UPDATE " + tableName + " SET " + columnName + " = @PrmValue", ceConn);
                    SqlCeParameter prm = cmd.CreateParameter();
                    prm = cmd.Parameters.Add(new SqlCeParameter("@PrmValue", SqlDbType.DateTime));
                    prm.Value = value;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
			}
			if (notNull)
			{
				AlterColumnNotNull(tableName, columnName, SqlDbType.DateTime);
			}

		}
	}
}
