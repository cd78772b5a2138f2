// Stand-in for the NConstruct application framework (client): selection and row colour helpers
// of grid views bound to DataTables.
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace NConstruct.Client.Controls.Dx.Core.Controls
{
    /// <summary>
    /// Reads the selected rows of a view as DataRowViews and colours rows.
    /// </summary>
    public static class NcXtraGridManager
    {
        /// <summary>
        /// Gives the row the background colour (an ARGB value) that the method picks for it; 0
        /// keeps the view's colour.
        /// </summary>
        public static void AssignRowColor(this GridView gridView, RowCellStyleEventArgs e, Func<DataRowView, int> colorizeMethod)
        {
            var rowView = gridView.GetRow(e.RowHandle) as DataRowView;
            if (rowView == null)
            {
                return;
            }
            int argb = colorizeMethod(rowView);
            if (argb != 0)
            {
                e.Appearance.BackColor = NcXtraGrid.GetColor(argb);
            }
        }

        /// <summary>
        /// The selected data rows (the focused one when none is selected).
        /// </summary>
        public static List<DataRowView> GetSelectedDataRowsView(this GridView gridView)
        {
            var rows = new List<DataRowView>();
            foreach (int rowHandle in gridView.GetSelectedRows())
            {
                var rowView = gridView.GetRow(rowHandle) as DataRowView;
                if (rowView != null)
                {
                    rows.Add(rowView);
                }
            }
            return rows;
        }

        /// <summary>
        /// The first selected data row, or null.
        /// </summary>
        public static DataRowView GetSelectedDataRowView(GridView gridView)
        {
            List<DataRowView> rows = GetSelectedDataRowsView(gridView);
            return rows.Count == 0 ? null : rows[0];
        }
    }
}
