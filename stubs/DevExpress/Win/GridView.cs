/*
 * Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid): the grid view, its options,
 * appearances and events. The view shows the rows of the grid control's data source in the
 * control's DataGridView (virtual mode) and keeps the row model itself: the new-item row,
 * in-place editors made from the columns' repository items, posting edited rows through
 * ValidateRow, RowCellStyle, format conditions, selection, sorting, a filter box, layout XML,
 * printing and export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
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

namespace DevExpress.XtraGrid.Views.Grid
{
	#region Options, appearances, event arguments

	public enum NewItemRowPosition { None, Top, Bottom }

	/// <summary>Base of option sets: tells the view when an option is set.</summary>
	public abstract class ViewOptionsBase
	{
		internal Action Changed;

		protected void Set<T>(ref T field, T value)
		{
			field = value;
			if (Changed != null) Changed();
		}
	}

	public class GridOptionsBehavior : ViewOptionsBase
	{
		private DefaultBoolean _AllowAddRows = DefaultBoolean.Default;
		private DefaultBoolean _AllowDeleteRows = DefaultBoolean.Default;
		private bool _Editable = true;
		private bool _ReadOnly;

		public DefaultBoolean AllowAddRows { get { return _AllowAddRows; } set { Set(ref _AllowAddRows, value); } }
		public DefaultBoolean AllowDeleteRows { get { return _AllowDeleteRows; } set { Set(ref _AllowDeleteRows, value); } }
		public bool Editable { get { return _Editable; } set { Set(ref _Editable, value); } }
		public bool ReadOnly { get { return _ReadOnly; } set { Set(ref _ReadOnly, value); } }
		/// <summary>
		/// Only stored: this view never searches on typed keys, unlike DevExpress, where typing
		/// with this option on moves the focus to a row whose focused-column text starts with the
		/// typed characters.
		/// </summary>
		public bool AllowIncrementalSearch { get; set; }
		public bool AutoPopulateColumns { get; set; } = true;
	}

	public class GridOptionsView : ViewOptionsBase
	{
		private NewItemRowPosition _NewItemRowPosition;
		private bool _ShowAutoFilterRow;
		private bool _ColumnAutoWidth = true;
		private bool _RowAutoHeight;
		private bool _ShowIndicator = true;
		private bool _ShowColumnHeaders = true;
		private bool _ShowVertLines = true;
		private bool _ShowHorzLines = true;

		public NewItemRowPosition NewItemRowPosition { get { return _NewItemRowPosition; } set { Set(ref _NewItemRowPosition, value); } }
		/// <summary>
		/// In this stub the option shows the grid control's single filter box, which ApplyFilter
		/// reads; DevExpress instead shows an auto filter row with a filter cell under each column
		/// header.
		/// </summary>
		public bool ShowAutoFilterRow { get { return _ShowAutoFilterRow; } set { Set(ref _ShowAutoFilterRow, value); } }
		public bool ColumnAutoWidth { get { return _ColumnAutoWidth; } set { Set(ref _ColumnAutoWidth, value); } }
		public bool RowAutoHeight { get { return _RowAutoHeight; } set { Set(ref _RowAutoHeight, value); } }
		public bool ShowIndicator { get { return _ShowIndicator; } set { Set(ref _ShowIndicator, value); } }
		public bool ShowColumnHeaders { get { return _ShowColumnHeaders; } set { Set(ref _ShowColumnHeaders, value); } }
		public bool ShowVertLines { get { return _ShowVertLines; } set { Set(ref _ShowVertLines, value); } }
		public bool ShowHorzLines { get { return _ShowHorzLines; } set { Set(ref _ShowHorzLines, value); } }
		/// <summary>
		/// Only stored: this view draws no group panel, while DevExpress shows one above the column
		/// headers when this is true.
		/// </summary>
		public bool ShowGroupPanel { get; set; } = true;
	}

	public class GridOptionsSelection : ViewOptionsBase
	{
		private bool _MultiSelect;

		public bool MultiSelect { get { return _MultiSelect; } set { Set(ref _MultiSelect, value); } }
	}

	public class GridOptionsCustomization
	{
		/// <summary>
		/// Only stored: nothing in this view lets the user group by a column, unlike DevExpress,
		/// where dragging a header onto the group panel groups the rows when this is true.
		/// </summary>
		public bool AllowGroup { get; set; } = true;
		public bool AllowSort { get; set; } = true;
	}

	public class GridViewAppearances
	{
		public GridViewAppearances()
		{
			Row = new AppearanceObject();
			FocusedRow = new AppearanceObject();
			FocusedCell = new AppearanceObject();
		}

		public AppearanceObject Row { get; private set; }
		public AppearanceObject FocusedRow { get; private set; }
		public AppearanceObject FocusedCell { get; private set; }
	}

	public class InitNewRowEventArgs : EventArgs
	{
		public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }

		public int RowHandle { get; private set; }
	}

	public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

	public class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
		{
			RowHandle = rowHandle;
			Column = column;
			CellValue = cellValue;
			Appearance = appearance;
		}

		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object CellValue { get; private set; }
		public AppearanceObject Appearance { get; private set; }
	}

	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

	/// <summary>What is drawn in a row's indicator cell.</summary>
	public class IndicatorObjectInfoArgs
	{
		public string DisplayText { get; set; }
		public bool IsRowIndicator { get; set; }
	}

	public class RowIndicatorCustomDrawEventArgs : EventArgs
	{
		public RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds)
		{
			RowHandle = rowHandle;
			Graphics = graphics;
			Bounds = bounds;
			Info = new IndicatorObjectInfoArgs { IsRowIndicator = true };
		}

		public int RowHandle { get; private set; }
		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public IndicatorObjectInfoArgs Info { get; private set; }
		public bool Handled { get; set; }
	}

	public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

	#endregion

	/// <summary>A table view of rows and columns.</summary>
	public class GridView : ColumnView
	{
		private const string CNewItemRowText = "Click here to add a new row";
		private readonly GridColumnCollection _Columns;
		private IList _List;
		private IBindingList _BindingList;
		private object _NewRow;
		private bool _NewRowModified;
		private object _EditingRow;
		private BaseEdit _Editor;
		private GridColumn _EditorColumn;
		private object _EditorRow;
		private int _UpdateCount;
		private bool _Syncing;
		private bool _Wired;
		private int _LastFocusedHandle = GridControl.InvalidRowHandle;
		private bool _ClickOnFocusedCell;

		public event InitNewRowEventHandler InitNewRow;
		public event ValidateRowEventHandler ValidateRow;
		public event RowCellStyleEventHandler RowCellStyle;
		public event SelectionChangedEventHandler SelectionChanged;
		public event EventHandler ShownEditor;
		public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

		public GridView()
		{
			_Columns = new GridColumnCollection(this);
			Appearance = new GridViewAppearances();
			AppearancePrint = new GridViewAppearances();
			OptionsBehavior = new GridOptionsBehavior { Changed = ApplyOptions };
			OptionsView = new GridOptionsView { Changed = ApplyOptions };
			OptionsSelection = new GridOptionsSelection { Changed = ApplyOptions };
			OptionsCustomization = new GridOptionsCustomization();
			Appearance.Row.Changed += delegate { ApplyOptions(); };
			GroupFormat = "{0}: [#image]{1} {2}";
		}

		public GridView(GridControl gridControl) : this() { GridControl = gridControl; }

		#region Properties

		public override GridColumnCollection Columns { get { return _Columns; } }

		public GridViewAppearances Appearance { get; private set; }
		public GridViewAppearances AppearancePrint { get; private set; }
		public GridOptionsBehavior OptionsBehavior { get; private set; }
		public GridOptionsView OptionsView { get; private set; }
		public GridOptionsSelection OptionsSelection { get; private set; }
		public GridOptionsCustomization OptionsCustomization { get; private set; }
		/// <summary>
		/// Only stored: this view draws no group rows and never reads this format.
		/// </summary>
		public string GroupFormat { get; set; }
		public BorderStyles BorderStyle { get; set; }

		/// <summary>The in-place editor of the focused cell, while one is open.</summary>
		public BaseEdit ActiveEditor { get { return _Editor; } }

		public override int RowCount { get { return _List == null ? 0 : _List.Count - (_NewRow != null ? 1 : 0); } }

		public override int FocusedRowHandle
		{
			get
			{
				var grid = Grid;
				if (grid == null || grid.CurrentCellAddress.Y < 0) return RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
				return DgvToHandle(grid.CurrentCellAddress.Y);
			}
			set { Focus(value, FocusedColumn); }
		}

		public override GridColumn FocusedColumn
		{
			get
			{
				var grid = Grid;
				if (grid == null || grid.CurrentCellAddress.X < 0) return null;
				return grid.Columns[grid.CurrentCellAddress.X].Tag as GridColumn;
			}
			set { Focus(FocusedRowHandle, value); }
		}

		private GridDataGridView Grid { get { return GridControl == null ? null : GridControl.Grid; } }

		private bool ShowNewItemRow
		{
			get
			{
				return OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.AllowAddRows != DefaultBoolean.False
					   && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && CanAddRows;
			}
		}

		private bool CanAddRows { get { return _BindingList != null && _BindingList.AllowNew; } }

		private int NewItemDgvIndex { get { return !ShowNewItemRow ? -1 : OptionsView.NewItemRowPosition == NewItemRowPosition.Top ? 0 : RowCount; } }

		private int RowOffset { get { return ShowNewItemRow && OptionsView.NewItemRowPosition == NewItemRowPosition.Top ? 1 : 0; } }

		#endregion

		#region Rows

		public override object GetRow(int rowHandle)
		{
			if (rowHandle == GridControl.NewItemRowHandle) return _NewRow;
			return rowHandle >= 0 && rowHandle < RowCount ? _List[rowHandle] : null;
		}

		/// <summary>The handle of the row showing the data source's item at the given index, or InvalidRowHandle.</summary>
		public int GetRowHandle(int dataSourceIndex)
		{
			var view = _List as DataView;
			if (view == null) return dataSourceIndex >= 0 && dataSourceIndex < RowCount ? dataSourceIndex : GridControl.InvalidRowHandle;
			for (int handle = 0; handle < view.Count; handle++)
			{
				if (view.Table.Rows.IndexOf(view[handle].Row) == dataSourceIndex) return handle;
			}
			return GridControl.InvalidRowHandle;
		}

		public override void SetRowCellValue(int rowHandle, string fieldName, object value)
		{
			if (rowHandle == GridControl.NewItemRowHandle && _NewRow == null) StartNewRow();
			var row = GetRow(rowHandle);
			if (row == null) return;
			DataHelper.SetValue(row, fieldName, value);
			if (_Editor != null && _EditorRow == row && _EditorColumn != null && _EditorColumn.FieldName == fieldName) _Editor.EditValue = value;
			InvalidateRows();
		}

		/// <summary>Adds a new row, raises InitNewRow and focuses it.</summary>
		public void AddNewRow()
		{
			if (!CanAddRows) return;
			if (_NewRow == null) StartNewRow();
			Focus(GridControl.NewItemRowHandle, FocusedColumn);
		}

		public void DeleteRow(int rowHandle)
		{
			if (rowHandle == GridControl.NewItemRowHandle)
			{
				CancelNewRow();
				return;
			}
			var row = GetRow(rowHandle);
			if (row == null) return;
			HideEditor();
			if (row == _EditingRow) _EditingRow = null;
			var rowView = row as DataRowView;
			if (rowView != null) rowView.Delete();
			else _List.Remove(row);
			RefreshRows();
		}

		public void DeleteSelectedRows()
		{
			foreach (var handle in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(handle);
		}

		public int[] GetSelectedRows()
		{
			var grid = Grid;
			int focused = FocusedRowHandle;
			if (grid == null) return focused >= 0 ? new[] { focused } : new int[0];
			if (!OptionsSelection.MultiSelect) return focused >= 0 && focused < RowCount ? new[] { focused } : new int[0];
			var handles = new List<int>();
			foreach (DataGridViewRow row in grid.SelectedRows)
			{
				int handle = DgvToHandle(row.Index);
				if (handle >= 0 && handle < RowCount) handles.Add(handle);
			}
			if (handles.Count == 0 && focused >= 0 && focused < RowCount) handles.Add(focused);
			handles.Sort();
			return handles.ToArray();
		}

		public void SelectAll()
		{
			if (Grid != null && OptionsSelection.MultiSelect) Grid.SelectAll();
		}

		public void ClearSelection()
		{
			if (Grid != null) Grid.ClearSelection();
		}

		public void SelectRow(int rowHandle)
		{
			int index = HandleToDgv(rowHandle);
			if (Grid != null && index >= 0 && index < Grid.RowCount) Grid.Rows[index].Selected = true;
		}

		public override void RefreshData() { RefreshRows(); }

		/// <summary>Adds a visible column for each field of the data source.</summary>
		public void PopulateColumns()
		{
			foreach (var field in GetFields())
			{
				if (Columns[field.Key] == null) Columns.AddField(field.Key).Visible = true;
			}
		}

		#endregion

		#region Editing

		public void ShowEditor() { ShowEditorWithText(null); }

		/// <summary>Opens the editor of the focused cell; a typed character becomes its text.</summary>
		internal void ShowEditorWithText(string text)
		{
			var grid = Grid;
			var column = FocusedColumn;
			if (grid == null || column == null || _Editor != null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return;
			if (!column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || IsCheckColumn(column)) return;
			int handle = FocusedRowHandle;
			if (handle == GridControl.NewItemRowHandle && _NewRow == null)
			{
				StartNewRow();
				handle = GridControl.NewItemRowHandle;
			}
			var row = GetRow(handle);
			if (row == null) return;
			var repositoryItem = column.ColumnEdit ?? DefaultRepositoryItem(column);
			var editor = repositoryItem.CreateEditor() ?? new TextEdit();
			editor.InplaceType = InplaceType.Grid;
			editor.EditValue = NullIfDbNull(DataHelper.GetValue(row, column.FieldName));
			int index = HandleToDgv(handle);
			var bounds = grid.GetCellDisplayRectangle(grid.CurrentCellAddress.X, index, false);
			editor.Bounds = new Rectangle(grid.Left + bounds.X, grid.Top + bounds.Y, bounds.Width, Math.Max(bounds.Height, editor is MemoEdit ? 60 : 20));
			editor.KeyDown += OnEditorKeyDown;
			_Editor = editor;
			_EditorColumn = column;
			_EditorRow = row;
			GridControl.Controls.Add(editor);
			editor.BringToFront();
			editor.Focus();
			var textEdit = editor as TextEdit;
			if (text != null && textEdit != null && !(editor is ComboBasedEdit) && !(editor is DateEdit) && !(editor is ColorEdit))
			{
				textEdit.EditValue = text;
				// The caret goes after the typed character; Mono's End key would select it or spin to the maximum.
				if (editor.InnerControl is TextBoxBase) ((TextBoxBase)editor.InnerControl).Select(text.Length, 0);
				else if (editor.InnerControl is UpDownBase) ((UpDownBase)editor.InnerControl).Select(text.Length, 0);
			}
			if (ShownEditor != null) ShownEditor(this, EventArgs.Empty);
		}

		/// <summary>Posts the open editor's value to its cell and closes the editor.</summary>
		public override void CloseEditor()
		{
			if (_Editor == null) return;
			var editor = _Editor;
			var column = _EditorColumn;
			var row = _EditorRow;
			HideEditor();
			var oldValue = NullIfDbNull(DataHelper.GetValue(row, column.FieldName));
			var newValue = NullIfDbNull(editor.EditValue);
			if (DataHelper.ValuesEqual(oldValue, newValue) && (oldValue == null) == (newValue == null)) return;
			if (newValue is string && string.IsNullOrEmpty((string)newValue) && !(oldValue is string)) newValue = null;
			try
			{
				SetUserValue(row, column, newValue);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(GridControl, Localizer.Active.GetLocalizedString(StringId.InvalidValueText) + ": " + ex.Message, Localizer.Active.GetLocalizedString(StringId.CaptionError), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>Closes the open editor without posting its value.</summary>
		public void HideEditor()
		{
			if (_Editor == null) return;
			var editor = _Editor;
			_Editor = null;
			editor.KeyDown -= OnEditorKeyDown;
			bool hadFocus = editor.ContainsFocus;
			if (editor.Parent != null) editor.Parent.Controls.Remove(editor);
			if (GridControl != null && GridControl.IsHandleCreated) GridControl.BeginInvoke((Action)editor.Dispose);
			if (hadFocus && Grid != null) Grid.Focus();
		}

		/// <summary>Closes the editor and posts the focused row: raises ValidateRow and commits the row
		/// when it is valid.</summary>
		public override bool UpdateCurrentRow() { CloseEditor(); return PostEditingRow(); }

		/// <summary>Drops the changes of the row being edited.</summary>
		public void CancelUpdateCurrentRow() { HideEditor(); CancelEditingRow(); }

		private void SetUserValue(object row, GridColumn column, object value)
		{
			if (_EditingRow != row)
			{
				var editable = row as IEditableObject;
				if (editable != null && row != _NewRow) editable.BeginEdit();
				_EditingRow = row;
			}
			DataHelper.SetValue(row, column.FieldName, value);
			if (row == _NewRow) _NewRowModified = true;
			InvalidateRows();
		}

		private void StartNewRow()
		{
			_NewRow = _BindingList.AddNew();
			_NewRowModified = false;
			_EditingRow = _NewRow;
			RefreshRows();
			if (InitNewRow != null) InitNewRow(this, new InitNewRowEventArgs(GridControl.NewItemRowHandle));
			InvalidateRows();
		}

		private void CancelNewRow()
		{
			if (_NewRow == null) return;
			var row = _NewRow;
			_NewRow = null;
			if (_EditingRow == row) _EditingRow = null;
			var editable = row as IEditableObject;
			if (editable != null) editable.CancelEdit();
			else _List.Remove(row);
			RefreshRows();
		}

		private void CancelEditingRow()
		{
			if (_EditingRow == null) return;
			if (_EditingRow == _NewRow)
			{
				CancelNewRow();
				return;
			}
			var editable = _EditingRow as IEditableObject;
			_EditingRow = null;
			if (editable != null) editable.CancelEdit();
			InvalidateRows();
		}

		/// <summary>Validates and commits the row with pending changes. False when the user chose to
		/// correct an invalid row.</summary>
		private bool PostEditingRow()
		{
			var row = _EditingRow;
			if (row == null) return true;
			if (row == _NewRow && !_NewRowModified)
			{
				CancelNewRow();
				return true;
			}
			int handle = row == _NewRow ? GridControl.NewItemRowHandle : _List.IndexOf(row);
			var args = new ValidateRowEventArgs(handle, row);
			if (ValidateRow != null) ValidateRow(this, args);
			if (!args.Valid)
			{
				string text = (string.IsNullOrEmpty(args.ErrorText) ? Localizer.Active.GetLocalizedString(StringId.InvalidValueText) : args.ErrorText) + Environment.NewLine + Environment.NewLine + "Do you want to correct the value?";
				if (XtraMessageBox.Show(GridControl, text, Localizer.Active.GetLocalizedString(StringId.CaptionError), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) return false;
				CancelEditingRow();
				return true;
			}
			_EditingRow = null;
			if (row == _NewRow) _NewRow = null;
			var editable = row as IEditableObject;
			if (editable != null) editable.EndEdit();
			RefreshRows();
			return true;
		}

		private void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			var editor = (BaseEdit)sender;
			bool lists = editor is ComboBasedEdit || editor is SpinEdit || editor is MemoEdit || editor is DateEdit;
			switch (e.KeyCode)
			{
				case Keys.Enter:
					if (editor is MemoEdit && e.Control) return;
					GridControl.RaiseKeyDown(e);
					if (!e.Handled) CloseEditor();
					break;
				case Keys.Escape:
					HideEditor();
					break;
				case Keys.Tab:
					CloseEditor();
					MoveColumn(e.Shift ? -1 : 1);
					break;
				case Keys.Up:
				case Keys.Down:
					if (lists) return;
					CloseEditor();
					Focus(FocusedRowHandle == GridControl.NewItemRowHandle ? (e.KeyCode == Keys.Up ? RowCount - 1 : 0) : FocusedRowHandle + (e.KeyCode == Keys.Up ? -1 : 1), FocusedColumn);
					break;
				default:
					return;
			}
			e.Handled = true;
			e.SuppressKeyPress = true;
		}

		/// <summary>Keys pressed in the grid while no editor is open.</summary>
		internal bool ProcessGridKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.F2:
				case Keys.Enter:
					ShowEditor();
					return true;
				case Keys.Escape:
					CancelUpdateCurrentRow();
					return true;
				case Keys.Down:
					// With no data row to move to, Down posts the new-item row as leaving it would.
					return FocusedRowHandle == GridControl.NewItemRowHandle && _NewRow != null && RowCount == 0 && UpdateCurrentRow();
				case Keys.Space:
					var column = FocusedColumn;
					if (column == null || !IsCheckColumn(column)) return false;
					ToggleCheck(FocusedRowHandle, column);
					return true;
				default:
					return false;
			}
		}

		private void MoveColumn(int step)
		{
			var visible = Columns.VisibleInOrder();
			int index = visible.IndexOf(FocusedColumn) + step;
			if (index >= 0 && index < visible.Count) Focus(FocusedRowHandle, visible[index]);
		}

		private void ToggleCheck(int handle, GridColumn column)
		{
			if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
			if (handle == GridControl.NewItemRowHandle && _NewRow == null) StartNewRow();
			var row = GetRow(handle);
			if (row == null) return;
			var value = DataHelper.GetValue(row, column.FieldName);
			SetUserValue(row, column, !(value is bool && (bool)value));
		}

		#endregion

		#region Layout, export and print

		/// <summary>Writes the columns' order, visibility, widths and sorting to an XML file.</summary>
		public void SaveLayoutToXml(string xmlFile)
		{
			var root = new XElement("GridView", new XAttribute("Name", Name ?? string.Empty));
			foreach (var column in Columns)
			{
				root.Add(new XElement("Column",
					new XAttribute("FieldName", column.FieldName),
					new XAttribute("VisibleIndex", column.VisibleIndex),
					new XAttribute("Width", column.Width),
					new XAttribute("SortOrder", column.SortOrder),
					new XAttribute("SortIndex", column.SortIndex),
					new XAttribute("GroupIndex", column.GroupIndex)));
			}
			new XDocument(root).Save(xmlFile);
		}

		/// <summary>Reads a layout written by SaveLayoutToXml; a missing file throws FileNotFoundException.</summary>
		public void RestoreLayoutFromXml(string xmlFile)
		{
			if (!File.Exists(xmlFile)) throw new FileNotFoundException("Layout file not found.", xmlFile);
			var root = XDocument.Load(xmlFile).Root;
			BeginUpdate();
			try
			{
				foreach (var element in root.Elements("Column").OrderBy(e => (int)e.Attribute("VisibleIndex")))
				{
					var column = Columns[(string)element.Attribute("FieldName")];
					if (column == null) continue;
					column.Width = (int)element.Attribute("Width");
					column.SortIndex = (int)element.Attribute("SortIndex");
					column.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)element.Attribute("SortOrder"));
					column.GroupIndex = (int)element.Attribute("GroupIndex");
					column.VisibleIndex = (int)element.Attribute("VisibleIndex");
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		public void ExportToText(string filePath) { ExportToText(filePath, "\t"); }

		public void ExportToText(string filePath, string separator)
		{
			var visible = Columns.VisibleInOrder();
			var text = new StringBuilder();
			text.AppendLine(string.Join(separator, visible.Select(c => c.GetCaption())));
			for (int handle = 0; handle < RowCount; handle++)
			{
				text.AppendLine(string.Join(separator, visible.Select(c => Quote(GetRowCellDisplayText(handle, c.FieldName), separator))));
			}
			File.WriteAllText(filePath, text.ToString(), Encoding.UTF8);
		}

		public void ExportToCsv(string filePath) { ExportToText(filePath, ","); }

		/// <summary>Writes the rows as an HTML table.</summary>
		public void ExportToHtml(string filePath)
		{
			var visible = Columns.VisibleInOrder();
			var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\"><tr>");
			foreach (var column in visible) html.Append("<th>").Append(System.Net.WebUtility.HtmlEncode(column.GetCaption())).Append("</th>");
			html.Append("</tr>");
			for (int handle = 0; handle < RowCount; handle++)
			{
				html.Append("<tr>");
				foreach (var column in visible) html.Append("<td>").Append(System.Net.WebUtility.HtmlEncode(GetRowCellDisplayText(handle, column.FieldName))).Append("</td>");
				html.Append("</tr>");
			}
			html.Append("</table></body></html>");
			File.WriteAllText(filePath, html.ToString(), Encoding.UTF8);
		}

		/// <summary>Writes the rows as a table that spreadsheet programs open (HTML table).</summary>
		public void ExportToXls(string filePath) { ExportToHtml(filePath); }

		/// <summary>Draws the column headers and rows from firstRow that fit in bounds; returns the next row
		/// to draw, or -1 when all rows are drawn.</summary>
		public int PrintRows(Graphics graphics, Rectangle bounds, int firstRow)
		{
			var visible = Columns.VisibleInOrder();
			if (visible.Count == 0) return -1;
			int totalWidth = Math.Max(1, visible.Sum(c => c.Width));
			var widths = visible.Select(c => c.Width * bounds.Width / totalWidth).ToList();
			var font = AppearancePrint.Row.HasFont ? AppearancePrint.Row.Font : Appearance.Row.Font;
			var headerFont = new Font(font, FontStyle.Bold);
			var flags = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix;
			int y = bounds.Y;
			int x = bounds.X;
			int headerHeight = font.Height + 6;
			for (int i = 0; i < visible.Count; i++)
			{
				var cell = new Rectangle(x, y, widths[i], headerHeight);
				graphics.FillRectangle(Brushes.Gainsboro, cell);
				graphics.DrawRectangle(Pens.Gray, cell);
				TextRenderer.DrawText(graphics, visible[i].OptionsColumn.ShowCaption ? visible[i].GetCaption() : string.Empty, headerFont, Rectangle.Inflate(cell, -2, -2), Color.Black, flags);
				x += widths[i];
			}
			y += headerHeight;
			int handle = firstRow;
			for (; handle < RowCount; handle++)
			{
				var texts = visible.Select(c => IsCheckColumn(c) ? (Equals(GetRowCellValue(handle, c.FieldName), true) ? "\u2611" : "\u2610") : GetRowCellDisplayText(handle, c.FieldName)).ToList();
				int height = font.Height + 6;
				for (int i = 0; i < visible.Count; i++)
				{
					height = Math.Max(height, TextRenderer.MeasureText(graphics, texts[i], font, new Size(widths[i] - 4, int.MaxValue), flags).Height + 6);
				}
				if (y + height > bounds.Bottom && handle > firstRow) return handle;
				x = bounds.X;
				for (int i = 0; i < visible.Count; i++)
				{
					var cell = new Rectangle(x, y, widths[i], height);
					var appearance = CellAppearance(handle, visible[i]);
					if (!appearance.BackColor.IsEmpty)
					{
						using (var brush = new SolidBrush(appearance.BackColor)) graphics.FillRectangle(brush, cell);
					}
					graphics.DrawRectangle(Pens.Gray, cell);
					TextRenderer.DrawText(graphics, texts[i], appearance.HasFont ? appearance.Font : font, Rectangle.Inflate(cell, -2, -2), appearance.ForeColor.IsEmpty ? Color.Black : appearance.ForeColor, flags);
					x += widths[i];
				}
				y += height;
			}
			return -1;
		}

		private static string Quote(string text, string separator)
		{
			return text.Contains(separator) || text.Contains("\"") || text.Contains("\n") ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
		}

		#endregion

		#region Update and binding

		public override void BeginUpdate() { _UpdateCount++; }

		public override void EndUpdate()
		{
			if (_UpdateCount > 0) _UpdateCount--;
			if (_UpdateCount == 0)
			{
				RebuildColumns();
				ApplyOptions();
			}
		}

		internal void OnColumnsChanged()
		{
			if (_UpdateCount == 0) RebuildColumns();
		}

		protected override void OnGridControlAttached()
		{
			if (_Wired) return;
			_Wired = true;
			var grid = Grid;
			grid.CellValueNeeded += OnCellValueNeeded;
			grid.CellFormatting += OnCellFormatting;
			grid.CellPainting += OnCellPainting;
			grid.RowPostPaint += OnRowPostPaint;
			grid.CurrentCellChanged += OnCurrentCellChanged;
			grid.SelectionChanged += delegate { if (!_Syncing && SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs()); };
			grid.CellMouseDown += (s, e) => _ClickOnFocusedCell = e.RowIndex == grid.CurrentCellAddress.Y && e.ColumnIndex == grid.CurrentCellAddress.X;
			grid.CellClick += OnCellClick;
			grid.MouseDown += (s, e) =>
			{
				// Mono selects a row whose header is clicked but leaves the focus where it was.
				var hit = grid.HitTest(e.X, e.Y);
				if (hit.Type == DataGridViewHitTestType.RowHeader && Control.ModifierKeys == Keys.None) Focus(DgvToHandle(hit.RowIndex), FocusedColumn);
			};
			grid.CellDoubleClick += delegate { ShowEditor(); };
			grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
			grid.Scroll += delegate { CloseEditor(); };
			grid.ColumnWidthChanged += (s, e) => { if (!_Syncing && e.Column.Tag is GridColumn) ((GridColumn)e.Column.Tag).Width = e.Column.Width; };
			grid.DataError += (s, e) => e.ThrowException = false;
			GridControl.FilterBox.TextChanged += delegate { ApplyFilter(); };
			GridControl.Leave += delegate { CloseEditor(); };
			OnDataSourceChanged();
		}

		protected internal override void OnDataSourceChanged()
		{
			if (GridControl == null) return;
			if (_BindingList != null) _BindingList.ListChanged -= OnListChanged;
			HideEditor();
			_NewRow = null;
			_EditingRow = null;
			var dataSource = GridControl.DataSource;
			var table = dataSource as DataTable;
			_List = table != null ? new DataView(table) : dataSource == null ? null : DataHelper.GetList(dataSource);
			_BindingList = _List as IBindingList;
			if (_BindingList != null) _BindingList.ListChanged += OnListChanged;
			if (_List != null && Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
			RebuildColumns();
			ApplyOptions();
		}

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged) InvalidateRows();
			else RefreshRows();
		}

		/// <summary>The fields of the data source with their types.</summary>
		private List<KeyValuePair<string, Type>> GetFields()
		{
			var fields = new List<KeyValuePair<string, Type>>();
			var view = _List as DataView;
			if (view != null)
			{
				foreach (DataColumn column in view.Table.Columns) fields.Add(new KeyValuePair<string, Type>(column.ColumnName, column.DataType));
				return fields;
			}
			PropertyDescriptorCollection properties = null;
			var typedList = _List as ITypedList;
			if (typedList != null) properties = typedList.GetItemProperties(null);
			else if (_List != null)
			{
				var itemType = _List.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
				if (itemType != null && itemType != typeof(object)) properties = TypeDescriptor.GetProperties(itemType);
				else if (_List.Count > 0) properties = TypeDescriptor.GetProperties(_List[0]);
			}
			if (properties != null)
			{
				foreach (PropertyDescriptor property in properties) fields.Add(new KeyValuePair<string, Type>(property.Name, property.PropertyType));
			}
			return fields;
		}

		private Type FieldType(GridColumn column)
		{
			var field = GetFields().FirstOrDefault(f => string.Equals(f.Key, column.FieldName, StringComparison.OrdinalIgnoreCase));
			return field.Value == null ? typeof(object) : Nullable.GetUnderlyingType(field.Value) ?? field.Value;
		}

		private bool IsCheckColumn(GridColumn column)
		{
			return column.ColumnEdit is RepositoryItemCheckEdit || (column.ColumnEdit == null && FieldType(column) == typeof(bool));
		}

		private RepositoryItem DefaultRepositoryItem(GridColumn column)
		{
			var type = FieldType(column);
			if (type == typeof(DateTime)) return new RepositoryItemDateEdit();
			if (type == typeof(int) || type == typeof(long) || type == typeof(short)) return new RepositoryItemSpinEdit { IsFloatValue = false };
			if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)) return new RepositoryItemSpinEdit();
			return new RepositoryItemTextEdit();
		}

		/// <summary>Makes the DataGridView's columns from the visible grid columns; no group rows are
		/// drawn, so a grouped column comes first and the rows are sorted by it.</summary>
		private void RebuildColumns()
		{
			var grid = Grid;
			if (grid == null || _UpdateCount > 0) return;
			HideEditor();
			_Syncing = true;
			try
			{
				grid.RowCount = 0;
				grid.Columns.Clear();
				foreach (var column in Columns.VisibleInOrder().OrderBy(c => c.GroupIndex < 0 ? 1 : 0))
				{
					DataGridViewColumn gridColumn = IsCheckColumn(column) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
					gridColumn.Name = column.FieldName;
					gridColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.GetCaption() : string.Empty;
					gridColumn.Width = Math.Max(column.Width, 5);
					gridColumn.FillWeight = Math.Max(column.Width, 1);
					gridColumn.MinimumWidth = Math.Max(column.MinWidth, 5);
					gridColumn.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
					gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
					gridColumn.Tag = column;
					if (column.ColumnEdit is RepositoryItemMemoEdit || OptionsView.RowAutoHeight) gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					if (column.AppearanceCell.HasFont) gridColumn.DefaultCellStyle.Font = column.AppearanceCell.Font;
					if (!column.AppearanceCell.ForeColor.IsEmpty) gridColumn.DefaultCellStyle.ForeColor = column.AppearanceCell.ForeColor;
					if (!column.AppearanceCell.BackColor.IsEmpty) gridColumn.DefaultCellStyle.BackColor = column.AppearanceCell.BackColor;
					grid.Columns.Add(gridColumn);
					if (column.SortOrder != ColumnSortOrder.None) gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
				}
				grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			grid.ScrollBars = OptionsView.ColumnAutoWidth ? ScrollBars.Vertical : ScrollBars.Both;
			}
			finally
			{
				_Syncing = false;
			}
			ApplySort();
			RefreshRows();
		}

		/// <summary>Applies the view's options and appearance to the DataGridView.</summary>
		private void ApplyOptions()
		{
			var grid = Grid;
			if (grid == null || _UpdateCount > 0) return;
			grid.MultiSelect = OptionsSelection.MultiSelect;
			grid.RowHeadersVisible = OptionsView.ShowIndicator;
			grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
			grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
			grid.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight || Appearance.Row.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
			grid.DefaultCellStyle.Font = Appearance.Row.HasFont ? Appearance.Row.Font : grid.Font;
			if (!Appearance.Row.ForeColor.IsEmpty) grid.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
			if (!Appearance.Row.BackColor.IsEmpty) grid.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
			var focused = Appearance.FocusedRow.BackColor.IsEmpty ? Appearance.FocusedCell.BackColor : Appearance.FocusedRow.BackColor;
			if (!focused.IsEmpty) grid.DefaultCellStyle.SelectionBackColor = focused;
			grid.CellBorderStyle = OptionsView.ShowVertLines && OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.Single : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
			grid.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			GridControl.FilterBox.Visible = OptionsView.ShowAutoFilterRow;
			if (!OptionsView.ShowAutoFilterRow && GridControl.FilterBox.Text.Length > 0) GridControl.FilterBox.Text = string.Empty;
			RefreshRows();
		}

		/// <summary>Sets the DataGridView's row count to the view's rows, keeping the focused row.</summary>
		private void RefreshRows()
		{
			var grid = Grid;
			if (grid == null || _Syncing) return;
			int focused = grid.CurrentCellAddress.Y >= 0 ? DgvToHandle(grid.CurrentCellAddress.Y) : GridControl.InvalidRowHandle;
			int focusedColumn = Math.Max(0, grid.CurrentCellAddress.X);
			_Syncing = true;
			try
			{
				int count = grid.ColumnCount == 0 ? 0 : RowCount + (ShowNewItemRow ? 1 : 0);
				if (grid.RowCount != count)
				{
					if (_Editor != null && count < grid.RowCount) HideEditor();
					grid.RowCount = count;
				}
				if (count > 0 && focused != GridControl.InvalidRowHandle)
				{
					int index = HandleToDgv(focused == GridControl.NewItemRowHandle && !ShowNewItemRow ? RowCount - 1 : Math.Min(focused, RowCount - 1));
					if (index >= 0 && index < count && focusedColumn < grid.ColumnCount && grid.CurrentCellAddress.Y != index) grid.CurrentCell = grid[focusedColumn, index];
				}
				grid.Invalidate();
			}
			finally
			{
				_Syncing = false;
			}
			_LastFocusedHandle = FocusedRowHandle;
		}

		private void InvalidateRows()
		{
			if (Grid != null) Grid.Invalidate();
		}

		/// <summary>
		/// A DataView is sorted by every sorted column in order. Any other IBindingList is sorted
		/// only by the first of them, and a list without sorting support stays unsorted.
		/// DevExpress, by contrast, sorts the rows of any data source by all of its sorted columns.
		/// </summary>
		private void ApplySort()
		{
			var sorted = Columns.Where(c => c.GroupIndex >= 0 || c.SortOrder != ColumnSortOrder.None)
								.OrderBy(c => c.GroupIndex >= 0 ? c.GroupIndex : 1000 + c.SortIndex).ToList();
			var view = _List as DataView;
			if (view != null)
			{
				view.Sort = string.Join(", ", sorted.Where(c => view.Table.Columns.Contains(c.FieldName))
					.Select(c => "[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
				return;
			}
			if (_BindingList != null && _BindingList.SupportsSorting && sorted.Count > 0)
			{
				var property = TypeDescriptor.GetProperties(_List.Count > 0 ? _List[0] : new object()).Find(sorted[0].FieldName, true);
				if (property != null) _BindingList.ApplySort(property, sorted[0].SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
			}
		}

		/// <summary>Shows the rows whose text in any visible column contains the filter text.</summary>
		private void ApplyFilter()
		{
			// Filtering works only on a DataView: with any other data source the filter text is
			// ignored. DevExpress filtering, by contrast, applies to any data source.
			var view = _List as DataView;
			if (view == null) return;
			string text = GridControl.FilterBox.Text.Trim();
			if (text.Length == 0)
			{
				view.RowFilter = string.Empty;
				return;
			}
			var escaped = new StringBuilder();
			foreach (char c in text) escaped.Append(c == '*' || c == '%' || c == '[' || c == ']' ? "[" + c + "]" : c == '\'' ? "''" : c.ToString());
			view.RowFilter = string.Join(" OR ", Columns.VisibleInOrder().Where(c => view.Table.Columns.Contains(c.FieldName))
				.Select(c => "Convert([" + c.FieldName + "], 'System.String') LIKE '%" + escaped + "%'"));
		}

		#endregion

		#region DataGridView events

		private int HandleToDgv(int handle)
		{
			if (handle == GridControl.NewItemRowHandle) return NewItemDgvIndex;
			return handle < 0 ? -1 : handle + RowOffset;
		}

		private int DgvToHandle(int index)
		{
			if (index == NewItemDgvIndex) return GridControl.NewItemRowHandle;
			return index - RowOffset;
		}

		private void Focus(int handle, GridColumn column)
		{
			var grid = Grid;
			if (grid == null || grid.RowCount == 0 || grid.ColumnCount == 0) return;
			if (handle != GridControl.NewItemRowHandle) handle = Math.Max(0, Math.Min(handle, RowCount - 1));
			int index = HandleToDgv(handle);
			if (index < 0 || index >= grid.RowCount) return;
			int columnIndex = Math.Max(0, grid.CurrentCellAddress.X);
			if (column != null && grid.Columns.Contains(column.FieldName) && grid.Columns[column.FieldName].Tag == column) columnIndex = grid.Columns[column.FieldName].Index;
			grid.CurrentCell = grid[columnIndex, index];
			if (!OptionsSelection.MultiSelect || !grid.Rows[index].Selected)
			{
				grid.ClearSelection();
				grid.Rows[index].Selected = true;
			}
		}

		private void OnCurrentCellChanged(object sender, EventArgs e)
		{
			if (_Syncing) return;
			CloseEditor();
			int handle = FocusedRowHandle;
			if (handle == _LastFocusedHandle) return;
			var currentRow = GetRow(handle);
			if (_EditingRow != null && _EditingRow != currentRow && !PostEditingRow())
			{
				int back = _EditingRow == _NewRow ? GridControl.NewItemRowHandle : _List.IndexOf(_EditingRow);
				GridControl.BeginInvoke((Action)(() => Focus(back, FocusedColumn)));
				return;
			}
			_LastFocusedHandle = FocusedRowHandle;
		}

		private void OnCellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
			if (column == null) return;
			if (IsCheckColumn(column)) ToggleCheck(DgvToHandle(e.RowIndex), column);
			else if (_ClickOnFocusedCell || e.RowIndex == NewItemDgvIndex) ShowEditor();
		}

		private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
			if (e.Button != MouseButtons.Left || column == null || column.OptionsColumn.AllowSort == DefaultBoolean.False || !OptionsCustomization.AllowSort) return;
			if (!UpdateCurrentRow()) return;
			// A click always sorts by this column alone. Shift+click, which in DevExpress adds the
			// column to the existing sort, gets no special handling here.
			var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			BeginUpdate();
			foreach (var other in Columns.Where(c => c != column && c.GroupIndex < 0))
			{
				other.SortOrder = ColumnSortOrder.None;
				other.SortIndex = -1;
			}
			column.SortIndex = 0;
			column.SortOrder = order;
			EndUpdate();
		}

		private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
			var row = GetRow(DgvToHandle(e.RowIndex));
			if (column == null || row == null) return;
			var value = NullIfDbNull(DataHelper.GetValue(row, column.FieldName));
			e.Value = IsCheckColumn(column) ? value is bool && (bool)value : value;
		}

		private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
			int handle = DgvToHandle(e.RowIndex);
			if (column == null) return;
			if (!IsCheckColumn(column))
			{
				e.Value = GetDisplayText(column, e.Value);
				e.FormattingApplied = true;
			}
			if (GetRow(handle) == null) return;
			var appearance = CellAppearance(handle, column);
			if (appearance.HasFont) e.CellStyle.Font = appearance.Font;
			if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
			if (!appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
		}

		/// <summary>The appearance of a cell from the format conditions and RowCellStyle.</summary>
		private AppearanceObject CellAppearance(int handle, GridColumn column)
		{
			var appearance = new AppearanceObject();
			var row = GetRow(handle);
			foreach (var condition in FormatConditions)
			{
				if (condition.Column == null || (!condition.ApplyToRow && condition.Column != column)) continue;
				if (condition.Matches(DataHelper.GetValue(row, condition.Column.FieldName))) appearance.Assign(condition.Appearance);
			}
			if (RowCellStyle != null) RowCellStyle(this, new RowCellStyleEventArgs(handle, column, DataHelper.GetValue(row, column.FieldName), appearance));
			return appearance;
		}

		private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var combo = ((GridColumn)Grid.Columns[e.ColumnIndex].Tag).ColumnEdit as RepositoryItemImageComboBox;
			var item = combo == null ? null : combo.FindItem(e.Value);
			var image = item == null || item.ImageIndex < 0 ? null : GetImage(combo.LargeImages, item.ImageIndex);
			if (image != null)
			{
				// The item's image, then its text, as the image combo box shows them.
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
				int size = Math.Min(image.Height, e.CellBounds.Height - 2);
				e.Graphics.DrawImage(image, e.CellBounds.X + 2, e.CellBounds.Y + (e.CellBounds.Height - size) / 2, size * image.Width / Math.Max(1, image.Height), size);
				var text = new Rectangle(e.CellBounds.X + size + 6, e.CellBounds.Y, Math.Max(0, e.CellBounds.Width - size - 6), e.CellBounds.Height);
				TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text, e.State.HasFlag(DataGridViewElementStates.Selected) ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				e.Handled = true;
				return;
			}
			if (e.CellStyle.Font != null && e.CellStyle.Font.Strikeout && e.FormattedValue is string)
			{
				// libgdiplus draws no strikeout, so the line is drawn over the text.
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
				var size = TextRenderer.MeasureText(e.Graphics, (string)e.FormattedValue, e.CellStyle.Font);
				int y = e.CellBounds.Y + e.CellBounds.Height / 2;
				using (var pen = new Pen(e.CellStyle.ForeColor)) e.Graphics.DrawLine(pen, e.CellBounds.X + 2, y, e.CellBounds.X + 2 + Math.Min(size.Width, e.CellBounds.Width - 4), y);
				e.Handled = true;
				return;
			}
			if (e.RowIndex != NewItemDgvIndex || _NewRow != null) return;
			using (var brush = new SolidBrush(SystemColors.Window)) e.Graphics.FillRectangle(brush, e.CellBounds);
			e.Graphics.DrawLine(SystemPens.ControlLight, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
			// The text runs across the row; each cell draws its part of it.
			int rowStart = (Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0) - Grid.HorizontalScrollingOffset;
			var clip = e.Graphics.Clip;
			e.Graphics.SetClip(e.CellBounds);
			TextRenderer.DrawText(e.Graphics, CNewItemRowText, Grid.Font, new Rectangle(rowStart + 2, e.CellBounds.Y, Grid.Width, e.CellBounds.Height), SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			e.Graphics.Clip = clip;
			e.Handled = true;
		}

		private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			if (!Grid.RowHeadersVisible) return;
			int handle = DgvToHandle(e.RowIndex);
			var bounds = new Rectangle(e.RowBounds.X, e.RowBounds.Y, Grid.RowHeadersWidth, e.RowBounds.Height);
			var args = new RowIndicatorCustomDrawEventArgs(handle, e.Graphics, bounds);
			if (handle == GridControl.NewItemRowHandle) args.Info.DisplayText = "*";
			if (CustomDrawRowIndicator != null) CustomDrawRowIndicator(this, args);
			if (!string.IsNullOrEmpty(args.Info.DisplayText))
			{
				TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, Grid.Font, bounds, Grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
			}
		}

		/// <summary>An image of an ImageList or ImageCollection.</summary>
		private static Image GetImage(object images, int index)
		{
			var list = images as ImageList;
			if (list != null) return index < list.Images.Count ? list.Images[index] : null;
			var collection = images as ImageCollection;
			return collection != null && index < collection.Images.Count ? collection.Images[index] : null;
		}

		private static object NullIfDbNull(object value) { return value == DBNull.Value ? null : value; }

		#endregion
	}
}
