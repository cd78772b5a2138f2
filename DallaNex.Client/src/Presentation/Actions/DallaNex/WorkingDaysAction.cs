/*
 * Defines the working-days module action, placing it under the DallaNexGroupAction group and
 * binding it to WorkingDaysDTO.
 */
using NConstruct.Client.Common.Core.Generators;
using NConstruct.Client.Common.Presentation.Actions.Custom;
using global::DallaNex.Client.Presentation.Actions.Groups;
using global::DallaNex.Server.Data.DallaNex.DTO;

namespace DallaNex.Client.Presentation.Actions.DallaNex
{
    public class WorkingDaysAction : AModuleAction
    {
        /// <summary>
        /// Passes the menu and navigation visibility and enablement flags straight to the base,
        /// along with a fixed 4.
        /// </summary>
        public WorkingDaysAction(AActionsManager actionsManager, bool isVisibleInMenu, bool isEnabledInMenu, bool isVisibleInNavigation, bool isEnabledInNavigation)
            : base(actionsManager, typeof(DallaNexGroupAction), isVisibleInMenu, isEnabledInMenu, isVisibleInNavigation, isEnabledInNavigation, 4, typeof(WorkingDaysDTO))
        {
        }
    }
}
