/*
 * Defines the module action for tasks, placed at the first display level under
 * DallaNexGroupAction and tied to TasksDTO; the four menu and navigation flags pass straight
 * to AModuleAction.
 */
using DallaNex.Client.Presentation.Actions.DallaNex;
using DallaNex.Client.Presentation.Actions.Groups;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Client.Common.Core.Generators;
using NConstruct.Client.Common.Presentation.Actions.Custom;

namespace DallaNex.Client.Presentation.Actions.DallaNex
{
    public class TasksAction : AModuleAction
    {
        public TasksAction(AActionsManager actionsManager, bool isVisibleInMenu, bool isEnabledInMenu, bool isVisibleInNavigation, bool isEnabledInNavigation)
            : base(actionsManager, typeof(DallaNexGroupAction), isVisibleInMenu, isEnabledInMenu, isVisibleInNavigation, isEnabledInNavigation, DisplayIndex.FirstLevel, typeof(TasksDTO))
        {
        }
    }
}
