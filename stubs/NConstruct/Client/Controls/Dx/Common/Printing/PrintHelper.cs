// Stand-in for the NConstruct application framework (client): the print preview of a grid on
// the paper the user has chosen.
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace NConstruct.Client.Controls.Dx.Common.Printing
{
    /// <summary>
    /// Print preview of a grid's rows; the user prints from the preview.
    /// </summary>
    public static class PrintHelper
    {
        public static void ShowPreview(GridControl gridControl)
        {
            gridControl.ShowPrintPreview();
        }

        /// <summary>
        /// The preview on paper of the given kind, when the printer has it.
        /// </summary>
        public static void ShowPreview(GridControl gridControl, PaperKind paperKind)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                // Without a printer there is no paper to choose; the grid's own page preview shows.
                gridControl.ShowPrintPreview();
                return;
            }
            using (PrintDocument document = gridControl.CreatePrintDocument())
            using (var dialog = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
            {
                PaperSize paperSize = document.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == paperKind);
                if (paperSize != null)
                {
                    document.DefaultPageSettings.PaperSize = paperSize;
                }
                dialog.ShowDialog(gridControl.FindForm());
            }
        }
    }
}
