/*
 * Progress dialog of a two-way Outlook synchronisation. It runs the synchronizer on the base
 * form's background worker and is the progress view the synchronizer reports each step to. The
 * details list shows the reported texts. A successful run reloads the parent's data; a failed one
 * reports the error as the last step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using NConstruct.Client.Common;
using NConstruct.Client.Controls.Dx.Core.Forms;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Forms
{
    /// <summary>
    /// CreateProcessor hands the base form this instance, so starting the work, the synchronizer's
    /// step reports and the failure report all go through this form's single _Worker.
    /// </summary>
    public class OutlookSyncProgressForm : ProgressForm, IProcessor
    {
        private static readonly log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(OutlookSyncProgressForm));
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(OutlookSyncProgressForm).Name);
        private readonly WorkingDayForm _Parent;
        private readonly IOutlookSynchronizer _Synchronizer;
        /// <summary>
        /// Set on the worker thread when Synchronize returns without an exception.
        /// </summary>
        private bool _Success;
        private IContainer components;

        public OutlookSyncProgressForm(WorkingDayForm parent, IOutlookSynchronizer synchronizer)
            : base((RemoteCall) null)
        {
            _Parent = parent;
            _Synchronizer = synchronizer;
            InitializeComponent();
            // LocalizeText runs after InitializeComponent so that the localized texts are applied
            // after the designer has set its default texts.
            LocalizeText();
        }

        private void LocalizeText()
        {
            _CloseButton.Text = LocalizationManager.GetCommonLocalizedText("Close");
            _CancelButton.Text = LocalizationManager.GetCommonLocalizedText("Cancel");
            _ResourceManager.ApplyLocalizationTo(_DescriptionLabel);
            _ResourceManager.ApplyLocalizationTo(_ProcessTitleLabel);
        }

        public void ReportProgress(int percentProgress, object userState)
        {
            // The synchronizer calls this as its progress view from the worker thread; forwarding
            // to _Worker passes each step on through the worker's progress event.
            _Worker.ReportProgress(percentProgress, userState);
        }

        protected override void OnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The worker thread has its own UI culture, so it is set here to the application
                // language for texts localized on this thread.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(NcApplication.GetTwoLetterISOLanguageName);
                // Both properties must be set before Synchronize, which reports through this form
                // and receives the worker's event args.
                _Synchronizer.ProgressView = this;
                _Synchronizer.DoWorkEventArgs = e;
                _Synchronizer.Synchronize();
                // Reached only when Synchronize returns; AfterRunWorkerCompleted reads this flag
                // once the worker has finished.
                _Success = true;
            }
            catch (Exception ex)
            {
                e.Result = false;
                e.Cancel = true;
                var localizedText = LocalizationManager.GetLocalizedText("OutlookSynchronizationFailed");
                // The progress value is -1, and the text is "#", then the localized failure text,
                // then the exception message on a new line.
                _Worker.ReportProgress(-1, "#" + localizedText + Environment.NewLine + ex.Message);
                _Log.Error(ex);
            }
        }

        protected override IProcessor CreateProcessor(ProgressForm view, object data)
        {
            return this;
        }

        protected override void AfterRunWorkerCompleted(RunWorkerCompletedEventArgs eventArgs)
        {
            // A null parent is allowed and simply skips the reload.
            if (_Success && _Parent != null)
            {
                _Parent.LoadAll();
            }
        }

        protected override void CancelAsyncRemoteCall()
        {
        }

        public void Process()
        {
            // BackgroundWorker throws InvalidOperationException if this is called while the worker
            // is still busy.
            _Worker.RunWorkerAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // _ProcessTitleLabel
            // 
            _ProcessTitleLabel.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            _ProcessTitleLabel.Text = "Synchronizing with Outlook";
            // 
            // OutlookSyncProgressForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(664, 297);
            Name = "OutlookSyncProgressForm";
            Text = "Synchronization Progress";
            ResumeLayout(false);
        }
    }
}
