// Stand-in for the NConstruct application framework (client): a grid of the objects of one
// type (a DataTable built from the type, columns designed from its attributes), with the
// selection helpers the windows use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NConstruct.Client.Controls.Core.TableControl.Utils;

namespace NConstruct.Client.Controls.Dx.Core.Controls
{
    /// <summary>
    /// Shows a list of objects; a row is found by its Id column.
    /// </summary>
    public class NcXtraGrid : UserControl, ISupportInitialize
    {
        #region Private members

        /// <summary>
        /// Row colours by ARGB value, shared by all grids until ClearColors.
        /// </summary>
        private static readonly Dictionary<int, Color> _Colors = new Dictionary<int, Color>();

        private readonly GridControl _GridControl;
        private readonly GridView _GridView;
        private Type _DataType;
        private DataTable _DataTable;

        #endregion

        #region Events

        /// <summary>
        /// Raised on a double click on a row.
        /// </summary>
        public event EventHandler RaiseNcGridControlDoubleClick;

        #endregion

        #region Constructor

        public NcXtraGrid()
        {
            _GridControl = new GridControl { Dock = DockStyle.Fill, Name = "_GridControl" };
            _GridView = new GridView(_GridControl) { Name = "_GridView" };
            _GridControl.MainView = _GridView;
            _GridControl.ViewCollection.Add(_GridView);
            foreach (Control child in _GridControl.Controls)
            {
                child.DoubleClick += (sender, e) =>
                                         {
                                             if (RaiseNcGridControlDoubleClick != null)
                                             {
                                                 RaiseNcGridControlDoubleClick(this, e);
                                             }
                                         };
            }
            Controls.Add(_GridControl);
        }

        #endregion

        #region Properties

        public GridView GridView
        {
            get { return _GridView; }
        }

        public GridControl GridControl
        {
            get { return _GridControl; }
        }

        public bool AllowMultiSelect
        {
            get { return _GridView.OptionsSelection.MultiSelect; }
            set { _GridView.OptionsSelection.MultiSelect = value; }
        }

        public bool IsEditable
        {
            get { return _GridView.OptionsBehavior.Editable; }
            set { _GridView.OptionsBehavior.Editable = value; }
        }

        public bool IsGroupableView
        {
            get { return _GridView.OptionsCustomization.AllowGroup; }
            set { _GridView.OptionsCustomization.AllowGroup = value; }
        }

        /// <summary>
        /// Rows per page; 0 shows all rows.
        /// </summary>
        public int RecordsPerPage { get; set; }

        public bool ShowAutoFilterRow
        {
            get { return _GridView.OptionsView.ShowAutoFilterRow; }
            set { _GridView.OptionsView.ShowAutoFilterRow = value; }
        }

        public bool ShowGroupPanel
        {
            get { return _GridView.OptionsView.ShowGroupPanel; }
            set { _GridView.OptionsView.ShowGroupPanel = value; }
        }

        public bool ShowStatusStrip { get; set; }

        public bool UseEmbeddedNavigator
        {
            get { return _GridControl.UseEmbeddedNavigator; }
            set { _GridControl.UseEmbeddedNavigator = value; }
        }

        #endregion

        #region Grid data

        /// <summary>
        /// Designs the columns for the type and shows the list.
        /// </summary>
        public void InitGrid(Type dataType, IList dataSource)
        {
            new GridColumnsBuilder(dataType, _GridView, _GridControl).DesignColumns();
            InitGridData(dataType, dataSource);
        }

        /// <summary>
        /// Shows the list in the designed columns.
        /// </summary>
        public void InitGridData(Type dataType, IList dataSource)
        {
            _DataType = dataType;
            _DataTable = DataTableUtils.GetInstance().GetDataTableFromType(dataType);
            DataTableUtils.GetInstance().FillDataTableWithRows(ref _DataTable, dataSource);
            _GridView.BeginDataUpdate();
            _GridControl.DataSource = _DataTable;
            _GridView.EndDataUpdate();
        }

        /// <summary>
        /// Sizes each visible column to its caption and the texts of its rows.
        /// </summary>
        public void BestFitColumns()
        {
            foreach (GridColumn column in _GridView.VisibleColumns)
            {
                int width = TextRenderer.MeasureText(column.GetCaption(), Font).Width;
                for (int rowHandle = 0; rowHandle < _GridView.RowCount; rowHandle++)
                {
                    width = Math.Max(width, TextRenderer.MeasureText(_GridView.GetRowCellDisplayText(rowHandle, column.FieldName) ?? String.Empty, Font).Width);
                }
                column.Width = width + 16;
            }
        }

        public void AddDataRow(object data)
        {
            _DataTable.Rows.Add(DataTableUtils.GetInstance().CreateDataRow(_DataTable, data, data.GetType()));
            _DataTable.AcceptChanges();
        }

        /// <summary>
        /// Replaces the values of the row with the object's Id.
        /// </summary>
        public void UpdateDataRow(object data)
        {
            DataRow row = FindRow(data);
            if (row == null)
            {
                return;
            }
            DataRow values = DataTableUtils.GetInstance().CreateDataRow(_DataTable, data, data.GetType());
            row.ItemArray = values.ItemArray;
            _DataTable.AcceptChanges();
        }

        /// <summary>
        /// Focuses the row with the object's Id.
        /// </summary>
        public void MakeRowVisible(object data)
        {
            DataRow row = FindRow(data);
            if (row == null)
            {
                return;
            }
            for (int rowHandle = 0; rowHandle < _GridView.RowCount; rowHandle++)
            {
                var rowView = _GridView.GetRow(rowHandle) as DataRowView;
                if (rowView != null && rowView.Row == row)
                {
                    _GridView.FocusedRowHandle = rowHandle;
                    return;
                }
            }
        }

        /// <summary>
        /// Selects the focused row only.
        /// </summary>
        public void SelectRow()
        {
            _GridView.ClearSelection();
            _GridView.SelectRow(_GridView.FocusedRowHandle);
        }

        public void SelectAll()
        {
            _GridView.SelectAll();
        }

        /// <summary>
        /// Removes the selected rows from the grid.
        /// </summary>
        public void RemoveDataGridViewRow()
        {
            foreach (DataRowView rowView in _GridView.GetSelectedDataRowsView())
            {
                rowView.Row.Delete();
            }
            _DataTable.AcceptChanges();
        }

        /// <summary>
        /// Lets the user pick several rows (Ctrl+click adds or removes a row).
        /// </summary>
        public void ShowCheckMarkMultiSelection(bool show)
        {
            _GridView.OptionsSelection.MultiSelect = show;
        }

        #endregion

        #region Selection

        /// <summary>
        /// Id of the first selected row, null when none is selected.
        /// </summary>
        public object GetSelectedObjectId()
        {
            DataRowView rowView = NcXtraGridManager.GetSelectedDataRowView(_GridView);
            return rowView == null ? null : rowView["Id"];
        }

        public IList GetSelectedIds()
        {
            var ids = new ArrayList();
            foreach (DataRowView rowView in _GridView.GetSelectedDataRowsView())
            {
                ids.Add(rowView["Id"]);
            }
            return ids;
        }

        /// <summary>
        /// The selected rows as objects of the grid's type.
        /// </summary>
        public IList GetSelectedObjects()
        {
            var objects = new ArrayList();
            var converter = new DataRowToPocoConverter(_DataTable);
            MethodInfo toPoco = typeof(DataRowToPocoConverter).GetMethod("ToPocoObject", new[] { typeof(DataRowView) }).MakeGenericMethod(_DataType);
            foreach (DataRowView rowView in _GridView.GetSelectedDataRowsView())
            {
                objects.Add(toPoco.Invoke(converter, new object[] { rowView }));
            }
            return objects;
        }

        #endregion

        #region Static members

        /// <summary>
        /// Forgets the row colours, so the next drawing takes the current ones.
        /// </summary>
        public static void ClearColors()
        {
            lock (_Colors)
            {
                _Colors.Clear();
            }
        }

        internal static Color GetColor(int argb)
        {
            lock (_Colors)
            {
                Color color;
                if (!_Colors.TryGetValue(argb, out color))
                {
                    color = Color.FromArgb(argb);
                    _Colors.Add(argb, color);
                }
                return color;
            }
        }

        /// <summary>
        /// Writes the row number into the row indicator.
        /// </summary>
        public static void OnCustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        #endregion

        #region ISupportInitialize Members

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion

        #region Private methods

        private DataRow FindRow(object data)
        {
            object id = data.GetType().GetProperty("Id").GetValue(data, null);
            foreach (DataRow row in _DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && Equals(Convert.ToString(row["Id"]), Convert.ToString(id)))
                {
                    return row;
                }
            }
            return null;
        }

        #endregion
    }
}
