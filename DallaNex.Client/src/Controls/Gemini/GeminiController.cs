/*
 * Opens the form that adds an issue-tracker task for a task summary. It uses credentials saved as
 * Gemini.xml in the working folder or, when none can be restored, asks the user to log in first.
 * The generic overload reads the selected grid row, converts it to an object of the requested type
 * and hands it to the other overload. The grid view and grid control given to the constructor are
 * only used for that conversion.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DallaNex.Client.Common;
using DallaNex.Client.Properties;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Data.Core.Entity;
using NConstruct.Client.Controls.Dx.Core.Controls;

namespace DallaNex.Client.Controls.Gemini
{
    public class GeminiController
    {
        public const string GeminiFileName = "Gemini.xml";
        private readonly GridView _GridView;
        private readonly GridControl _GridControl;

        public GeminiController(GridView gridView, GridControl gridControl)
        {
            _GridView = gridView;
            _GridControl = gridControl;
        }

        public void OpenAddGeminiTask(ITaskSummary data)
        {
            string ditWorkingFolder = DitStaticInfo.GetDitWorkingFolder();
            GeminiCredentials geminiCredentials =
                GeminiCredentials.RestoreFromXml(string.Format("{0}{1}{2}", ditWorkingFolder, Path.DirectorySeparatorChar, GeminiFileName));
            // A null result means no saved credentials were restored, so the user must log in. The
            // add form opens only if the modal login succeeds; otherwise nothing is shown.
            if (geminiCredentials == null)
            {
                LoginForm loginForm = new LoginForm(Resources.login);
                LoginPresenter loginPresenter = new LoginPresenter(loginForm);
                loginForm.ShowDialog();
                if (loginPresenter.IsLoginSuccessful)
                {
                    AddGeminiTaskSimpleForm addGeminiTaskSimpleForm = new AddGeminiTaskSimpleForm(
                        loginPresenter.ServiceManager,
                        loginPresenter.User,
                        data);
                    addGeminiTaskSimpleForm.Show();
                }
            }
            else
            {
                // The splash screen covers only the building of the form from saved credentials.
                // It is stopped once Show returns, because Show does not block.
                NcSplashScreen.Start();
                AddGeminiTaskSimpleForm addGeminiTaskSimpleForm =
                    new AddGeminiTaskSimpleForm(geminiCredentials, data);
                addGeminiTaskSimpleForm.Show();
                NcSplashScreen.Stop();
            }
        }

        public void OpenAddGeminiTask<T>() where T : new()
        {
            DataRowView dataRowView = NcXtraGridManager.GetSelectedDataRowView(_GridView);
            // Rows with an Id of zero or less are skipped, so nothing opens for them; the cast
            // expects the Id column to hold an int. T must also implement ITaskSummary, or the
            // cast on the next call throws.
            if (dataRowView != null && (int) dataRowView["Id"] > 0)
            {
                T data = (T) new DataRowToPocoConverter((DataTable) _GridControl.DataSource).ToPocoObject<T>(dataRowView);
                OpenAddGeminiTask((ITaskSummary) data);
            }
        }
    }
}
