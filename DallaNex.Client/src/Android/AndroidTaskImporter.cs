/*
 * Imports a list of pipe-separated task lines fetched from the Android import service. Each line
 * is saved on the remote service as today's task, a postponed task or a backlog item. Import
 * fetches the lines and opens the progress dialog modally, and the dialog's worker calls back into
 * Execute, which parses each non-empty line with Parse and reports it. Afterwards the parent
 * window is refreshed. The dialog fills in ProgressView and DoWorkEventArgs just before Execute
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;
using DallaNex.Client.Android.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Common.AopInterceptors;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using log4net;
using NConstruct.Client.Common;
using NConstruct.Server.Common.Core.Localization;
using System.ComponentModel;
using System.Globalization;

namespace DallaNex.Client.Android
{
    public class AndroidTaskImporter : IAndroidTaskImporter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AndroidTaskImporter));
        private readonly WorkingDayForm _ParentWindow;
        private IList<String> _Data;

        /// <summary>
        /// Holds the progress value for the next report; it starts at 0 and grows by one for each
        /// imported line.
        /// </summary>
        private int _ProgresCounter;

        public AndroidTaskImporter(WorkingDayForm parentWindow)
        {
            _ParentWindow = parentWindow;
        }

        /// <summary>
        /// Expects at least six fields: a backlog marker, the description, the sort ID, the date, a
        /// day marker and an import flag. A line with fewer fields raises IndexOutOfRangeException,
        /// and a sort ID that is neither NULL nor numeric raises FormatException from int.Parse.
        /// </summary>
        public string Parse(string task)
        {
            string[] elements = task.Split(Convert.ToChar("|"));

            bool isBacklog = elements[0].Equals("NULL");
            bool isToday = elements[4].Equals("NULL") || elements[4].Equals("0");

            string description = elements[1];
            int sortID = !elements[2].Equals("NULL") ? int.Parse(elements[2]) : 0;
            bool checkImport = elements[5].Equals("CI");

            string stringDate = elements[3];
            DateTime date;
            try
            {
                // Dates are read in the sl-SI culture whatever the machine's culture is. A date
                // that fails to parse files the task in the backlog before any of the other flags
                // are looked at.
                date = DateTime.Parse(stringDate, new CultureInfo("sl-SI", false));
            }
            catch(System.FormatException)
            {
                Log.Error(String.Format("Unable to convert '{0}'.", stringDate));
                DitRemote.GetInstance().AddBacklogTask(description);
                return description;
            }

            // The line carries no duration: the sort ID orders the phone's list only, so the
            // tasks are saved without a duration.
            // The checks run in this order, so the day marker wins over the backlog marker. For
            // example, a line with NULL in both field 0 and field 4 is inserted as today's task,
            // not added to the backlog.
            if (isToday)
            {
                DitRemote.GetInstance().SaveTask(
                    new TaskContext(Server.Data.Enumerations.DitEnums.TaskTypeAction.Urgent, description,
                                    null, false, false, 0, -1, date, "", 0));
            }
            else if (isBacklog)
            {
                DitRemote.GetInstance().AddBacklogTask(description);
            }
            else if (checkImport)
            {
                // This branch differs from the final branch only in passing 3 instead of 1.
                DitRemote.GetInstance().SaveTask(
                    new TaskContext(Server.Data.Enumerations.DitEnums.TaskTypeAction.Today, description,
                                    null, false, true, 3, -1, date, "", 0));
            }
            else
            {
                DitRemote.GetInstance().SaveTask(
                    new TaskContext(Server.Data.Enumerations.DitEnums.TaskTypeAction.Today, description,
                                    null, false, true, 1, -1, date, "", 0));
            }

            return description;
        }

        public ImportAndroidTasksProgressForm ProgressView
        {
            get;
            set;
        }

        public DoWorkEventArgs DoWorkEventArgs
        {
            get;
            set;
        }

        public void Execute()
        {
            ProgressView.ReportProgress(this._ProgresCounter, this.Localize("ImportingTasks"));

            Cursor lastCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                string parsedTask;
                foreach (string task in _Data)
                {
                    // Cancellation is checked before each line, so the line being saved when
                    // Cancel is pressed is finished first.
                    if (ProgressView.CancellationPending())
                    {
                        ProgressView.Cancel(DoWorkEventArgs);
                        break;
                    }

                    // Empty lines are skipped and not counted, so they advance neither the counter
                    // nor the bar.
                    if (!String.IsNullOrEmpty(task))
                    {
                        parsedTask = this.Parse(task);

                        ProgressView.ReportProgress(++_ProgresCounter, this.Localize("TasksImported") + parsedTask);
                    }
                }
            }
            finally
            {
                // The cursor saved before the loop is restored even if Parse throws.
                Cursor.Current = lastCursor;
            }
        }

        /// <summary>
        /// Snap binds this attribute to HandleErrorInterceptor in the bootstrapper.
        /// </summary>
        [HandleError]
        public void TestImport()
        {
            IAndroidImportClient client = new AndroidImportClient();
            _Data = client.Import("test.user@mail.example", "PIN_PLACEHOLDER");
           
            if (_Data != null && _Data.Count > 0)
            {
                var progressBox = new ImportAndroidTasksProgressForm(false, this, _Data);
                progressBox.ShowDialog();
            }
        }

        [HandleError]
        public void Import(string email, string pin)
        {
            IAndroidImportClient client = new AndroidImportClient();
            // A null result does nothing, and an empty list shows an info box. Otherwise the modal
            // dialog runs the import, and the parent window is refreshed once the dialog closes.
            _Data = client.Import(email, pin);

            if (_Data != null && _Data.Count > 0)
            {
                var progressBox = new ImportAndroidTasksProgressForm(false, this, _Data);
                progressBox.ShowDialog();   
                _ParentWindow.RefreshData();
            }
            else if(_Data != null && _Data.Count == 0)
            {
                ANcFactory.Instance().CreateInfoMessageBox("No data to import!");
            }
            
        }

        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }
    }
}
