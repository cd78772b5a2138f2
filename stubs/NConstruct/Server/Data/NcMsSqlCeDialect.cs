// Stand-in for the NConstruct application framework's NcMsSqlCeDialect: the NHibernate dialect of
// the embedded database, which under the System.Data.SqlServerCe stand-in is a SQLite database.
using System;
using System.Collections;
using NHibernate;
using NHibernate.Dialect;
using NHibernate.Dialect.Function;
using NHibernate.Engine;
using NHibernate.SqlCommand;
using NHibernate.Type;

namespace NConstruct.Server.Data.Core.Utils
{
    /// <summary>
    /// SQLite's dialect, plus the SQL Server function <c>datepart(unit, date)</c> that the report
    /// HQL uses, e.g. <c>datepart(month, d.WorkingDate)</c>.
    /// </summary>
    public class NcMsSqlCeDialect : SQLiteDialect
    {
        public NcMsSqlCeDialect()
        {
            RegisterFunction("datepart", new DatePartFunction());
        }

        /// <summary>
        /// Renders <c>datepart(unit, date)</c> as the dialect's own <c>unit(date)</c> function
        /// (year, month, day, hour, minute, second), which SQLiteDialect writes with strftime.
        /// </summary>
        private class DatePartFunction : ISQLFunction
        {
            public IType ReturnType(IType columnType, IMapping mapping)
            {
                return NHibernateUtil.Int32;
            }

            public bool HasArguments
            {
                get { return true; }
            }

            public bool HasParenthesesIfNoArguments
            {
                get { return true; }
            }

            public SqlString Render(IList args, ISessionFactoryImplementor factory)
            {
                if (args.Count != 2)
                {
                    throw new QueryException("datepart() takes a unit and a date");
                }
                string unit = args[0].ToString().Trim().ToLowerInvariant();
                ISQLFunction function;
                if (!factory.Dialect.Functions.TryGetValue(unit, out function))
                {
                    throw new QueryException("datepart() does not know the unit " + unit);
                }
                return function.Render(new ArrayList { args[1] }, factory);
            }
        }
    }
}
