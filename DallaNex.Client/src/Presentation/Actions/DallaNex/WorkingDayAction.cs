/*
 * Declares a module action tied to the form type WorkingDayForm and to the DallaNex group
 * action. It passes the caller's four menu and navigation visibility and enablement flags, plus a
 * fixed value of 100, straight to the base class.
 */
using DallaNex.Client.Controls.Forms;
using NConstruct.Client.Common.Core.Generators;
using NConstruct.Client.Common.Presentation.Actions.Custom;

namespace DallaNex.Client.Presentation.Actions.DallaNex
{
    public class WorkingDayAction : AModuleAction
    {
        public WorkingDayAction(AActionsManager actionsManager, bool isVisibleInMenu, bool isEnabledInMenu,
            bool isVisibleInNavigation, bool isEnabledInNavigation)
            : base(actionsManager, typeof (Groups.DallaNexGroupAction), isVisibleInMenu,
                   isEnabledInMenu, isVisibleInNavigation, isEnabledInNavigation, 100, typeof (WorkingDayForm))
        {
        }
    }
}
