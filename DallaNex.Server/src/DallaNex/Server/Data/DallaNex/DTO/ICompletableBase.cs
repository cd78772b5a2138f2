/*
 * Declares three small contracts: completion state with optional minutes, a runnable fix step, and
 * a task description.
 */
using NConstruct.Server.Data;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public interface ICompletable
    {
        bool IsCompleted { get; set; }

        int? DurationMinutes { get; set; }
    }

    public interface IDbFix
    {
        void Run();
    }

    public interface ITaskSummary
    {
        string Description { get; set; }
    }
}
