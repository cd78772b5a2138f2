/*
 * Runs an Archivist on a BackgroundWorker behind a progress window and reports how the run went.
 * The constructor sizes the progress bar to one step per task plus one per action recurrence.
 * Process starts the worker. OnDoWork then sets the UI culture on the worker thread, gives the
 * Archivist this form as its progress view along with the DoWorkEventArgs, and calls Execute. The
 * Archivist talks back through ReportProgress, CancellationPending and Cancel. A failure is
 * reported as progress -1 with a message and logged; a successful startup run closes the window
 * itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Windows.Forms;

using DallaNex.Client.Common;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Common.Extensions;

using NConstruct.Server.Common.Core.Localization;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using log4net;
using NConstruct.Client.Controls.Dx.Core.Forms;
using NConstruct.Client.Common;

namespace DallaNex.Client.Controls.Forms
{
    /// <summary>
    /// Acts as its own IProcessor: CreateProcessor returns this, so the base form's processing
    /// calls land on Process here.
    /// </summary>
    public class ArchiveProgressForm : ProgressForm, IProcessor
    {
        /// <summary>
        /// True when archiving runs at startup; only then does a successful run close the window
        /// automatically.
        /// </summary>
        private readonly bool _OnStart;
        private readonly Archivist _Archivist;
        /// <summary>
        /// Set on the worker thread once Execute returns without throwing, and read in
        /// AfterRunWorkerCompleted; stays false after a failure.
        /// </summary>
        private bool _Success;

        public ArchiveProgressForm(bool onStart, Archivist parent,IList<TasksEntity> data, IList<ActionRecurrencesEntity> actionRecurrencesData)
            : base(null)
        {
            _OnStart = onStart;
            _Archivist = parent;

            // Example: 40 tasks and 10 action recurrences give a maximum of 50 with step 1, so
            // each archived item moves the bar one unit.
            var maxCount = data.Count + actionRecurrencesData.Count;

            InitializeComponent();
            LocalizeText();
            _ProcessProgressBarControl.Properties.Maximum = maxCount;
            _ProcessProgressBarControl.Properties.Step = 1;
        }

        #region Private members

        private void LocalizeText()
        {
            Text = LocalizeFromForm("Text");
            _ResourceManager.ApplyLocalizationTo(_DescriptionLabel);
            _CloseButton.Text = Localize("Close");
            _CancelButton.Text = Localize("Cancel");
            _ResourceManager.ApplyLocalizationTo(_ProcessTitleLabel);
            _ResourceManager.ApplyLocalizationTo(_CurrentActionGroupBox);
            _ResourceManager.ApplyLocalizationTo(_ShowDetailsButton);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the manager is ready when
        /// LocalizeText is called from the constructor.
        /// </summary>
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(ArchiveProgressForm).Name);

        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key); 
        }

        #endregion
        #region Internal members

        /// <summary>
        /// Called by the Archivist from the worker thread; BackgroundWorker raises ProgressChanged
        /// for the form from there.
        /// </summary>
        public void ReportProgress(int percentProgress, object userState)
        {
            _Worker.ReportProgress(percentProgress, userState);
        }

        protected override void OnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Worker threads do not inherit the UI thread's culture, so it is set here to make
                // resource lookups during Execute use the application's language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(NcApplication.GetTwoLetterISOLanguageName);
                _Archivist.ProgressView = this;
                _Archivist.DoWorkEventArgs = e;
                _Archivist.Execute();
                _Success = true;
            }
            catch (Exception ex)
            {
                // Marks the run as cancelled; _Success stays false, so the window stays open to
                // show the error.
                e.Result = false;
                e.Cancel = true;

                // Reports -1 instead of a count and carries the exception message as userState.
                _Worker.ReportProgress(-1, (@"#LormeZo® Do It Tommorrow® archiving failed due to an error. Error details: " + Environment.NewLine + ex.Message));
                Console.WriteLine(ex);
                _Log.Error(ex);
                return;
            }
        }

        /// <summary>
        /// Called by the Archivist with the DoWorkEventArgs it was given, to end the run as
        /// cancelled without a failure message.
        /// </summary>
        public void Cancel(DoWorkEventArgs e)
        {
            e.Cancel = true;
            e.Result = false;
        }

        public bool CancellationPending()
        {
            // Polled by the Archivist; becomes true once CancelAsync has been requested on the
            // worker.
            return _Worker.CancellationPending;
        }

        #endregion

        #region Overrides ProgressForm

        protected override IProcessor CreateProcessor(ProgressForm view, object data)
        {
            return this;
        }

        protected override void AfterRunWorkerCompleted(RunWorkerCompletedEventArgs eventArgs)
        {
            // A manual run or a failed startup run leaves the window open so the user can read the
            // outcome.
            if (_Success && _OnStart)
            {
                Close();
            }
        }

        protected override void CancelAsyncRemoteCall()
        {
        }

        #endregion

        #region IProcessor Members

        public void Process()
        {
            // RunWorkerAsync throws while the worker is busy, so Process must not be called again
            // before the run completes.
            _Worker.RunWorkerAsync();
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchiveProgressForm));
            ((System.ComponentModel.ISupportInitialize)(this._ProcessProgressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ProcessMarqueeProgressBarControl.Properties)).BeginInit();
            this._CurrentActionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DetailsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // _ProcessTitleLabel
            // 
            this._ProcessTitleLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_ProcessTitleLabel.Appearance.Font")));
            // 
            // _DescriptionLabel
            // 
            this._DescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._DescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // _ProcessMarqueeProgressBarControl
            // 
            resources.ApplyResources(this._ProcessMarqueeProgressBarControl, "_ProcessMarqueeProgressBarControl");
            // 
            // _CurrentActionLabel
            // 
            this._CurrentActionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._CurrentActionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // ArchiveProgressForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ArchiveProgressForm";
            ((System.ComponentModel.ISupportInitialize)(this._ProcessProgressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ProcessMarqueeProgressBarControl.Properties)).EndInit();
            this._CurrentActionGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DetailsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;

        private static readonly ILog _Log = LogManager.GetLogger(typeof(ArchiveProgressForm));
    }
}
