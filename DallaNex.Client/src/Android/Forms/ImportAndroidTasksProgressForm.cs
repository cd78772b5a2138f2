/*
 * Shows a progress dialog for an Android task import and runs the import on the base form's
 * background worker. Process starts the worker. OnDoWork hands this form and the worker's
 * DoWorkEventArgs to the importer and calls Execute, and the importer then reports each imported
 * task back through ReportProgress. The form is its own processor, so CreateProcessor returns
 * this. The bar's maximum is the number of lines passed in, and it advances one step per report.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DallaNex.Client.Common.Extensions;
using log4net;
using NConstruct.Client.Common;
using NConstruct.Client.Controls.Dx.Core.Forms;
using NConstruct.Server.Common.Core.Localization;
using System.Collections.Generic;

namespace DallaNex.Client.Android.Forms
{
    public class ImportAndroidTasksProgressForm : ProgressForm, IProcessor
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(ImportAndroidTasksProgressForm));
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(ImportAndroidTasksProgressForm).Name);

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// When true, a successful run closes the dialog automatically.
        /// </summary>
        private bool _OnStart;

        private IAndroidTaskImporter _TaskImporter;
        private bool _Success;

        /// <summary>
        /// Only the count of data is used here; the importer reads the lines themselves from its
        /// own copy of the same list.
        /// </summary>
        public ImportAndroidTasksProgressForm(bool onStart, IAndroidTaskImporter parent, IList<string> data)
            : base(null)
        {
            _OnStart = onStart;
            _TaskImporter = parent;

            var dataCount = data.Count;

            InitializeComponent();
            
            LocalizeText();

            _ProcessProgressBarControl.Properties.Maximum = dataCount;
            _ProcessProgressBarControl.Properties.Step = 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportAndroidTasksProgressForm));
            ((System.ComponentModel.ISupportInitialize)(this._ProcessProgressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ProcessMarqueeProgressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DetailsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // _ProcessTitleLabel
            // 
            this._ProcessTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this._ProcessTitleLabel.Appearance.Options.UseFont = true;
            // 
            // _DescriptionLabel
            // 
            this._DescriptionLabel.Appearance.Options.UseTextOptions = true;
            this._DescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._DescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // _ProcessMarqueeProgressBarControl
            // 
            this._ProcessMarqueeProgressBarControl.EditValue = null;
            // 
            // _CurrentActionLabel
            // 
            this._CurrentActionLabel.Appearance.Options.UseTextOptions = true;
            this._CurrentActionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._CurrentActionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // ImportAndroidTasksProgressForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportAndroidTasksProgressForm";
            ((System.ComponentModel.ISupportInitialize)(this._ProcessProgressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ProcessMarqueeProgressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DetailsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);
        }

        private void LocalizeText()
        {
            _DescriptionLabel.Text = "LormeZo" +
                           "® Do It Tommorrow" +
                           "® import from Android is being performed. Please wait for the process to complete.\r\n" +
                           "In the case you want to cancel the process, please click the Cancel button and wait for " +
                           "the process to be canceled.";
            this.Text = "LormeZo" +
                        "® Do It Tommorrow" +
                        "® import from Android";
            
            _CloseButton.Text = this.Localize("Close");
            _CancelButton.Text = this.Localize("Cancel");

            _ResourceManager.ApplyLocalizationTo(_ProcessTitleLabel);
            _ResourceManager.ApplyLocalizationTo(_CurrentActionGroupBox);
            _ResourceManager.ApplyLocalizationTo(_ShowDetailsButton);
        }

        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }
        
        /// <summary>
        /// Called by the importer during Execute, and the values pass straight to the worker's
        /// ReportProgress.
        /// </summary>
        public void ReportProgress(int percentProgress, Object userState)
        {
            _Worker.ReportProgress(percentProgress, userState);
        }

        protected override void OnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The worker thread does not take the UI thread's culture, so it is set from the
                // application language before the importer looks up localized progress texts.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(NcApplication.GetTwoLetterISOLanguageName);
                
                // The importer needs both values before Execute runs: it reports through
                // ProgressView and keeps the event args.
                _TaskImporter.ProgressView = this;
                _TaskImporter.DoWorkEventArgs = e;
                _TaskImporter.Execute();

                _Success = true;
            }
            catch (Exception ex)
            {
                // Any exception ends the run as cancelled with a false result and sends a -1
                // progress report that carries the error text. The exception is then written to
                // the console and to the log.
                e.Result = false;

                e.Cancel = true;
                _Worker.ReportProgress(-1, 
                    "#LormeZo® Do It Tommorrow® import from Android failed due to an error. Error details: " +
                    Environment.NewLine + ex.Message);
                Console.WriteLine(ex);
                _Log.Error(ex);
            }
        }

        /// <summary>
        /// Marks a run as cancelled with a false result on the given event args.
        /// </summary>
        public void Cancel(DoWorkEventArgs e)
        {
            e.Cancel = true;
            e.Result = false;
        }

        public Boolean CancellationPending()
        {
            return _Worker.CancellationPending;
        }

        protected override IProcessor CreateProcessor(ProgressForm view, object data)
        {
            return this;
        }

        /// <summary>
        /// The dialog closes here only after a successful run that was started with onStart true.
        /// The importer passes false in both of its calls, so this does not close the dialog for
        /// them.
        /// </summary>
        protected override void AfterRunWorkerCompleted(RunWorkerCompletedEventArgs eventArgs)
        {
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
    }
}
