// Stand-in for the NConstruct application framework (client): the base of the ribbon windows:
// a ribbon with its basic page, a client panel and a status bar. A main window (an
// ISimpleMainForm) also gets a Modules page with the application's module actions.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Core.Generators;
using NConstruct.Client.Common.Presentation.Actions.System;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Common.Core.Localization;

namespace NConstruct.Client.Controls.Dx.Core.Forms
{
    /// <summary>
    /// A ribbon window; subclasses put their controls into ClientPanel and their commands into
    /// BasicPage.
    /// </summary>
    public class NcDxRibbonForm : RibbonForm
    {
        #region Protected members

        protected RibbonControl MainRibbon;
        protected RibbonPage BasicPage;
        protected PanelControl ClientPanel;
        protected RibbonStatusBar MainStatusBar;
        protected RepositoryItemProgressBar repositoryItemProgressBar1;

        #endregion

        #region Constructor

        public NcDxRibbonForm()
        {
            MainRibbon = new RibbonControl();
            BasicPage = new RibbonPage { Name = "BasicPage", Text = "Basic" };
            ClientPanel = new PanelControl { Name = "ClientPanel", Dock = DockStyle.Fill };
            MainStatusBar = new RibbonStatusBar { Name = "MainStatusBar" };
            repositoryItemProgressBar1 = new RepositoryItemProgressBar { Name = "repositoryItemProgressBar1" };

            MainRibbon.Name = "MainRibbon";
            MainRibbon.Dock = DockStyle.Top;
            MainStatusBar.Dock = DockStyle.Bottom;
            MainRibbon.Pages.Add(BasicPage);
            MainStatusBar.Ribbon = MainRibbon;

            Controls.Add(ClientPanel);
            Controls.Add(MainStatusBar);
            Controls.Add(MainRibbon);
            Ribbon = MainRibbon;
            StatusBar = MainStatusBar;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The localized text of the key.
        /// </summary>
        protected static string Translate(string key)
        {
            return LocalizationManager.GetLocalizedText(key);
        }

        public void ShowInformationMessage(string message, string caption)
        {
            XtraMessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A main window adds the Modules page: one group per action group of its application (the
        /// actions registered at start-up, else those of its assembly), one button per module action.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this is ISimpleMainForm)
            {
                AddModulesPage(NcApplication.ActionsManager ?? new AActionsManager(GetType().Assembly));
            }
        }

        #endregion

        #region Private methods

        private void AddModulesPage(AActionsManager actionsManager)
        {
            var page = new RibbonPage { Name = "ModulesPage", Text = Translate("Modules") };
            foreach (AAction group in actionsManager.GetGroups())
            {
                if (!group.IsVisibleInMenu)
                {
                    continue;
                }
                var pageGroup = new RibbonPageGroup { Text = group.Caption };
                foreach (AAction action in actionsManager.GetActions(group))
                {
                    if (!action.IsVisibleInMenu)
                    {
                        continue;
                    }
                    AAction itemAction = action;
                    var item = new BarButtonItem
                                   {
                                       Caption = action.Caption,
                                       LargeGlyph = action.Image ?? group.Image,
                                       Enabled = action.IsEnabledInMenu
                                   };
                    item.ItemClick += (sender, args) => ExceptionEventHandler.Run(() => itemAction.Execute(sender, args));
                    MainRibbon.Items.Add(item);
                    pageGroup.ItemLinks.Add(item);
                }
                if (pageGroup.ItemLinks.Count > 0)
                {
                    page.Groups.Add(pageGroup);
                }
            }
            if (page.Groups.Count > 0)
            {
                MainRibbon.Pages.Add(page);
            }
        }

        #endregion
    }
}
