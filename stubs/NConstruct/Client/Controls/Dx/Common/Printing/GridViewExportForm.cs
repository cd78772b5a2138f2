// Stand-in for the NConstruct application framework (client): the export window of a grid: the
// user picks a format and a file, and the grid view writes its visible rows there.
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using NConstruct.Server.Common.Core.Localization;

namespace NConstruct.Client.Controls.Dx.Common.Printing
{
    /// <summary>
    /// Exports a grid view to an Excel (XLS), CSV, HTML or text file.
    /// </summary>
    public class GridViewExportForm : Form
    {
        #region Private members

        private static readonly string[] _Formats = { "Excel (*.xls)|*.xls", "CSV (*.csv)|*.csv", "HTML (*.html)|*.html", "Text (*.txt)|*.txt" };

        private readonly GridView _GridView;
        private readonly string _Title;
        private readonly ComboBox _FormatComboBox;

        #endregion

        #region Constructor

        public GridViewExportForm(GridView gridView, string title)
        {
            _GridView = gridView;
            _Title = title;
            Text = LocalizationManager.GetLocalizedText("Export") + " - " + title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 90);

            _FormatComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 12, Top = 14, Width = 296 };
            foreach (string format in _Formats)
            {
                _FormatComboBox.Items.Add(format.Split('|')[0]);
            }
            _FormatComboBox.SelectedIndex = 0;
            var exportButton = new Button { Text = LocalizationManager.GetLocalizedText("Export"), Left = 132, Top = 52, Width = 85 };
            var closeButton = new Button { Text = LocalizationManager.GetLocalizedText("Close"), Left = 223, Top = 52, Width = 85, DialogResult = DialogResult.Cancel };
            exportButton.Click += OnExportClick;
            Controls.AddRange(new Control[] { _FormatComboBox, exportButton, closeButton });
            AcceptButton = exportButton;
            CancelButton = closeButton;
        }

        #endregion

        #region Public methods

        public static void Show(GridView gridView, string title)
        {
            using (var form = new GridViewExportForm(gridView, title))
            {
                form.ShowDialog();
            }
        }

        #endregion

        #region Private methods

        private void OnExportClick(object sender, EventArgs e)
        {
            int format = _FormatComboBox.SelectedIndex;
            using (var dialog = new SaveFileDialog { Filter = _Formats[format], FileName = _Title })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                switch (format)
                {
                    case 0:
                        _GridView.ExportToXls(dialog.FileName);
                        break;
                    case 1:
                        _GridView.ExportToCsv(dialog.FileName);
                        break;
                    case 2:
                        _GridView.ExportToHtml(dialog.FileName);
                        break;
                    default:
                        _GridView.ExportToText(dialog.FileName);
                        break;
                }
                MessageBox.Show(this, dialog.FileName, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        #endregion
    }
}
