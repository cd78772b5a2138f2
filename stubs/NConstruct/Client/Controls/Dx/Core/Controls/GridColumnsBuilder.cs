// Stand-in for the NConstruct application framework (client): designs the columns of a grid
// view from the attributes of the properties of its data type: caption, order, width, editor
// (memo, hyperlink, spin, MRU, lookup of a many-to-one property), editability and alignment.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Core.Enums;
using NConstruct.Server.Common.Core.Localization;

namespace NConstruct.Client.Controls.Dx.Core.Controls
{
    /// <summary>
    /// Adds a column per property of the data type (a column field is the property name); the
    /// columns of visible properties are shown in Sort order, captioned by the localized text
    /// of the key TypeName + PropertyName.
    /// </summary>
    public class GridColumnsBuilder
    {
        #region Protected members

        protected readonly Type _DataType;
        protected readonly GridView _GridView;
        protected readonly GridControl _GridControl;
        protected readonly bool _CreateSortOrderButtons;

        /// <summary>
        /// The entities a many-to-one column chooses from, by entity type name.
        /// </summary>
        protected readonly Dictionary<string, IList> _ManyToOneDataSourcesMap = new Dictionary<string, IList>();

        /// <summary>
        /// The attributes of the properties, by column order.
        /// </summary>
        protected readonly SortedDictionary<int, EntityAttributesData> _Attributes;

        #endregion

        #region Constructors

        public GridColumnsBuilder(Type dataType, GridView gridView, GridControl gridControl)
            : this(dataType, gridView, gridControl, false)
        {
        }

        public GridColumnsBuilder(Type dataType, GridView gridView, GridControl gridControl, bool createSortOrderButtons)
            : this(dataType, gridView, gridControl, createSortOrderButtons, null)
        {
        }

        public GridColumnsBuilder(Type dataType, GridView gridView, GridControl gridControl, bool createSortOrderButtons,
                                  IEnumerable<KeyValuePair<string, IList>> manyToOneDataSourcesMap)
            : this(dataType, gridView, gridControl, CreateAttributes(dataType))
        {
            _CreateSortOrderButtons = createSortOrderButtons;
            if (manyToOneDataSourcesMap != null)
            {
                foreach (KeyValuePair<string, IList> pair in manyToOneDataSourcesMap)
                {
                    _ManyToOneDataSourcesMap[pair.Key] = pair.Value;
                }
            }
        }

        public GridColumnsBuilder(Type dataType, GridView gridView, GridControl gridControl,
                                  SortedDictionary<int, EntityAttributesData> attributes)
        {
            _DataType = dataType;
            _GridView = gridView;
            _GridControl = gridControl;
            _Attributes = attributes;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Replaces the view's columns with those of the data type.
        /// </summary>
        public void DesignColumns()
        {
            _GridView.BeginUpdate();
            try
            {
                _GridView.Columns.Clear();
                int visibleIndex = 0;
                foreach (EntityAttributesData attributes in _Attributes.Values)
                {
                    GridColumn gridColumn = _GridView.Columns.AddField(attributes.PropertyInfo.Name);
                    DesignColumn(gridColumn, attributes);
                    gridColumn.VisibleIndex = attributes.Visible ? visibleIndex++ : -1;
                    AddCustomColumns(gridColumn, attributes.PropertyInfo, attributes);
                }
            }
            finally
            {
                _GridView.EndUpdate();
            }
        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Lets a subclass give a column its own editor; called for every column after the
        /// standard design.
        /// </summary>
        protected virtual void AddCustomColumns(GridColumn gridColumn, PropertyInfo propertyInfo, EntityAttributesData attributes)
        {
        }

        /// <summary>
        /// Called when a hyperlink cell is opened; the sender is the cell's editor.
        /// </summary>
        protected virtual void OnHyperLinkEditClick(object sender, EventArgs e)
        {
        }

        #endregion

        #region Private methods

        private void DesignColumn(GridColumn gridColumn, EntityAttributesData attributes)
        {
            PropertyInfo property = attributes.PropertyInfo;
            gridColumn.Caption = attributes.HideCaption ? String.Empty : LocalizationManager.GetLocalizedText(_DataType.Name + property.Name);
            gridColumn.OptionsColumn.ShowCaption = !attributes.HideCaption;
            // A hyperlink cell opens its editor to be clicked; the editor is read-only unless the
            // property is editable.
            gridColumn.OptionsColumn.AllowEdit = attributes.Editable || attributes.UseHyperlinkField;
            gridColumn.Visible = attributes.Visible;
            if (attributes.Width > 0)
            {
                gridColumn.Width = attributes.Width;
                gridColumn.OptionsColumn.FixedWidth = attributes.FixedWidth;
            }
            if (attributes.ImageIndex >= 0)
            {
                gridColumn.ImageIndex = attributes.ImageIndex;
                gridColumn.ImageAlignment = attributes.ImageAlignment;
            }
            if (attributes.HorzAlignment != CoreEnums.HorzAlignment.Default)
            {
                gridColumn.AppearanceCell.TextOptions.HAlignment = (HorzAlignment)Enum.Parse(typeof(HorzAlignment), attributes.HorzAlignment.ToString());
            }
            if (attributes.FormatType.HasValue)
            {
                gridColumn.DisplayFormat.FormatType = FormatType.DateTime;
                gridColumn.DisplayFormat.FormatString = attributes.FormatType == CoreEnums.FormatType.ShortDate ? "d" : "g";
            }

            RepositoryItem editor = CreateEditor(attributes);
            if (editor != null)
            {
                editor.Name = property.Name;
                _GridControl.RepositoryItems.Add(editor);
                gridColumn.ColumnEdit = editor;
            }
        }

        private RepositoryItem CreateEditor(EntityAttributesData attributes)
        {
            if (attributes.UseHyperlinkField)
            {
                var hyperLinkEdit = new RepositoryItemHyperLinkEdit { ReadOnly = !attributes.Editable };
                hyperLinkEdit.OpenLink += (sender, e) =>
                                              {
                                                  e.Handled = true;
                                                  OnHyperLinkEditClick(sender, e);
                                              };
                return hyperLinkEdit;
            }
            if (attributes.UseMemoField)
            {
                return new RepositoryItemMemoEdit();
            }
            if (attributes.UseMruEdit)
            {
                var comboBox = new RepositoryItemComboBox();
                comboBox.EditValueChanged += (sender, e) =>
                                                 {
                                                     var text = ((BaseEdit)sender).EditValue as string;
                                                     if (!String.IsNullOrEmpty(text) && !comboBox.Items.Contains(text))
                                                     {
                                                         comboBox.Items.Insert(0, text);
                                                     }
                                                 };
                return comboBox;
            }
            if (attributes.SpinEditMaxValue > 0)
            {
                return new RepositoryItemSpinEdit { MinValue = 0, MaxValue = attributes.SpinEditMaxValue, IsFloatValue = false };
            }
            var manyToOne = (ManyToOnePropertyAttribute)Attribute.GetCustomAttribute(attributes.PropertyInfo, typeof(ManyToOnePropertyAttribute));
            IList dataSource;
            if (manyToOne != null && manyToOne.Type != null && !attributes.UseImageEditable
                && _ManyToOneDataSourcesMap.TryGetValue(manyToOne.Type.ToString(), out dataSource))
            {
                var lookUpEdit = new RepositoryItemLookUpEdit
                                     {
                                         DataSource = dataSource,
                                         ValueMember = "Id",
                                         DisplayMember = manyToOne.Name,
                                         NullText = String.Empty
                                     };
                return lookUpEdit;
            }
            return null;
        }

        private static SortedDictionary<int, EntityAttributesData> CreateAttributes(Type dataType)
        {
            var attributes = new SortedDictionary<int, EntityAttributesData>();
            int position = 0;
            foreach (EntityAttributesData data in dataType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => new EntityAttributesData(p))
                .OrderBy(d => d.Sort))
            {
                attributes.Add(position++, data);
            }
            return attributes;
        }

        #endregion
    }
}
