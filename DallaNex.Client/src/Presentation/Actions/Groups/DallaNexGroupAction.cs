/*
 * Defines the top-level menu group that ActionRecurrencesAction names as its parent. This group
 * passes null, so it has no parent of its own.
 */
using System;
using NConstruct.Client.Common.Presentation.Actions.System;
using NConstruct.Client.Common.Core.Generators;
using DallaNex.Client.Properties;
using NConstruct.Client.Common;

namespace DallaNex.Client.Presentation.Actions.Groups
{
    public class DallaNexGroupAction : AAction
    {
        public DallaNexGroupAction(AActionsManager actionsManager, bool isVisibleInMenu, bool isEnabledInMenu, bool isVisibleInNavigation, bool isEnabledInNavigation)
            : base(actionsManager, null, isVisibleInMenu, isEnabledInMenu, isVisibleInNavigation, isEnabledInNavigation, 99)
        {
            // When the components provider is "Krypton", the 24-suffixed My Documents resource is
            // used. Any other provider gets the other resource.
            this.Image = NcApplication.ComponentsProvider().Equals("Krypton") ? Resources.My_Documents_24 : Resources.My_Documents_2;
        }
        /// <summary>
        /// Selecting the group itself does no work.
        /// </summary>
        public override void Execute(object sender, EventArgs e)
        {
        }
    }
}
