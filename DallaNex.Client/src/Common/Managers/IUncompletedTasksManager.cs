/*
 * Declares one parameterless step that processes unfinished tasks.
 */
namespace DallaNex.Client.Common.Managers
{
    public interface IUncompletedTasksManager
    {
        void HandleUncompletedTasks();
    }
}
