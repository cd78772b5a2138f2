// Stand-in for the NConstruct application framework (client): the actions an application
// declares for its menu: groups (AAction) and module entries (AModuleAction) that open a window
// or a table of a DTO type.
using System;
using System.Drawing;
using NConstruct.Client.Common.Core.Generators;
using NConstruct.Server.Common.Core.Localization;

namespace NConstruct.Client.Common.Presentation.Actions.System
{
    /// <summary>
    /// A menu entry of the application; its caption is the localized text keyed by its class
    /// name. ParentActionType names the group it belongs to (null for a group).
    /// </summary>
    public abstract class AAction
    {
        #region Constructor

        protected AAction(AActionsManager actionsManager, Type parentActionType, bool isVisibleInMenu, bool isEnabledInMenu,
                          bool isVisibleInNavigation, bool isEnabledInNavigation, int index)
        {
            ActionsManager = actionsManager;
            ParentActionType = parentActionType;
            IsVisibleInMenu = isVisibleInMenu;
            IsEnabledInMenu = isEnabledInMenu;
            IsVisibleInNavigation = isVisibleInNavigation;
            IsEnabledInNavigation = isEnabledInNavigation;
            Index = index;
        }

        #endregion

        #region Properties

        public AActionsManager ActionsManager { get; private set; }

        public Type ParentActionType { get; private set; }

        public bool IsVisibleInMenu { get; private set; }

        public bool IsEnabledInMenu { get; private set; }

        public bool IsVisibleInNavigation { get; private set; }

        public bool IsEnabledInNavigation { get; private set; }

        /// <summary>
        /// Position among the entries of the same group.
        /// </summary>
        public int Index { get; private set; }

        public Image Image { get; set; }

        public string Caption
        {
            get { return LocalizationManager.GetLocalizedText(GetType().Name); }
        }

        #endregion

        #region Methods

        public abstract void Execute(object sender, EventArgs e);

        #endregion
    }
}

namespace NConstruct.Client.Common.Presentation.Actions.Custom
{
    using NConstruct.Client.Common.Presentation.Actions.System;

    /// <summary>
    /// A module entry: Execute opens the target, a window type or the table of a DTO type.
    /// </summary>
    public abstract class AModuleAction : AAction
    {
        protected AModuleAction(AActionsManager actionsManager, Type parentActionType, bool isVisibleInMenu, bool isEnabledInMenu,
                                bool isVisibleInNavigation, bool isEnabledInNavigation, int index, Type targetType)
            : base(actionsManager, parentActionType, isVisibleInMenu, isEnabledInMenu, isVisibleInNavigation, isEnabledInNavigation, index)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; private set; }

        public override void Execute(object sender, EventArgs e)
        {
            ActionsManager.Open(TargetType);
        }
    }
}
