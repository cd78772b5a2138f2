/*
 * Specialises the shared grid column builder for task grids. Its AddCustomColumns override turns a
 * many-to-one property flagged for image editing into a fixed, non-editable image combo column.
 * That column holds one item per task type and draws its pictures from the parent form's large
 * image list. Two further methods set the read-only state of every column: closed lists keep only
 * completion editable, and tomorrow's list makes everything editable.
 */
namespace DallaNex.Client.Controls.Forms
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Reflection;

  using DevExpress.Utils;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Grid;

  using DallaNex.Server.Data.DallaNex.Entity;

  using NConstruct.Client.Controls.Dx.Core.Controls;
  using NConstruct.Server.Common.Attributes;
  using NConstruct.Server.Common.Core.Utils;
  using NConstruct.Server.Data.Core.Entity;

  /// <summary>
  /// This class is responsible to create the grid columns for Control Columns editor
  ///   and to adjust some GridControl and GridView settings according to the TasksEntity type, specifically.
  /// </summary>
  public class TasksGridColumnsBuilder : GridColumnsBuilder
  {
    #region Constants and Fields

    /// <summary>
    /// Null when the builder is made through the first two constructors. AddCustomColumns reads its
    /// image list, so building an image column needs a builder that was given a parent form.
    /// </summary>
    private readonly WorkingDayForm _Parent;

    #endregion

    #region Constructors and Destructors

    public TasksGridColumnsBuilder(Type dataType, GridView gridView, GridControl gridControl)
      : base(dataType, gridView, gridControl)
    {
    }

    public TasksGridColumnsBuilder(
      Type dataType, GridView gridView, GridControl gridControl, bool createSortOrderButtons)
      : this(null, dataType, gridView, gridControl, createSortOrderButtons, new Dictionary<string, System.Collections.IList>())
    {
    }

    public TasksGridColumnsBuilder(
      WorkingDayForm parent,
      Type dataType,
      GridView gridView,
      GridControl gridControl,
      bool createSortOrderButtons,
      IEnumerable<KeyValuePair<string, System.Collections.IList>> manyToOneDataSourcesMap)
      : base(dataType, gridView, gridControl, createSortOrderButtons, manyToOneDataSourcesMap)
    {
      _Parent = parent;
    }

    #endregion

    #region Methods

    protected override void AddCustomColumns(
      GridColumn gridColumn, PropertyInfo propertyInfo, EntityAttributesData attributes)
    {
      var propToOneAttribute =
        Attribute.GetCustomAttribute(propertyInfo, typeof(ManyToOnePropertyAttribute))
        as ManyToOnePropertyAttribute;

      // All three conditions must hold. Otherwise the column is left as the base builder made it.
      if (propToOneAttribute != null &&
        TypeUtils.ImplementsIGenericBaseEntity(propToOneAttribute.EditableType) &&
        attributes.UseImageEditable)
      {
        // The data source map is keyed by the editable type's name as produced by ToString.
        var dataSource = _ManyToOneDataSourcesMap[propToOneAttribute.EditableType.ToString()];

        var gridImageCombo = new RepositoryItemImageComboBox();

        gridColumn.OptionsColumn.ShowCaption = false;

        gridColumn.ColumnEdit = gridImageCombo;
        gridColumn.ImageAlignment = StringAlignment.Center;
        gridColumn.ImageIndex = 1;
        gridColumn.OptionsColumn.AllowEdit = false;
        gridColumn.OptionsColumn.AllowGroup = DefaultBoolean.False;
        gridColumn.OptionsColumn.AllowMove = false;
        gridColumn.OptionsColumn.AllowSize = false;
        gridColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        gridColumn.OptionsColumn.FixedWidth = true;
        gridColumn.OptionsFilter.AllowFilter = false;
        gridColumn.Visible = true;
        gridColumn.Width = 60;

        gridImageCombo.GlyphAlignment = HorzAlignment.Center;

        // foreach casts each entry to TaskTypesEntity, so the data source must hold only task
        // types. Each item shows the name, stores the id as its value and uses image index id
        // minus 1, so a type with Id 3 uses image 2.
        foreach (TaskTypesEntity taskTypeEntity in dataSource)
        {
          ImageComboBoxItem item =
            new ImageComboBoxItem(
              taskTypeEntity.Name, (int)taskTypeEntity.Id, (int)taskTypeEntity.Id - 1);

          gridImageCombo.Items.AddRange(new[] { item });
        }

        gridImageCombo.Name = propertyInfo.Name;
        gridImageCombo.LargeImages = _Parent.TaskTypeLargeImageList;

        // Adding the combo to the grid control's repository items registers the editor with the
        // same control whose column uses it.
        _GridControl.RepositoryItems.Add(gridImageCombo);
      }
    }

    /// <summary>
    /// Used when setting the columns for the closed list tasks
    /// </summary>
    public void SetIsCompletedEditable()
    {
      GridColumnCollection gridColumnCollection = _GridView.Columns;

      foreach (GridColumn gridColumn in gridColumnCollection)
      {
        // Columns without a field name keep their current read-only state.
        if (gridColumn.FieldName != null)
        {
          // Example: the IsCompleted column becomes writable, while a Description column becomes
          // read-only.
          gridColumn.OptionsColumn.ReadOnly = !gridColumn.FieldName.Equals("IsCompleted");
        }
      }
    }

    /// <summary>
    /// Used when setting the columns for the tomorrows tasks
    /// </summary>
    public void SetEditable()
    {
      GridColumnCollection gridColumnCollection = _GridView.Columns;

      foreach (GridColumn gridColumn in gridColumnCollection)
      {
        // Clears the read-only flag on every column, including those that SetIsCompletedEditable
        // locked.
        gridColumn.OptionsColumn.ReadOnly = false;
      }
    }

    #endregion
  }
}
