/*
 * Counts the mail client's appointments while the form is built, then runs the import on the base
 * form's background worker. The form also serves as the processor that the sync manager uses to
 * report progress and check for cancellation. The constructor stores the appointments and their
 * count on the manager and sizes the progress bar to that count. Process starts the worker, and
 * OnDoWork gives the manager this form and the worker's event args. Success is recorded only if
 * the sync returns without throwing, and a successful run then either reloads the parent view or
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Controls.Forms;
using NConstruct.Client.Common;
using NConstruct.Client.Controls.Dx.Core;
using NConstruct.Client.Controls.Dx.Core.Forms;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Outlook
{
    public class OutlookImportProgressForm : ProgressForm, IProcessor
    {
        /// <summary>
        /// Selects the completion path: true closes the form after a successful run, false reloads
        /// the parent instead.
        /// </summary>
        private readonly bool _OnStart;
        private readonly WorkingDayForm _Parent;
        private static readonly log4net.ILog _Log = log4net.LogManager.GetLogger(typeof(OutlookImportProgressForm));
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof (OutlookImportProgressForm).Name);
        private OutlookManager _Synchronizer;
        /// <summary>
        /// Set only on the worker thread when the sync finishes without an exception, and read in
        /// AfterRunWorkerCompleted once the work is over.
        /// </summary>
        private bool _Success;
        private IContainer components;

        public OutlookImportProgressForm(WorkingDayForm parent, IClientUserSettings userSettings, OutlookManager outlookManager)
            : this(false, parent, userSettings, outlookManager)
        {
        }

        public OutlookImportProgressForm(bool onStart, WorkingDayForm parent, IClientUserSettings userSettings, OutlookManager outlookManager)
            : base((RemoteCall) null)
        {
            _OnStart = onStart;
            _Parent = parent;
            InitializeComponent();
            LocalizeText();

            _Synchronizer = outlookManager;
            // Appointments are read on the constructing thread, so the count is known before the
            // worker starts; for example, 40 appointments give a Maximum of 40, and each step of 1
            // advances one appointment.
            var appointments = _Synchronizer.GetAppointments();
            var count = appointments.Count;
            _Synchronizer.AppointmentsCount = count;
            _Synchronizer.Appointments = appointments;
            _Log.Info("IPM.Appointment Count = " + count);
            _ProcessProgressBarControl.Properties.Maximum = count;
            _ProcessProgressBarControl.Properties.Step = 1;
        }

        public OutlookManager Synchronizer
        {
            get { return _Synchronizer; }
            set { _Synchronizer = value; }
        }

        private void LocalizeText()
        {
            _CloseButton.Text = Localize("Close");
            _CancelButton.Text = Localize("Cancel");
            _ResourceManager.ApplyLocalizationTo(_DescriptionLabel);
            _ResourceManager.ApplyLocalizationTo(_ProcessTitleLabel);
            _ResourceManager.ApplyLocalizationTo(_CurrentActionGroupBox);
            _ResourceManager.ApplyLocalizationTo(_ShowDetailsButton);
        }
        
        protected string Localize(string key)
        { 
            return LocalizationManager.GetCommonLocalizedText(key);
        } 

        public void ReportProgress(int percentProgress, object userState)
        {
            _Worker.ReportProgress(percentProgress, userState);
        }

        protected override void OnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Worker threads do not take the UI thread's culture, so it is set here to keep
                // localized text produced during the sync in the application language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(NcApplication.GetTwoLetterISOLanguageName);
                _Synchronizer.ProgressView = this;
                _Synchronizer.DoWorkEventArgs = e;
                _Synchronizer.SynhronizeWithOutlook();
                _Success = true;
            }
            catch (Exception ex)
            {
                // Marks the run as failed, and _Success stays false, so completion neither reloads
                // the parent nor closes the form.
                e.Result = false;
                e.Cancel = true;

                var localizedText = LocalizationManager.GetLocalizedText("OutlookSynchronizationFailed");
                // Progress of -1 carries the "#"-prefixed message, which is the localized failure
                // text with the exception message on the next line.
                _Worker.ReportProgress(-1, "#" + localizedText + Environment.NewLine + ex.Message);
                Console.WriteLine(ex);
                _Log.Error(ex);
            }
        }

        public void Cancel(DoWorkEventArgs e)
        {
            e.Cancel = true;
            e.Result = false;
        }

        public bool CancellationPending()
        {
            return _Worker.CancellationPending;
        }

        /// <summary>
        /// Returning the form itself means the base's processor calls reach this form's own worker.
        /// </summary>
        protected override IProcessor CreateProcessor(ProgressForm view, object data)
        {
            return this;
        }

        protected override void AfterRunWorkerCompleted(RunWorkerCompletedEventArgs eventArgs)
        {
            if (_Success && !_OnStart)
            {
                _Parent.LoadAll();
            }
            
            if (_Success && _OnStart)
            {
                Close();
            }
        }

        protected override void CancelAsyncRemoteCall()
        {
        }

        public void Process()
        {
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
            ((ISupportInitialize) _ProcessProgressBarControl.Properties).BeginInit();
            ((ISupportInitialize) _ProcessMarqueeProgressBarControl.Properties).BeginInit();
            _CurrentActionGroupBox.SuspendLayout();
            ((ISupportInitialize) _DetailsMemoEdit.Properties).BeginInit();
            ((ISupportInitialize) repositoryItemProgressBar1).BeginInit();
            SuspendLayout();
            // 
            // _ProcessTitleLabel
            // 
            _ProcessTitleLabel.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            // 
            // _DescriptionLabel
            // 
            _DescriptionLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            _DescriptionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            // 
            // _ProcessMarqueeProgressBarControl
            // 
            _ProcessMarqueeProgressBarControl.EditValue = null;
            // 
            // _CurrentActionLabel
            // 
            _CurrentActionLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            _CurrentActionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            // 
            // OutlookImportProgressForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(664, 297);
            Name = "OutlookImportProgressForm";
            Text = "Importing Progress";
            ((ISupportInitialize) _ProcessProgressBarControl.Properties).EndInit();
            ((ISupportInitialize) _ProcessMarqueeProgressBarControl.Properties).EndInit();
            _CurrentActionGroupBox.ResumeLayout(false);
            ((ISupportInitialize) _DetailsMemoEdit.Properties).EndInit();
            ((ISupportInitialize) repositoryItemProgressBar1).EndInit();
            ResumeLayout(false);
        }
    }
}
