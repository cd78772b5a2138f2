/*
 * Shows the unfinished tasks passed to the constructor with all of them checked, and on Confirm
 * sends the ids of the checked tasks to the remote service for the chosen action. Changing the
 * date asks the server whether that day's lists are closed. The answer is stored in
 * _IsWorkingDayListClosed and shown by UpdateClosedListStatus. OnConfirmClick reads the flag to
 * refuse copy and move. If some tasks stayed unchecked, the user can keep going with a list
 * reloaded from the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Data.Core.DTO;
using DallaNex.Client.Common;
using DallaNex.Client.Properties;
using DallaNex.Server.Data.DallaNex.DTO;

namespace DallaNex.Client.Controls.Forms
{
    public partial class TasksDismissalForm : XtraForm
    {
        /// <summary>
        /// Read on every confirm to learn whether the strict closed-list rule applies.
        /// </summary>
        private readonly IClientUserSettings _UserSettings = new ClientUserSettings();
        /// <summary>
        /// Created in the constructor from this form's type name; LocalizeFromForm needs it, so it
        /// must exist before Localize runs.
        /// </summary>
        private readonly System.Resources.ResourceManager _ResourceManager;

        /// <summary>
        /// The order matters: controls come first, then the resource manager, texts and grid data.
        /// Setting the date last replaces the designer value, so the edit-value handler can fill
        /// the closed flag and status label.
        /// </summary>
        public TasksDismissalForm(IList list)
        {
            InitializeComponent();
            _ResourceManager = LocalizationManager.InitResourceManager(GetType().Name);
            Localize();
            Init(list);
            _StartDateEdit.EditValue = DateTime.Now;
            Focus();
            Load += OnFormLoad;
        }

        /// <summary>
        /// Column auto width is switched on here, once the grid view is set up, so the columns fit
        /// the grid width.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            BringToFront();
            Focus();
            Activate();
            _UncompletedTasksXtraGrid.GridView.OptionsView.ColumnAutoWidth = true;
        }

        /// <summary>
        /// Most keys are the control names, so renaming a control also needs a matching resource
        /// entry.
        /// </summary>
        private void Localize()
        {
            Text = LocalizeFromForm("Text");
            _TitleLabel.Text = LocalizeFromForm(_TitleLabel.Name);
            _InstructionsLabel.Text = LocalizeFromForm(_InstructionsLabel.Name);
            _WorkingTimeGroupControl.Text = LocalizeFromForm(_WorkingTimeGroupControl.Name);
            _StartLabel.Text = LocalizeFromForm(_StartLabel.Name);            
            _ActionLabel.Text = LocalizeFromForm(_ActionLabel.Name);
            _DateSelectionGroup.Text = LocalizeFromForm(_DateSelectionGroup.Name);
            _ToDayLabel.Text = LocalizeFromForm(_ToDayLabel.Name);
            _StatusLabel.Text = LocalizeFromForm(_StatusLabel.Name);

            _ConfirmButton.Text = Localize("Confirm");
            _CancelButton.Text = Localize("Cancel");
            // Radio items are localized by position, so they must keep the designer order: Copy,
            // Move, CopyBacklog, MoveBacklog, Dismiss.
            _ActionRadioGroup.Properties.Items[0].Description = LocalizeFromForm("Copy");
            _ActionRadioGroup.Properties.Items[1].Description = LocalizeFromForm("Move");
            _ActionRadioGroup.Properties.Items[2].Description = LocalizeFromForm("CopyBacklog");
            _ActionRadioGroup.Properties.Items[3].Description = LocalizeFromForm("MoveBacklog");
            _ActionRadioGroup.Properties.Items[4].Description = LocalizeFromForm("Dismiss");
        }

        /// <summary>
        /// A key missing from the form resources gives null, which leaves the text blank.
        /// </summary>
        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        /// <summary>
        /// Texts shared by all forms, such as the button captions.
        /// </summary>
        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        /// <summary>
        /// Every row starts checked, so confirming at once processes every task that was passed in.
        /// </summary>
        private void Init(IList list)
        {
            _UncompletedTasksXtraGrid.InitGrid(typeof (UncompletedTask), list);
            _UncompletedTasksXtraGrid.ShowCheckMarkMultiSelection(true);            
            _UncompletedTasksXtraGrid.SelectAll();
        }

        private void OnDayEditValueChanged(object sender, EventArgs e)
        {
            // Only the time-free date is sent. Only First of the returned pair is used; Second is
            // ignored.
            Pair<bool, bool> lists = DitRemote.GetInstance().AreListsClosed(_StartDateEdit.DateTime.Date);
            _IsWorkingDayListClosed = lists.First;
            UpdateClosedListStatus(_IsWorkingDayListClosed);
        }

        private void OnConfirmClick(object sender, EventArgs e)
        {
            IList itemsToProccess = _UncompletedTasksXtraGrid.GetSelectedObjects();
            // Ids are cast to int because the remote calls take them as a list.
            IList ids = itemsToProccess.Cast<UncompletedTask>().Select(task => (int) task.Id).ToList();

            // With strict mode on and a closed day, only Copy (0) and Move (1) are refused here;
            // the backlog and dismiss actions pass on.
            if (_IsWorkingDayListClosed && _UserSettings.IsStrictClosedList())
            {
                if (_ActionRadioGroup.SelectedIndex == 1 || _ActionRadioGroup.SelectedIndex == 0)
                {
                    string message = LocalizeFromForm("ClosedListWarningMessage01") + Environment.NewLine +
                                     LocalizeFromForm("ClosedListWarningMessage02") + Environment.NewLine +
                                     Environment.NewLine + LocalizeFromForm("ClosedListWarningMessage03");

                    XtraMessageBox.Show(message, LocalizationManager.GetLocalizedText("Warning"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The remote call runs inside ExceptionEventHandler.RunWithSplash rather than
            // directly.
            ExceptionEventHandler.RunWithSplash(
                (o, args) =>
                    {
                        // Nothing is sent when no task is checked.
                        if (ids.Count > 0)
                        {
                            // A closed day was checked above (strict mode refuses copy and move); every other case is sent.
                            {
                                DateTime date = _StartDateEdit.DateTime.Date;

                                // The index-to-action mapping follows the radio item order set in
                                // the designer. The date is used only by the move and copy calls.
                                if (_ActionRadioGroup.SelectedIndex == 3)
                                    DitRemote.GetInstance().MoveUncompletedTasksToBacklog(ids);
                                else if (_ActionRadioGroup.SelectedIndex == 1)
                                    DitRemote.GetInstance().MoveUncompletedTasks(ids, date);
                                else if (_ActionRadioGroup.SelectedIndex == 0)
                                    DitRemote.GetInstance().CopyUncompletedTasks(ids, date);
                                else if (_ActionRadioGroup.SelectedIndex == 2)
                                    DitRemote.GetInstance().CopyUncompletedTasksToBacklog(ids);
                                else if (_ActionRadioGroup.SelectedIndex == 4)
                                    DitRemote.GetInstance().DismissUncompletedTasks(ids);
                            }
                        }
                    }, sender, e);

            // Checked tasks are compared with all rows. With 10 rows and 7 checked, count is 3 and
            // the user is asked about the 3 left over.
            if (ids.Count < _UncompletedTasksXtraGrid.GridView.RowCount)
            {
                int count = _UncompletedTasksXtraGrid.GridView.RowCount - ids.Count;
                string message = LocalizeFromForm("TasksSuccessfullyProcessedMessage01") + count +
                                 LocalizeFromForm("TasksSuccessfullyProcessedMessage02");

                DialogResult dialogResult = XtraMessageBox.Show(message, LocalizationManager.GetLocalizedText("Warning"),
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.No)
                {
                    Close();
                }
                else
                {
                    // Yes reloads the unfinished tasks from the server and checks them all again,
                    // so the next confirm starts from fresh data.
                    IList list = DitRemote.GetInstance().GetUncompletedTasks();
                    _UncompletedTasksXtraGrid.InitGridData(typeof (UncompletedTask), list);
                    _UncompletedTasksXtraGrid.SelectAll();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Only changes the label and the lock image; it does not touch _IsWorkingDayListClosed,
        /// which only the date handler sets.
        /// </summary>
        public void UpdateClosedListStatus(bool isClosed)
        {
            if (isClosed)
            {
                _WorkingDaysStatusLabel.Text = LocalizationManager.GetLocalizedText("Closed");
                _WillDoListStatusPicture.Image = Resources.glossy_orange_locked;
                
            }
            else
            {
                _WorkingDaysStatusLabel.Text = LocalizationManager.GetLocalizedText("Open");
                _WillDoListStatusPicture.Image = Resources.glossy_blue_unlocked;
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        #region Fields

        /// <summary>
        /// False until the first date change; set from the server's answer for the chosen day and
        /// read by OnConfirmClick.
        /// </summary>
        private bool _IsWorkingDayListClosed;

        #endregion
    }
}
