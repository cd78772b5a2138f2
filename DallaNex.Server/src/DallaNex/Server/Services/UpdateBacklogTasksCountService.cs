/*
 * Takes no input and returns nothing: Process opens a session from SessionContext and has TasksDao
 * run UpdateBacklogTasksCount on it.
 */
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
    public class UpdateBacklogTasksCountService : IServiceProcessor
    {
        public void Process()
        {
            var taskDao = new TasksDao(SessionContext.SessionProvider.GetSession());
            taskDao.UpdateBacklogTasksCount(); 
        }
    }
}
