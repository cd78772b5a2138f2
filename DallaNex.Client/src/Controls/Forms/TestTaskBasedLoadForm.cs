/*
 * Starts a five-second background task in the constructor that builds a TestInitData. After the
 * form loads, a BackgroundWorker's completion handler waits for that task and shows its Data in
 * the label, so loading overlaps with the wait.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DallaNex.Client.Controls.Forms
{
    [Obsolete]
    public partial class TestTaskBasedLoadForm : Form
    {
        private readonly BackgroundWorker _BackgroundWorker = new BackgroundWorker();
        private readonly Task<TestInitData> _Task;

        public TestTaskBasedLoadForm()
        {
            // StartNew runs this on a thread-pool thread, so the sleep overlaps with
            // InitializeComponent and loading.
            _Task = Task.Factory.StartNew(() =>
            {
                Console.WriteLine("Start getting data as a task on a different thread...");
                System.Threading.Thread.Sleep(5000);
                return new TestInitData("Nek podatek");
            });

            InitializeComponent();
            Load += OnFormLoad;
        }

        //load data here
        private void OnFormLoad(object sender, EventArgs e)
        {
            _BackgroundWorker.RunWorkerCompleted += OnBackgroundWorkerRunWorkerCompleted;
            _BackgroundWorker.RunWorkerAsync();
        }

        protected void OnBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                Console.WriteLine("InitializeComponent and Screen Completed, so waiting for the data now...");
                // Result blocks the UI thread until the task finishes, and rethrows a task failure
                // inside an AggregateException.
                var initData = _Task.Result;
                Console.WriteLine("And here is the data now: "+initData.Data);

                _DataLabel.Text = initData.Data;
            }
        }
    }
}
