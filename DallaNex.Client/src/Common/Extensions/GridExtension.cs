/*
 * Extension methods that load a typed list into a DevExpress grid and restore a grid view's saved
 * layout. Both SetData overloads work the same way. They build a DataTable shaped after T and fill
 * it from the list. A column builder then designs the view's columns, and the table is bound
 * between BeginDataUpdate and EndDataUpdate before a refresh. The layout restore logs a missing
 * file as a warning and any other failure as an error, so the caller carries on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using NConstruct.Client.Controls.Core.TableControl.Utils;
using NConstruct.Client.Controls.Dx.Core.Controls;

namespace DallaNex.Client.Common.Extensions
{
	public static class GridExtension
	{
		private static readonly ILog _Log = LogManager.GetLogger(typeof(GridExtension));

		public static void SetData<T>(this GridControl gridControl, IList<T> list)
		{
			var gridView1 = (GridView)gridControl.MainView;
			var dataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(T));
			// Rows are cleared before filling, so the bound table holds only the rows of list.
			dataTable.Rows.Clear();
			DataTableUtils.GetInstance().FillDataTableWithRows(ref dataTable, list);
			var gridColumnsBuilder = new GridColumnsBuilder(typeof(T), gridView1, gridControl);
			gridColumnsBuilder.DesignColumns();
			gridView1.BeginDataUpdate();
			gridControl.DataSource = dataTable;
			gridView1.EndDataUpdate();
			gridControl.RefreshDataSource();
		}

		public static void SetData<T, TB>(this GridControl gridControl, IList<T> list)
		{
			var gridView1 = (GridView)gridControl.MainView;
			var dataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(T));
			dataTable.Rows.Clear();
			DataTableUtils.GetInstance().FillDataTableWithRows(ref dataTable, list);
			// TB must derive from GridColumnsBuilder and have a public constructor taking (Type,
			// GridView, GridControl). Otherwise GetConstructor returns null or the cast fails.
			var types = new [] { typeof(Type), typeof(GridView), typeof(GridControl) };
			var paramsType = new object[] { typeof(T), gridView1, gridControl };
			var constructorInfo = typeof(TB).GetConstructor(types);
			var gridColumnsBuilder = (GridColumnsBuilder)constructorInfo.Invoke(paramsType);
			gridColumnsBuilder.DesignColumns();
			gridView1.BeginDataUpdate();
			gridControl.DataSource = dataTable;
			gridView1.EndDataUpdate();
			gridControl.RefreshDataSource();
		}

		public static void TryToRestoreLayoutFromXml(this GridView gridView, string file)
		{
			try
			{
				gridView.BeginUpdate();
				gridView.RestoreLayoutFromXml(file);
			}
			catch (FileNotFoundException ex)
			{
				_Log.Warn(ex);
			}
			catch (Exception ex)
			{
				_Log.Error(ex);
			}

			// EndUpdate sits outside the try, so it runs after success or any caught failure and
			// balances BeginUpdate.
			gridView.EndUpdate();
		}

		/// <summary>
		/// The value of the field in the first selected row, or null when no row is selected.
		/// </summary>
		public static object GetSelectedRowCellValue(this GridView gridView, string fieldName)
		{
			int[] selectedRows = gridView.GetSelectedRows();
			return selectedRows.Length > 0 ? gridView.GetRowCellValue(selectedRows[0], fieldName) : null;
		}
	}
}
