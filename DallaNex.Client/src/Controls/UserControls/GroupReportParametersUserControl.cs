/*
 * Backs the report-settings panel and reads the user's choices back out. The constructor builds
 * the designer controls and then localizes them. SetGroupsControl fills the group list with
 * GroupsItem objects: first the standard task groups, then the custom names the caller passes in.
 * GetGroups, ShowSummaryDataOnly and GetIncludeOptions read the controls directly each time they
 * are called, so they report whatever is selected at that moment.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Entity;

namespace DallaNex.Client.Controls.UserControls
{
    public partial class GroupReportParametersUserControl : XtraUserControl
    {
        /// <summary>
        /// Looked up by the class name; Localize allows for this being null.
        /// </summary>
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(
                typeof(GroupReportParametersUserControl).Name);

        public GroupReportParametersUserControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it overwrites captions on controls that are
            // created there.
            Localize();
        }

        private void Localize()
        {
            // With no resource manager, the designer's English captions remain.
            if (_ResourceManager == null)
                return;
            _ResourceManager.ApplyLocalizationTo(_ShowOnlySummaryDataCheckEdit);
            _ResourceManager.ApplyLocalizationTo(_IncludeLabel);
            _ResourceManager.ApplyLocalizationTo(_GroupsLabel);
            // The option items are localized by position with keys numbered 1 to 3, so reordering
            // the designer items would mismatch captions and also change what GetIncludeOptions
            // reads.
            _ResourceManager.ApplyLocalizationTo(_IncludeOptionsCheckedListBox.Items[0], "_IncludeOptionsCheckedListBox.Items1");
            _ResourceManager.ApplyLocalizationTo(_IncludeOptionsCheckedListBox.Items[1], "_IncludeOptionsCheckedListBox.Items2");
            _ResourceManager.ApplyLocalizationTo(_IncludeOptionsCheckedListBox.Items[2], "_IncludeOptionsCheckedListBox.Items3");
        }

        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        public void SetGroupsControl(IList<string> groups)
        {
            // Standard groups come first, each keeping its enumeration value as Id.
            IList<EnumObject> taskGroups =
                DitRemote.GetInstance()
                         .CreateEnumerationsList(typeof (DitEnums.TaskGroups),
                                                 LocalizationManager.LocalizationResourceManager);
            IList<GroupsItem> list = new List<GroupsItem>();
            foreach (EnumObject taskGroup in taskGroups)
            {
                list.Add(new GroupsItem(taskGroup.Id, taskGroup.Name));
            }
            foreach (string group in groups)
            {
                // Null or empty names are skipped, so {"Home", ""} adds only "Home", with "Home"
                // as both Id and text.
                if (string.IsNullOrEmpty(group))
                    continue;
                list.Add(new GroupsItem(group, group));
            }
            _GroupsListBox.ValueMember = "Id";
            _GroupsListBox.DisplayMember = "Text";
            _GroupsListBox.DataSource = list;
        }

        public bool ShowSummaryDataOnly()
        {
            return _ShowOnlySummaryDataCheckEdit.Checked;
        }

        public IList<string> GetGroups()
        {
            ListBoxControl.SelectedItemCollection selectedItems = _GroupsListBox.SelectedItems;
            IList<string> res = new List<string>();
            foreach (GroupsItem item in selectedItems)
            {
                // A string Id marks a custom group, and its name is returned as is.
                if (item.Id is string)
                {
                    res.Add((String) item.Id);
                }
                else
                {
                    // Of the standard groups, only None is returned, as its enum name; any other
                    // selected standard group adds nothing. Selecting None and "Home" yields
                    // {"None", "Home"}.
                    var groupId = (DitEnums.TaskGroups) Enum.ToObject(typeof (DitEnums.TaskGroups), item.Id);
                    if (groupId.Equals(DitEnums.TaskGroups.NoGroup))
                    {
                        res.Add(DitEnums.TaskGroups.NoGroup.ToString());
                    }
                }
            }
            return res;
        }

        public IncludeOptions GetIncludeOptions()
        {
            var res = new IncludeOptions();
            // Positions 0, 1 and 2 map to repetitive, unfinished and dismissed. An indeterminate
            // check state counts as not included.
            CheckedListBoxItem showRepetitive = _IncludeOptionsCheckedListBox.Items[0];
            CheckedListBoxItem showUnfinished = _IncludeOptionsCheckedListBox.Items[1];
            CheckedListBoxItem showDismissed = _IncludeOptionsCheckedListBox.Items[2];
            res.ShowRepetitive = showRepetitive.CheckState == CheckState.Checked;
            res.ShowUnfinished = showUnfinished.CheckState == CheckState.Checked;
            res.ShowDismissed = showDismissed.CheckState == CheckState.Checked;
            return res;
        }
    }
}
