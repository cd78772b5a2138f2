/*
 * Asks what to delete when the user deletes a task made by a recurrence pattern: the whole series
 * (the pattern and its tasks), only this occurrence, or nothing. Yes, No and Cancel of a question
 * box give the three answers.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Forms
{
    public static class DeleteOccurrenceMessageBox
    {
        public enum DeleteOccurrenceResult
        {
            NoDelete,
            DeleteSeries,
            DeleteOccurence
        }

        /// <summary>
        /// Yes deletes the series, No only the occurrence; Cancel or closing the box deletes
        /// nothing.
        /// </summary>
        public static DeleteOccurrenceResult Ask()
        {
            DialogResult result = XtraMessageBox.Show(LocalizationManager.GetLocalizedText("DeleteOccurrenceQuestion"),
                                                      LocalizationManager.GetLocalizedText("Question"),
                                                      MessageBoxButtons.YesNoCancel,
                                                      MessageBoxIcon.Question);
            switch (result)
            {
                case DialogResult.Yes:
                    return DeleteOccurrenceResult.DeleteSeries;
                case DialogResult.No:
                    return DeleteOccurrenceResult.DeleteOccurence;
                default:
                    return DeleteOccurrenceResult.NoDelete;
            }
        }
    }
}
