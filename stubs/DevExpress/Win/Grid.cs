/*
 * Stand-in for DevExpress (DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid): a grid
 * control that shows the rows of its DataSource (DataTable, DataView or list) in a
 * DataGridView in virtual mode. The view keeps the DevExpress row model itself: row handles,
 * the new-item row (InitNewRow), in-place editors made from the columns' repository items,
 * posting of edited rows through ValidateRow, RowCellStyle and format conditions, selection,
 * layout XML, printing and export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	/// <summary>
	/// Imitates the grid types and models rows and columns in its own code. Format conditions test
	/// a cell value against their operands. The grid control holds a main view and an optional
	/// navigator, and feeds it key, mouse and print calls. Columns keep their visible positions
	/// renumbered 0, 1, 2 through their collection, and every change is reported back to the owning
	/// view.
	/// </summary>
	public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

	/// <summary>Gives rows, or cells of a column, an appearance when the column's value meets a condition.</summary>
	public class StyleFormatCondition
	{
		public StyleFormatCondition() { Appearance = new AppearanceObject(); }

		/// <summary>
		/// The tag argument is dropped in this stub, while DevExpress keeps it in the condition's
		/// Tag property.
		/// </summary>
		public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) : this()
		{
			Condition = condition;
			Column = column;
			Value1 = value1;
		}

		public FormatConditionEnum Condition { get; set; }
		public GridColumn Column { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }
		public bool ApplyToRow { get; set; }
		public AppearanceObject Appearance { get; private set; }

		/// <summary>True when the value meets the condition.</summary>
		public bool Matches(object value)
		{
			if (value == DBNull.Value) value = null;
			int compare;
			switch (Condition)
			{
				case FormatConditionEnum.Equal: return DataHelper.ValuesEqual(value, Value1);
				case FormatConditionEnum.NotEqual: return !DataHelper.ValuesEqual(value, Value1);
				case FormatConditionEnum.Less: return Compare(value, Value1, out compare) && compare < 0;
				case FormatConditionEnum.LessOrEqual: return Compare(value, Value1, out compare) && compare <= 0;
				case FormatConditionEnum.Greater: return Compare(value, Value1, out compare) && compare > 0;
				case FormatConditionEnum.GreaterOrEqual: return Compare(value, Value1, out compare) && compare >= 0;
				case FormatConditionEnum.Between:
				case FormatConditionEnum.NotBetween:
					int low, high;
					bool inside = Compare(value, Value1, out low) && Compare(value, Value2, out high) && low >= 0 && high <= 0;
					return Condition == FormatConditionEnum.Between ? inside : !inside;
				// None and Expression never match in this stub, whereas DevExpress evaluates the
				// condition's expression text for Expression.
				default: return false;
			}
		}

		private static bool Compare(object value, object other, out int result)
		{
			result = 0;
			if (value == null || other == null) return false;
			try
			{
				result = Convert.ToDecimal(value).CompareTo(Convert.ToDecimal(other));
			}
			catch (Exception)
			{
				result = string.Compare(value.ToString(), other.ToString(), StringComparison.CurrentCulture);
			}
			return true;
		}
	}

	public class StyleFormatConditionCollection : System.Collections.ObjectModel.Collection<StyleFormatCondition>
	{
	}

	public class ViewRepositoryCollection : System.Collections.ObjectModel.Collection<BaseView>
	{
		public void AddRange(BaseView[] views)
		{
			foreach (var view in views) Add(view);
		}
	}

	/// <summary>Buttons under the grid to add and remove rows.</summary>
	public class ControlNavigator : FlowLayoutPanel
	{
		public event NavigatorButtonClickEventHandler ButtonClick;

		/// <summary>
		/// Only Append and Remove buttons exist in this stub, while the DevExpress embedded
		/// navigator also has buttons to move between rows and to edit, end or cancel an edit.
		/// </summary>
		internal ControlNavigator(GridControl owner)
		{
			Dock = DockStyle.Bottom;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			AddButton("+", NavigatorButtonType.Append, owner);
			AddButton("-", NavigatorButtonType.Remove, owner);
		}

		private void AddButton(string text, NavigatorButtonType type, GridControl owner)
		{
			var button = new Button { Text = text, Width = 24, Height = 22, Margin = new Padding(1) };
			button.Click += delegate
			{
				var args = new NavigatorButtonClickEventArgs(new NavigatorButton(type));
				if (ButtonClick != null) ButtonClick(this, args);
				var view = owner.MainView as GridView;
				if (args.Handled || view == null) return;
				if (type == NavigatorButtonType.Append) view.AddNewRow();
				else view.DeleteSelectedRows();
			};
			Controls.Add(button);
		}
	}

	/// <summary>The grid control: shows its MainView over a DataGridView.</summary>
	public class GridControl : UserControl, ISupportInitialize
	{
		public const int InvalidRowHandle = int.MinValue;
		public const int NewItemRowHandle = int.MinValue + 1;

		private object _DataSource;
		private BaseView _MainView;
		private ControlNavigator _Navigator;

		public GridControl()
		{
			Grid = new GridDataGridView(this) { Dock = DockStyle.Fill };
			Grid.BindingContext = new BindingContext();
			FilterBox = new TextBox { Dock = DockStyle.Top, Visible = false };
			Controls.Add(Grid);
			Controls.Add(FilterBox);
			Grid.BringToFront();
			ViewCollection = new ViewRepositoryCollection();
			RepositoryItems = new RepositoryItemCollection();
		}

		internal GridDataGridView Grid { get; private set; }
		internal TextBox FilterBox { get; private set; }
		public ViewRepositoryCollection ViewCollection { get; private set; }
		public RepositoryItemCollection RepositoryItems { get; private set; }

		public object DataSource
		{
			get { return _DataSource; }
			set
			{
				_DataSource = value;
				if (_MainView != null) _MainView.OnDataSourceChanged();
			}
		}

		public BaseView MainView
		{
			get { return _MainView; }
			set
			{
				_MainView = value;
				if (value == null) return;
				if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
				value.GridControl = this;
			}
		}

		/// <summary>
		/// Setting FocusedView is ignored in this stub and the getter always returns MainView,
		/// unlike DevExpress, where the focused view can be a detail view.
		/// </summary>
		public BaseView FocusedView { get { return _MainView; } set { } }

		public bool UseEmbeddedNavigator
		{
			get { return _Navigator != null && _Navigator.Visible; }
			set
			{
				if (value) EmbeddedNavigator.Visible = true;
				else if (_Navigator != null) _Navigator.Visible = false;
			}
		}

		public ControlNavigator EmbeddedNavigator
		{
			get
			{
				if (_Navigator == null)
				{
					_Navigator = new ControlNavigator(this) { Visible = false };
					Controls.Add(_Navigator);
					Grid.BringToFront();
				}
				return _Navigator;
			}
		}

		public void BeginInit() { }

		public void EndInit()
		{
			if (_MainView != null) _MainView.OnDataSourceChanged();
		}

		/// <summary>Reads the rows of the data source again.</summary>
		public void RefreshDataSource()
		{
			if (_MainView != null) _MainView.RefreshData();
		}

		public void ShowPrintPreview()
		{
			int next = 0;
			var view = _MainView as GridView;
			if (view != null) DevExpress.XtraPrinting.PagePreviewForm.ShowPages(Name, new Size(850, 1100), (graphics, page) => (next = view.PrintRows(graphics, new Rectangle(100, 100, 650, 900), next)) >= 0, CreatePrintDocument, true);
		}

		/// <summary>A document that prints the view's rows, page after page.</summary>
		public PrintDocument CreatePrintDocument()
		{
			var document = new PrintDocument { DocumentName = Name };
			int next = 0;
			document.BeginPrint += delegate { next = 0; };
			document.PrintPage += (s, e) =>
			{
				var view = _MainView as GridView;
				next = view == null ? -1 : view.PrintRows(e.Graphics, e.MarginBounds, next);
				e.HasMorePages = next >= 0;
			};
			return document;
		}

		/// <summary>Keys pressed in the grid or its open editor; raised after KeyDown unless handled.</summary>
		public event KeyEventHandler ProcessGridKey;

		internal void RaiseKeyDown(KeyEventArgs e)
		{
			OnKeyDown(e);
			if (!e.Handled && ProcessGridKey != null) ProcessGridKey(this, e);
		}

		internal void RaiseMouseUp(MouseEventArgs e) { OnMouseUp(e); }

		internal void RaiseKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }
	}

	/// <summary>The DataGridView under a grid control; hands keys to the view first.</summary>
	internal class GridDataGridView : DataGridView
	{
		private readonly GridControl _Owner;

		public GridDataGridView(GridControl owner)
		{
			_Owner = owner;
			VirtualMode = true;
			ReadOnly = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			AutoGenerateColumns = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			BackgroundColor = SystemColors.Window;
			RowHeadersWidth = 24;
			MouseUp += (s, e) => _Owner.RaiseMouseUp(e);
		}

		internal GridView View { get { return _Owner.MainView as GridView; } }

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			_Owner.RaiseKeyDown(e);
			if (e.Handled) return true;
			if (View != null && View.ProcessGridKey(e.KeyData)) return true;
			return base.ProcessDataGridViewKey(e);
		}

		/// <summary>Mono's DataGridView clears the selection when its handle is made; rows selected
		/// in code before the grid is shown stay selected.</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			var selected = SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
			base.OnHandleCreated(e);
			foreach (int index in selected) Rows[index].Selected = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			_Owner.RaiseKeyPress(e);
			if (!e.Handled && View != null && !char.IsControl(e.KeyChar)) View.ShowEditorWithText(e.KeyChar.ToString());
			base.OnKeyPress(e);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public OptionsColumn()
		{
			ShowCaption = true;
			AllowEdit = true;
			AllowMove = true;
			AllowSize = true;
		}

		public bool ShowCaption { get; set; }
		public bool AllowEdit { get; set; }
		public DefaultBoolean AllowGroup { get; set; }
		public bool AllowMove { get; set; }
		public bool AllowSize { get; set; }
		public DefaultBoolean AllowSort { get; set; }
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
	}

	public class OptionsColumnFilter
	{
		public OptionsColumnFilter() { AllowFilter = true; }

		public bool AllowFilter { get; set; }
	}

	/// <summary>A column of a grid view, bound to the data by FieldName.</summary>
	public class GridColumn : Component
	{
		private string _Caption = string.Empty;
		private bool _Visible;
		private int _VisibleIndex = -1;
		private int _Width = 75;
		private ColumnSortOrder _SortOrder;
		private int _GroupIndex = -1;
		private RepositoryItem _ColumnEdit;

		public GridColumn()
		{
			OptionsColumn = new OptionsColumn();
			OptionsFilter = new OptionsColumnFilter();
			AppearanceCell = new AppearanceObject();
			DisplayFormat = new FormatInfo();
			FieldName = string.Empty;
			SortIndex = -1;
		}

		public string FieldName { get; set; }
		public string Name { get; set; }
		public int ImageIndex { get; set; }
		public StringAlignment ImageAlignment { get; set; }
		public int MinWidth { get; set; }
		public int SortIndex { get; set; }
		public OptionsColumn OptionsColumn { get; private set; }
		public OptionsColumnFilter OptionsFilter { get; private set; }
		public AppearanceObject AppearanceCell { get; private set; }
		public FormatInfo DisplayFormat { get; private set; }

		/// <summary>The view the column belongs to.</summary>
		public GridView View { get; internal set; }

		public string Caption { get { return _Caption; } set { _Caption = value ?? string.Empty; Changed(); } }

		public string GetCaption()
		{
			return string.IsNullOrEmpty(_Caption) ? System.Text.RegularExpressions.Regex.Replace(FieldName, "(?<=[a-z])(?=[A-Z])", " ") : _Caption;
		}

		public int Width { get { return _Width; } set { _Width = value; Changed(); } }

		public RepositoryItem ColumnEdit { get { return _ColumnEdit; } set { _ColumnEdit = value; Changed(); } }

		public ColumnSortOrder SortOrder
		{
			get { return _SortOrder; }
			set
			{
				_SortOrder = value;
				if (value != ColumnSortOrder.None && SortIndex < 0) SortIndex = View == null ? 0 : View.Columns.Count(c => c.SortOrder != ColumnSortOrder.None) - 1;
				Changed();
			}
		}

		public int GroupIndex { get { return _GroupIndex; } set { _GroupIndex = value; Changed(); } }

		/// <summary>Visible columns are shown in VisibleIndex order; making a column visible puts it last.</summary>
		public bool Visible
		{
			get { return _Visible; }
			set
			{
				if (_Visible == value) return;
				if (View == null) { _Visible = value; return; }
				View.Columns.MoveVisible(this, value ? int.MaxValue : -1);
			}
		}

		public int VisibleIndex
		{
			get { return _VisibleIndex; }
			set
			{
				if (View == null) { _VisibleIndex = value; _Visible = value >= 0; return; }
				View.Columns.MoveVisible(this, value);
			}
		}

		internal void SetVisibleIndex(int index) { _VisibleIndex = index; _Visible = index >= 0; }

		private void Changed()
		{
			if (View != null) View.OnColumnsChanged();
		}
	}

	/// <summary>The columns of a view, found by field name with the indexer.</summary>
	public class GridColumnCollection : IEnumerable<GridColumn>
	{
		private readonly List<GridColumn> _Columns = new List<GridColumn>();
		private readonly GridView _View;

		internal GridColumnCollection(GridView view) { _View = view; }

		public int Count { get { return _Columns.Count; } }

		public GridColumn this[int index] { get { return _Columns[index]; } }

		public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

		public GridColumn ColumnByFieldName(string fieldName)
		{
			return _Columns.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
		}

		public void Add(GridColumn column)
		{
			column.View = _View;
			_Columns.Add(column);
			Renumber();
			_View.OnColumnsChanged();
		}

		public void AddRange(GridColumn[] columns)
		{
			foreach (var column in columns)
			{
				column.View = _View;
				_Columns.Add(column);
			}
			Renumber();
			_View.OnColumnsChanged();
		}

		/// <summary>Adds a hidden column for a field.</summary>
		public GridColumn AddField(string fieldName)
		{
			var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
			Add(column);
			return column;
		}

		public void Clear()
		{
			foreach (var column in _Columns) column.View = null;
			_Columns.Clear();
			_View.OnColumnsChanged();
		}

		public IEnumerator<GridColumn> GetEnumerator() { return _Columns.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		internal List<GridColumn> VisibleInOrder() { return _Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList(); }

		/// <summary>Moves a column to a position among the visible columns (-1 hides it) and numbers the
		/// visible columns 0, 1, 2...</summary>
		internal void MoveVisible(GridColumn column, int index)
		{
			var visible = VisibleInOrder();
			visible.Remove(column);
			column.SetVisibleIndex(-1);
			if (index >= 0) visible.Insert(Math.Min(index, visible.Count), column);
			for (int i = 0; i < visible.Count; i++) visible[i].SetVisibleIndex(i);
			_View.OnColumnsChanged();
		}

		private void Renumber()
		{
			var visible = _Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();
			foreach (var column in _Columns) column.SetVisibleIndex(-1);
			for (int i = 0; i < visible.Count; i++) visible[i].SetVisibleIndex(i);
		}
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	/// <summary>A view of a grid control's data.</summary>
	public abstract class BaseView : Component, ISupportInitialize
	{
		private GridControl _GridControl;

		public string Name { get; set; }
		public string ViewCaption { get; set; }

		public GridControl GridControl
		{
			get { return _GridControl; }
			set
			{
				if (_GridControl == value) return;
				_GridControl = value;
				if (value != null)
				{
					if (value.MainView != this) value.MainView = this;
					OnGridControlAttached();
				}
			}
		}

		public abstract int RowCount { get; }

		public abstract object GetRow(int rowHandle);

		public void BeginInit() { BeginUpdate(); }

		public void EndInit() { EndUpdate(); }

		public virtual void BeginUpdate() { }

		public virtual void EndUpdate() { }

		public virtual void BeginDataUpdate() { BeginUpdate(); }

		public virtual void EndDataUpdate() { EndUpdate(); RefreshData(); }

		public abstract void RefreshData();

		protected internal abstract void OnDataSourceChanged();

		protected abstract void OnGridControlAttached();
	}

	public class ValidateRowEventArgs : EventArgs
	{
		public ValidateRowEventArgs(int rowHandle, object row)
		{
			RowHandle = rowHandle;
			Row = row;
			Valid = true;
		}

		public int RowHandle { get; private set; }
		public object Row { get; private set; }
		public bool Valid { get; set; }
		public string ErrorText { get; set; }
	}

	public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

	/// <summary>A view with columns and rows: the DevExpress row model. Row handles 0..RowCount-1 are the
	/// data rows in display order; GridControl.NewItemRowHandle is the row being added.</summary>
	public abstract class ColumnView : BaseView
	{
		protected ColumnView() { FormatConditions = new StyleFormatConditionCollection(); }

		public StyleFormatConditionCollection FormatConditions { get; private set; }

		public abstract GridColumnCollection Columns { get; }
		public abstract int FocusedRowHandle { get; set; }
		public abstract GridColumn FocusedColumn { get; set; }
		public abstract void SetRowCellValue(int rowHandle, string fieldName, object value);
		public abstract void CloseEditor();
		public abstract bool UpdateCurrentRow();

		public GridVisibleColumnCollection VisibleColumns { get { return new GridVisibleColumnCollection(Columns.VisibleInOrder()); } }

		public object GetRowCellValue(int rowHandle, string fieldName) { return DataHelper.GetValue(GetRow(rowHandle), fieldName); }

		public string GetRowCellDisplayText(int rowHandle, string fieldName)
		{
			var column = Columns[fieldName];
			var value = GetRowCellValue(rowHandle, fieldName);
			return column != null ? GetDisplayText(column, value) : Convert.ToString(value);
		}

		public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }

		public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(FocusedRowHandle, fieldName); }

		/// <summary>The text a cell shows for a value.</summary>
		public string GetDisplayText(GridColumn column, object value)
		{
			if (column.ColumnEdit != null) return column.ColumnEdit.GetDisplayText(value);
			if (value == null || value == DBNull.Value) return string.Empty;
			return column.DisplayFormat.GetDisplayText(value);
		}
	}

	/// <summary>The visible columns of a view in display order.</summary>
	public class GridVisibleColumnCollection : IEnumerable<GridColumn>
	{
		private readonly List<GridColumn> _Columns;

		internal GridVisibleColumnCollection(List<GridColumn> columns) { _Columns = columns; }

		public int Count { get { return _Columns.Count; } }

		public GridColumn this[int index] { get { return _Columns[index]; } }

		public IEnumerator<GridColumn> GetEnumerator() { return _Columns.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
