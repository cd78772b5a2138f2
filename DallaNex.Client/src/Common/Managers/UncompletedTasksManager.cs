/*
 * Deals with the uncompleted tasks of past days at start-up, as the ActionForUncompletedTasks
 * setting says: nothing, move them to the backlog, or let the user choose in the dismissal form.
 */
using System.Collections;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Extensions;

namespace DallaNex.Client.Common.Managers
{
    public class UncompletedTasksManager : IUncompletedTasksManager
    {
        public void HandleUncompletedTasks()
        {
            IDitRemote remote = DitRemote.GetInstance();
            var action = (DitEnums.ActionForUncompletedTasks)remote.UserSetting(DitEnums.UserSettingsKeys.ActionForUncompletedTasks)
                .ToEnumValue(typeof(DitEnums.ActionForUncompletedTasks));

            if (action == DitEnums.ActionForUncompletedTasks.CopyToBacklog)
            {
                remote.MoveUncompletedTasksToBacklog();
            }
            else if (action == DitEnums.ActionForUncompletedTasks.OpenDismissalFormOnStartup)
            {
                IList uncompletedTasks = remote.GetUncompletedTasks();
                if (uncompletedTasks.Count > 0)
                {
                    using (var dismissalForm = new TasksDismissalForm(uncompletedTasks))
                    {
                        dismissalForm.ShowDialog();
                    }
                }
            }
        }
    }
}
