/*
 * Adds the module entry for managing recurring actions. It sits under DallaNexGroupAction in
 * the menu and navigation and is bound to ActionRecurrencesDTO.
 */
using NConstruct.Client.Common.Presentation.Actions.Custom;
using NConstruct.Client.Common.Presentation.Actions.System;
using DallaNex.Client.Presentation.Actions.Groups;
using NConstruct.Client.Common.Core.Generators;
using DallaNex.Server.Data.DallaNex.DTO;

namespace DallaNex.Client.Presentation.Actions.DallaNex
{
    public class ActionRecurrencesAction : AModuleAction 
    {
        /// <summary>
        /// The four visibility and enabled flags pass unchanged to AModuleAction, so the caller
        /// decides where the entry appears.
        /// </summary>
        public ActionRecurrencesAction(AActionsManager actionsManager, bool isVisibleInMenu, bool isEnabledInMenu, bool isVisibleInNavigation, bool isEnabledInNavigation)
            : base(actionsManager, typeof(DallaNexGroupAction), isVisibleInMenu, isEnabledInMenu, isVisibleInNavigation, isEnabledInNavigation, 1, typeof(ActionRecurrencesDTO))
        {
        }
    }
}
