/*
 * Imports tasks and recurrence patterns from an archive database (or another DallaNex database)
 * into the current one. The pages are: welcome, the database file, the tasks to import, the
 * recurrence patterns to import, the import's progress and the end. Leaving the file page reads
 * the file's tasks and patterns through DitRemote (GetTasksToImport and
 * GetActionRecurrencesToImport) into two checked lists, all checked. Entering the progress page
 * imports the checked ones one by one (ImportTask and ImportRecurrence; an item already in the
 * current database is skipped by the server) and then drops the archive's configuration
 * (ClearConfiguration). Finishing reloads the parent window's data when anything was imported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Wizards
{
    /// <summary>
    /// The form runs the whole flow. The page-changing handler checks the file and fills both
    /// lists, the page-changed handler runs the import, and the finish handler refreshes the
    /// parent. All three share _DatabaseLocation and _ImportedCount.
    /// </summary>
    public class ImportWizard : XtraForm
    {
        #region Fields

        /// <summary>
        /// May be null; OnFinishClick checks it before asking it to reload.
        /// </summary>
        private readonly WorkingDayForm _ParentForm;
        private readonly IDitRemote _Remote;
        /// <summary>
        /// Looked up by the class name, so the keys used below ("Text", page name plus ".Text" and
        /// so on) are read from this form's resources.
        /// </summary>
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(ImportWizard).Name);
        /// <summary>
        /// The database the lists were read from; the import reads from the same file.
        /// </summary>
        private string _DatabaseLocation;
        /// <summary>
        /// Reset at the start of each Import and raised only when an import call returns true;
        /// OnFinishClick reads it to decide whether the parent must reload.
        /// </summary>
        private int _ImportedCount;

        private IContainer components;
        private WizardControl _ImportWizardControl;
        private WelcomeWizardPage _WelcomeWizardPage;
        private LabelControl _ClickNexLabel01;
        private WizardPage _FileLocationWizardPage;
        private SimpleButton _SearchFileButton;
        private LabelControl _FileToProcessLabel;
        private LabelControl _ClickNexLabel02;
        private WizardPage _TaskListWizardPage;
        private CheckedListBoxControl _TasksCheckedListBoxControl;
        private SimpleButton _CheckAllTasksButton;
        private SimpleButton _UncheckAllTasksButton;
        private LabelControl _ClickNexLabel03;
        private WizardPage _RepetitiveTaskWizardPage;
        private CheckedListBoxControl _RepetitiveTasksCheckedListBoxControl;
        private SimpleButton _CheckAllRepetitiveTasksButton;
        private SimpleButton _UncheckAllRepetitiveTasksButton;
        private WizardPage _ProgressWizardPage;
        private LabelControl _CurrentActionLabel;
        private LabelControl _TasksProcessedLabel;
        private ProgressBarControl _ImportProgressBarControl;
        private CompletionWizardPage completionWizardPage1;
        private OpenFileDialog _OpenFileDialog;

        #endregion

        public ImportWizard(WorkingDayForm parentForm)
        {
            _ParentForm = parentForm;
            _Remote = DitRemote.GetInstance();
            // InitializeComponent has to run before Localize, because Localize reads the designer
            // texts of the controls as fallbacks and would otherwise dereference null fields.
            InitializeComponent();
            Localize();
        }

        #region Private methods

        private void Localize()
        {
            // Each assignment keeps the designer text when the resource value is missing or empty,
            // because LocalizeFromForm turns both cases into null.
            Text = LocalizeFromForm("Text") ?? Text;
            LocalizePage(_WelcomeWizardPage, "_WelcomeWizardPage");
            _WelcomeWizardPage.IntroductionText = LocalizeFromForm("_WelcomeWizardPage.IntroductionText") ?? _WelcomeWizardPage.IntroductionText;
            LocalizePage(_FileLocationWizardPage, "_FileLocationWizardPage");
            _FileLocationWizardPage.DescriptionText = LocalizeFromForm("_FileLocationWizardPage.DescriptionText") ?? _FileLocationWizardPage.DescriptionText;
            LocalizePage(_TaskListWizardPage, "_TaskListWizardPage");
            _TaskListWizardPage.DescriptionText = LocalizeFromForm("_TaskListWizardPage.IntroductionText") ?? _TaskListWizardPage.DescriptionText;
            LocalizePage(_RepetitiveTaskWizardPage, "_RepetitiveTaskWizardPage");
            _RepetitiveTaskWizardPage.DescriptionText = LocalizeFromForm("_RepetitiveTaskWizardPage.IntroductionText") ?? _RepetitiveTaskWizardPage.DescriptionText;
            LocalizePage(_ProgressWizardPage, "_ProgressWizardPage");
            _ProgressWizardPage.DescriptionText = LocalizeFromForm("_ProgressWizardPage.IntroductionText") ?? _ProgressWizardPage.DescriptionText;
            LocalizePage(completionWizardPage1, "completionWizardPage1");
            completionWizardPage1.FinishText = LocalizeFromForm("completionWizardPage1.FinishText") ?? completionWizardPage1.FinishText;

            _ResourceManager.ApplyLocalizationTo(_ClickNexLabel01);
            _ResourceManager.ApplyLocalizationTo(_ClickNexLabel02);
            _ResourceManager.ApplyLocalizationTo(_ClickNexLabel03);
            _ResourceManager.ApplyLocalizationTo(_SearchFileButton);
            _ResourceManager.ApplyLocalizationTo(_FileToProcessLabel);
            _ResourceManager.ApplyLocalizationTo(_CheckAllTasksButton);
            _ResourceManager.ApplyLocalizationTo(_UncheckAllTasksButton);
            _ResourceManager.ApplyLocalizationTo(_CheckAllRepetitiveTasksButton);
            _ResourceManager.ApplyLocalizationTo(_UncheckAllRepetitiveTasksButton);
            _ResourceManager.ApplyLocalizationTo(_CurrentActionLabel);
            _ResourceManager.ApplyLocalizationTo(_TasksProcessedLabel);
        }

        /// <summary>
        /// The key is the page name plus ".Text", for example "_TaskListWizardPage.Text" for the
        /// tasks page title.
        /// </summary>
        private void LocalizePage(BaseWizardPage page, string name)
        {
            page.Text = LocalizeFromForm(name + ".Text") ?? page.Text;
        }

        /// <summary>
        /// ResourceManager.GetString yields null for a missing key, and an empty value is also
        /// mapped to null, so callers can fall back with ??. For example, a missing "Text" key
        /// leaves the form title as "Import".
        /// </summary>
        protected string LocalizeFromForm(string key)
        {
            string text = _ResourceManager.GetString(key);
            return string.IsNullOrEmpty(text) ? null : text;
        }

        private void OnSearchFileButtonClick(object sender, EventArgs e)
        {
            // The label only shows the choice; the page-changing handler reads the path again from
            // the dialog's FileName, not from the label.
            if (_OpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                _FileToProcessLabel.Text = _OpenFileDialog.FileName;
            }
        }

        /// <summary>
        /// Leaving the file page forwards needs an existing file and reads its lists; a failure
        /// keeps the wizard on the file page.
        /// </summary>
        private void OnSelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Runs only on a forward move from the file page to the task page; going Back neither
            // checks nor reloads anything. Returning to the file page and going forward again
            // reloads both lists and checks every item again.
            if (e.PrevPage == _FileLocationWizardPage && e.Page == _TaskListWizardPage)
            {
                string file = _OpenFileDialog.FileName;
                // Covers both a dialog that never set a name and a file deleted after it was
                // chosen.
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                {
                    ANcFactory.Instance().CreateInfoMessageBox(LocalizationManager.GetLocalizedText("ImportWizard_ChooseDatabaseFile"));
                    e.Cancel = true;
                    return;
                }
                try
                {
                    // Any exception from the remote reads is shown and cancels the move, so the
                    // task page is never entered after a failed load.
                    LoadLists(file);
                }
                catch (Exception ex)
                {
                    ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
                    e.Cancel = true;
                }
            }
        }

        private void OnSelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            // The import starts only when the progress page is reached from the pattern page, so
            // arriving at it from any other page does not import again.
            if (e.Page == _ProgressWizardPage && e.PrevPage == _RepetitiveTaskWizardPage)
            {
                ExceptionEventHandler.Run(Import);
            }
        }

        /// <summary>
        /// Reads the tasks and patterns of the file into the two lists, all checked. The archive's
        /// configuration is dropped first, so the file is read as it is now.
        /// </summary>
        private void LoadLists(string file)
        {
            _Remote.ClearConfiguration(file);
            IList<ImportedTask> tasks = _Remote.GetTasksToImport(file);
            IList<ActionRecurrencesToImport> recurrences = _Remote.GetActionRecurrencesToImport(file);
            // Set only after both reads have returned. A failing read therefore leaves the
            // location and the lists from the previous successful load untouched.
            _DatabaseLocation = file;

            _TasksCheckedListBoxControl.Items.Clear();
            foreach (ImportedTask task in tasks)
            {
                // DateTime.MinValue marks a task without a working date, and such a task shows its
                // description alone. Other tasks show the short date in the current culture, two
                // spaces, then the description.
                string text = task.WorkingDate == DateTime.MinValue
                                  ? task.Description
                                  : task.WorkingDate.ToShortDateString() + "  " + task.Description;
                // The task id becomes the item value; Import turns it back into an int with
                // Convert.ToInt32.
                _TasksCheckedListBoxControl.Items.Add(new CheckedListBoxItem(task.Id, text, CheckState.Checked));
            }
            _RepetitiveTasksCheckedListBoxControl.Items.Clear();
            foreach (ActionRecurrencesToImport recurrence in recurrences)
            {
                _RepetitiveTasksCheckedListBoxControl.Items.Add(new CheckedListBoxItem(recurrence.Id, recurrence.Name, CheckState.Checked));
            }
        }

        /// <summary>
        /// Imports the checked tasks, then the checked patterns, showing each one and the count
        /// done.
        /// </summary>
        private void Import()
        {
            // Both lists are snapshotted before any import call, so the total stays fixed for the
            // whole run.
            List<CheckedListBoxItem> tasks = GetCheckedItems(_TasksCheckedListBoxControl);
            List<CheckedListBoxItem> recurrences = GetCheckedItems(_RepetitiveTasksCheckedListBoxControl);
            int total = tasks.Count + recurrences.Count;
            int processed = 0;
            _ImportedCount = 0;
            // Math.Max keeps the bar's maximum at least 1. With nothing checked, total is 0, the
            // maximum becomes 1, the bar stays at position 0 and the counter reads "0 / 0".
            _ImportProgressBarControl.Properties.Maximum = Math.Max(1, total);
            _ImportProgressBarControl.Position = 0;

            foreach (CheckedListBoxItem item in tasks)
            {
                // Progress is shown before each call with the count done so far. The first of five
                // items shows "0 / 5", and the final message after the loops shows "5 / 5" with
                // the bar full.
                ShowProgress(item.Description, processed, total);
                if (_Remote.ImportTask(Convert.ToInt32(item.Value), _DatabaseLocation))
                {
                    _ImportedCount++;
                }
                processed++;
            }
            foreach (CheckedListBoxItem item in recurrences)
            {
                ShowProgress(item.Description, processed, total);
                if (_Remote.ImportRecurrence(Convert.ToInt32(item.Value), _DatabaseLocation))
                {
                    _ImportedCount++;
                }
                processed++;
            }
            // Reached only after every checked item has been tried; an exception from a call stops
            // the loops before this line and before the final message.
            _Remote.ClearConfiguration(_DatabaseLocation);
            // The localized text receives the imported count as its {0} argument. Items whose call
            // returned false count toward processed but not toward this number.
            ShowProgress(string.Format(LocalizationManager.GetLocalizedText("ImportWizard_Imported"), _ImportedCount), processed, total);
        }

        /// <summary>
        /// Sets both labels and the bar from the same processed count, so the text and the bar
        /// always agree.
        /// </summary>
        private void ShowProgress(string currentAction, int processed, int total)
        {
            _CurrentActionLabel.Text = currentAction;
            _TasksProcessedLabel.Text = string.Format("{0} / {1}", processed, total);
            _ImportProgressBarControl.Position = processed;
            // Import runs inside the page-changed handler on the UI thread, so the page is
            // repainted explicitly to show each step while the loop continues.
            _ProgressWizardPage.Refresh();
        }

        /// <summary>
        /// Only items in state Checked are taken; Unchecked and Indeterminate items are left out.
        /// </summary>
        private static List<CheckedListBoxItem> GetCheckedItems(CheckedListBoxControl listBox)
        {
            var items = new List<CheckedListBoxItem>();
            foreach (CheckedListBoxItem item in listBox.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        private static void SetCheckState(CheckedListBoxControl listBox, CheckState checkState)
        {
            foreach (CheckedListBoxItem item in listBox.Items)
            {
                item.CheckState = checkState;
            }
            // Repaints the list after the item states have been set.
            listBox.Refresh();
        }

        private void OnCheckAllTasksButtonClick(object sender, EventArgs e)
        {
            SetCheckState(_TasksCheckedListBoxControl, CheckState.Checked);
        }

        private void OnUncheckAllTasksButtonClick(object sender, EventArgs e)
        {
            SetCheckState(_TasksCheckedListBoxControl, CheckState.Unchecked);
        }

        private void OnCheckAllRepetitiveTasksButtonClick(object sender, EventArgs e)
        {
            SetCheckState(_RepetitiveTasksCheckedListBoxControl, CheckState.Checked);
        }

        private void OnUncheckAllRepetitiveTasksButtonClick(object sender, EventArgs e)
        {
            SetCheckState(_RepetitiveTasksCheckedListBoxControl, CheckState.Unchecked);
        }

        private void OnFinishClick(object sender, CancelEventArgs e)
        {
            // Reloading is skipped when no import call returned true.
            if (_ImportedCount > 0 && _ParentForm != null)
            {
                _ParentForm.LoadAll();
            }
            Close();
        }

        private void OnCancelClick(object sender, CancelEventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// components is disposed only when Dispose is called from code (disposing true); the
        /// finalizer path leaves managed objects alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Builds the six pages in the order they are shown. It wires the wizard's page-changing,
        /// page-changed, cancel and finish events, plus the browse button and the four check
        /// buttons, to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this._ImportWizardControl = new DevExpress.XtraWizard.WizardControl();
            this._WelcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this._ClickNexLabel01 = new DevExpress.XtraEditors.LabelControl();
            this._FileLocationWizardPage = new DevExpress.XtraWizard.WizardPage();
            this._SearchFileButton = new DevExpress.XtraEditors.SimpleButton();
            this._FileToProcessLabel = new DevExpress.XtraEditors.LabelControl();
            this._ClickNexLabel02 = new DevExpress.XtraEditors.LabelControl();
            this._TaskListWizardPage = new DevExpress.XtraWizard.WizardPage();
            this._TasksCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this._CheckAllTasksButton = new DevExpress.XtraEditors.SimpleButton();
            this._UncheckAllTasksButton = new DevExpress.XtraEditors.SimpleButton();
            this._ClickNexLabel03 = new DevExpress.XtraEditors.LabelControl();
            this._RepetitiveTaskWizardPage = new DevExpress.XtraWizard.WizardPage();
            this._RepetitiveTasksCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this._CheckAllRepetitiveTasksButton = new DevExpress.XtraEditors.SimpleButton();
            this._UncheckAllRepetitiveTasksButton = new DevExpress.XtraEditors.SimpleButton();
            this._ProgressWizardPage = new DevExpress.XtraWizard.WizardPage();
            this._CurrentActionLabel = new DevExpress.XtraEditors.LabelControl();
            this._TasksProcessedLabel = new DevExpress.XtraEditors.LabelControl();
            this._ImportProgressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this._OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._ImportWizardControl.SuspendLayout();
            this._WelcomeWizardPage.SuspendLayout();
            this._FileLocationWizardPage.SuspendLayout();
            this._TaskListWizardPage.SuspendLayout();
            this._RepetitiveTaskWizardPage.SuspendLayout();
            this._ProgressWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ImportWizardControl
            // 
            this._ImportWizardControl.Controls.Add(this._WelcomeWizardPage);
            this._ImportWizardControl.Controls.Add(this._FileLocationWizardPage);
            this._ImportWizardControl.Controls.Add(this._TaskListWizardPage);
            this._ImportWizardControl.Controls.Add(this._RepetitiveTaskWizardPage);
            this._ImportWizardControl.Controls.Add(this._ProgressWizardPage);
            this._ImportWizardControl.Controls.Add(this.completionWizardPage1);
            this._ImportWizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ImportWizardControl.Name = "_ImportWizardControl";
            this._ImportWizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this._WelcomeWizardPage,
            this._FileLocationWizardPage,
            this._TaskListWizardPage,
            this._RepetitiveTaskWizardPage,
            this._ProgressWizardPage,
            this.completionWizardPage1});
            this._ImportWizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.OnSelectedPageChanging);
            this._ImportWizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.OnSelectedPageChanged);
            this._ImportWizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.OnCancelClick);
            this._ImportWizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.OnFinishClick);
            // 
            // _WelcomeWizardPage
            // 
            this._WelcomeWizardPage.Controls.Add(this._ClickNexLabel01);
            this._WelcomeWizardPage.IntroductionText = "This wizard imports tasks and repetitive tasks from an archive or another DallaNex database into the current one.";
            this._WelcomeWizardPage.Name = "_WelcomeWizardPage";
            this._WelcomeWizardPage.Text = "Welcome to the import wizard";
            // 
            // _ClickNexLabel01
            // 
            this._ClickNexLabel01.Location = new System.Drawing.Point(20, 120);
            this._ClickNexLabel01.Name = "_ClickNexLabel01";
            this._ClickNexLabel01.Text = "Click Next to choose the database to import from.";
            // 
            // _FileLocationWizardPage
            // 
            this._FileLocationWizardPage.Controls.Add(this._SearchFileButton);
            this._FileLocationWizardPage.Controls.Add(this._FileToProcessLabel);
            this._FileLocationWizardPage.Controls.Add(this._ClickNexLabel02);
            this._FileLocationWizardPage.DescriptionText = "Choose the database file to import from.";
            this._FileLocationWizardPage.Name = "_FileLocationWizardPage";
            this._FileLocationWizardPage.Text = "Database file";
            // 
            // _SearchFileButton
            // 
            this._SearchFileButton.Location = new System.Drawing.Point(20, 20);
            this._SearchFileButton.Name = "_SearchFileButton";
            this._SearchFileButton.Size = new System.Drawing.Size(100, 23);
            this._SearchFileButton.TabIndex = 0;
            this._SearchFileButton.Text = "Browse...";
            this._SearchFileButton.Click += new System.EventHandler(this.OnSearchFileButtonClick);
            // 
            // _FileToProcessLabel
            // 
            this._FileToProcessLabel.Location = new System.Drawing.Point(130, 25);
            this._FileToProcessLabel.Name = "_FileToProcessLabel";
            this._FileToProcessLabel.Text = "No file chosen";
            // 
            // _ClickNexLabel02
            // 
            this._ClickNexLabel02.Location = new System.Drawing.Point(20, 60);
            this._ClickNexLabel02.Name = "_ClickNexLabel02";
            this._ClickNexLabel02.Text = "Click Next to read the tasks of the chosen database.";
            // 
            // _TaskListWizardPage
            // 
            this._TaskListWizardPage.Controls.Add(this._TasksCheckedListBoxControl);
            this._TaskListWizardPage.Controls.Add(this._CheckAllTasksButton);
            this._TaskListWizardPage.Controls.Add(this._UncheckAllTasksButton);
            this._TaskListWizardPage.Controls.Add(this._ClickNexLabel03);
            this._TaskListWizardPage.DescriptionText = "Check the tasks to import.";
            this._TaskListWizardPage.Name = "_TaskListWizardPage";
            this._TaskListWizardPage.Text = "Tasks";
            // 
            // _TasksCheckedListBoxControl
            // 
            this._TasksCheckedListBoxControl.Location = new System.Drawing.Point(20, 10);
            this._TasksCheckedListBoxControl.Name = "_TasksCheckedListBoxControl";
            this._TasksCheckedListBoxControl.Size = new System.Drawing.Size(520, 250);
            this._TasksCheckedListBoxControl.TabIndex = 0;
            // 
            // _CheckAllTasksButton
            // 
            this._CheckAllTasksButton.Location = new System.Drawing.Point(20, 270);
            this._CheckAllTasksButton.Name = "_CheckAllTasksButton";
            this._CheckAllTasksButton.Size = new System.Drawing.Size(100, 23);
            this._CheckAllTasksButton.TabIndex = 1;
            this._CheckAllTasksButton.Text = "Check all";
            this._CheckAllTasksButton.Click += new System.EventHandler(this.OnCheckAllTasksButtonClick);
            // 
            // _UncheckAllTasksButton
            // 
            this._UncheckAllTasksButton.Location = new System.Drawing.Point(130, 270);
            this._UncheckAllTasksButton.Name = "_UncheckAllTasksButton";
            this._UncheckAllTasksButton.Size = new System.Drawing.Size(100, 23);
            this._UncheckAllTasksButton.TabIndex = 2;
            this._UncheckAllTasksButton.Text = "Uncheck all";
            this._UncheckAllTasksButton.Click += new System.EventHandler(this.OnUncheckAllTasksButtonClick);
            // 
            // _ClickNexLabel03
            // 
            this._ClickNexLabel03.Location = new System.Drawing.Point(20, 305);
            this._ClickNexLabel03.Name = "_ClickNexLabel03";
            this._ClickNexLabel03.Text = "Click Next to choose the repetitive tasks to import.";
            // 
            // _RepetitiveTaskWizardPage
            // 
            this._RepetitiveTaskWizardPage.Controls.Add(this._RepetitiveTasksCheckedListBoxControl);
            this._RepetitiveTaskWizardPage.Controls.Add(this._CheckAllRepetitiveTasksButton);
            this._RepetitiveTaskWizardPage.Controls.Add(this._UncheckAllRepetitiveTasksButton);
            this._RepetitiveTaskWizardPage.DescriptionText = "Check the repetitive tasks to import; Next starts the import.";
            this._RepetitiveTaskWizardPage.Name = "_RepetitiveTaskWizardPage";
            this._RepetitiveTaskWizardPage.Text = "Repetitive tasks";
            // 
            // _RepetitiveTasksCheckedListBoxControl
            // 
            this._RepetitiveTasksCheckedListBoxControl.Location = new System.Drawing.Point(20, 10);
            this._RepetitiveTasksCheckedListBoxControl.Name = "_RepetitiveTasksCheckedListBoxControl";
            this._RepetitiveTasksCheckedListBoxControl.Size = new System.Drawing.Size(520, 250);
            this._RepetitiveTasksCheckedListBoxControl.TabIndex = 0;
            // 
            // _CheckAllRepetitiveTasksButton
            // 
            this._CheckAllRepetitiveTasksButton.Location = new System.Drawing.Point(20, 270);
            this._CheckAllRepetitiveTasksButton.Name = "_CheckAllRepetitiveTasksButton";
            this._CheckAllRepetitiveTasksButton.Size = new System.Drawing.Size(100, 23);
            this._CheckAllRepetitiveTasksButton.TabIndex = 1;
            this._CheckAllRepetitiveTasksButton.Text = "Check all";
            this._CheckAllRepetitiveTasksButton.Click += new System.EventHandler(this.OnCheckAllRepetitiveTasksButtonClick);
            // 
            // _UncheckAllRepetitiveTasksButton
            // 
            this._UncheckAllRepetitiveTasksButton.Location = new System.Drawing.Point(130, 270);
            this._UncheckAllRepetitiveTasksButton.Name = "_UncheckAllRepetitiveTasksButton";
            this._UncheckAllRepetitiveTasksButton.Size = new System.Drawing.Size(100, 23);
            this._UncheckAllRepetitiveTasksButton.TabIndex = 2;
            this._UncheckAllRepetitiveTasksButton.Text = "Uncheck all";
            this._UncheckAllRepetitiveTasksButton.Click += new System.EventHandler(this.OnUncheckAllRepetitiveTasksButtonClick);
            // 
            // _ProgressWizardPage
            // 
            this._ProgressWizardPage.Controls.Add(this._CurrentActionLabel);
            this._ProgressWizardPage.Controls.Add(this._TasksProcessedLabel);
            this._ProgressWizardPage.Controls.Add(this._ImportProgressBarControl);
            this._ProgressWizardPage.DescriptionText = "The checked tasks are imported.";
            this._ProgressWizardPage.Name = "_ProgressWizardPage";
            this._ProgressWizardPage.Text = "Import";
            // 
            // _CurrentActionLabel
            // 
            this._CurrentActionLabel.Location = new System.Drawing.Point(20, 20);
            this._CurrentActionLabel.Name = "_CurrentActionLabel";
            this._CurrentActionLabel.Text = "Current action";
            // 
            // _TasksProcessedLabel
            // 
            this._TasksProcessedLabel.Location = new System.Drawing.Point(20, 50);
            this._TasksProcessedLabel.Name = "_TasksProcessedLabel";
            this._TasksProcessedLabel.Text = "Tasks processed";
            // 
            // _ImportProgressBarControl
            // 
            this._ImportProgressBarControl.Location = new System.Drawing.Point(20, 80);
            this._ImportProgressBarControl.Name = "_ImportProgressBarControl";
            this._ImportProgressBarControl.Size = new System.Drawing.Size(520, 18);
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.FinishText = "The import is finished.";
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Text = "Import finished";
            // 
            // _OpenFileDialog
            // 
            this._OpenFileDialog.Filter = "DallaNex database (*.sdf)|*.sdf|All files (*.*)|*.*";
            // 
            // ImportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 480);
            this.Controls.Add(this._ImportWizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            this._ImportWizardControl.ResumeLayout(false);
            this._WelcomeWizardPage.ResumeLayout(false);
            this._WelcomeWizardPage.PerformLayout();
            this._FileLocationWizardPage.ResumeLayout(false);
            this._FileLocationWizardPage.PerformLayout();
            this._TaskListWizardPage.ResumeLayout(false);
            this._TaskListWizardPage.PerformLayout();
            this._RepetitiveTaskWizardPage.ResumeLayout(false);
            this._ProgressWizardPage.ResumeLayout(false);
            this._ProgressWizardPage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
