/*
 * Fetches a WorkingDayReportSummary for one date. The date is fixed at construction, Process loads
 * the summary through TasksDao on a session from SessionContext, and Result stays null until
 * Process has run.
 */
using System;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Services.Dao;

namespace DallaNex.Server.Services
{
    using NConstruct.Server.Data.Core.Request;

    using NConstruct.Server.Services.SystemRemote;

    internal class WorkingDayReportService : IServiceProcessor
    {
        private readonly DateTime _Date;

        public WorkingDayReportService(DateTime date)
        {
            _Date = date;
        }

        public WorkingDayReportSummary Result { get; set; }


        public void Process()
        {
            TasksDao dao = new TasksDao(SessionContext.SessionProvider.GetSession());
            Result = dao.GetWorkingDayReportData(_Date);
        }
    }
}
