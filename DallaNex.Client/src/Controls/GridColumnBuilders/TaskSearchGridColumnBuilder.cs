/*
 * Handles a click on a hyperlink cell in the task search results by moving the enclosing day view
 * to the clicked task's working date. The click handler reads the first selected row and converts
 * it into a TaskSearchResultData. For a task that is not in the backlog, it walks up the control
 * tree to the WorkingDayForm and sets that form's navigator date. The constructors only forward to
 * the base builder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DallaNex.Client.Controls.Forms;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Data.Core.Entity;
using DallaNex.Server.Data.DallaNex.DTO;

namespace DallaNex.Client.Controls.GridColumnBuilders
{
    /// <summary>
    /// Creates Grid Column at runtime
    /// </summary>
    public class TaskSearchGridColumnBuilder : GridColumnsBuilder
    {
        public TaskSearchGridColumnBuilder(Type dataType, GridView gridView, GridControl gridControl, SortedDictionary<int, EntityAttributesData> sortedDictionary)
            : base(dataType, gridView, gridControl, sortedDictionary)
        {
        }

        public TaskSearchGridColumnBuilder(Type dataType, GridView gridView, GridControl gridControl)
            : base(dataType, gridView, gridControl)
        {
        }

        public TaskSearchGridColumnBuilder(Type dataType, GridView gridView, GridControl gridControl, bool createSortOrderButtons)
            : base(dataType, gridView, gridControl, createSortOrderButtons)
        {
        }

        public TaskSearchGridColumnBuilder(Type dataType, GridView gridView, GridControl gridControl, bool createSortOrderButtons, IEnumerable<KeyValuePair<string, IList>> manyToOneDataSourcesMap)
            : base(dataType, gridView, gridControl, createSortOrderButtons, manyToOneDataSourcesMap)
        {
        }

        /// <summary>
        /// The sender is the in-place hyperlink editor, whose Parent is cast to GridControl, and
        /// any other parent raises InvalidCastException. The grid is disabled while the row is
        /// resolved, so it takes no input until the navigation is done.
        /// </summary>
        protected override void OnHyperLinkEditClick(object sender, EventArgs e)
        {
            HyperLinkEdit editor = (HyperLinkEdit)sender;
            GridControl grid = (GridControl)editor.Parent;
            
            grid.Enabled = false;

            // Only the first selected row is used, and when nothing is selected the grid is only
            // re-enabled.
            int[] selectedRowOffsets = ((GridView)grid.MainView).GetSelectedRows();
            if (selectedRowOffsets.Length > 0)
            {
                // check for NewItemRow
                if (selectedRowOffsets[0] == -1)
                {
                    grid.Enabled = true;
                    return;
                }

                // get DataSource and navigate to the right WorkingDate
                DataRowView selectedDataRow = (DataRowView)grid.MainView.GetRow(selectedRowOffsets[0]);
                // The converter maps the row's columns from the bound DataTable onto the result
                // object, so the grid's DataSource must be a DataTable.
                TaskSearchResultData result = new DataRowToPocoConverter((DataTable)grid.DataSource).ToPocoObject<TaskSearchResultData>(selectedDataRow);

                // Backlog tasks leave the navigator date unchanged, and only the grid is
                // re-enabled.
                if (!result.IsBacklogTask())
                {
                    WorkingDayForm parent = this.FindParentForm(grid);
                    parent.DateNavigatorDate = result.WorkingDate;
                }
            }

            grid.Enabled = true;
        }

        /// <summary>
        /// Walks the Parent links upward, starting from the control's parent, and returns the
        /// nearest WorkingDayForm. It returns null once the top of the chain is reached, and the
        /// control passed in is never tested itself.
        /// </summary>
        private WorkingDayForm FindParentForm(Control control)
        {
            if (control.Parent is WorkingDayForm)
                return (WorkingDayForm)control.Parent;

            if (control.Parent != null)
                return FindParentForm(control.Parent);

            return null;
        }
    }
}
