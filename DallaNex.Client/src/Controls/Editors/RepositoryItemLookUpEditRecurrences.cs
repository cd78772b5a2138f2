/*
 * Defines the settings object behind a lookup editor for entities, with a drop-down button plus
 * add and edit glyph buttons whose clicks are raised as events. The static constructor registers
 * the editor name, its control type and this settings type with DevExpress. Callers usually call
 * LoadData to bind a sorted list and select an entity's id. They then use IsDataModified or
 * ExtractData to compare a vertical-grid editor row's value with an entity, or to pull the chosen
 * entity back out by finding its id in DataSource. When the editor wraps an enum, the entity
 * lookup is skipped and the raw value is used.
 */
using System;
using System.Collections;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DallaNex.Client.Properties;
using NConstruct.Server.Common.Core.Collections;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Entity;
using NConstruct.Server.Data.Core.Utils;

namespace DallaNex.Client.Controls.Editors
{
    public class RepositoryItemLookUpEditRecurrences : RepositoryItemLookUpEdit
    {
        public const string EntityLookUpEditName = "EntityLookUpEditRecurrences";

        private bool _IsRequired;

        /// <summary>
        /// Id that GetSelectedEntity looks up in DataSource; it is set only through its property
        /// and Assign.
        /// </summary>
        private object _SelectedEntityId;
        private Type _ManyToOneDtoType;
        private Type _ManyToOneEntityType;
        private PropertyInfo _AssociatedProperty;
        /// <summary>
        /// Baseline value that IsModified compares against; SetDefaultSelectedValue sets it.
        /// </summary>
        private object _DefaultSelectedValue;
        public String _ManyToOnePropertyName;

        private Type _AssociatedType;
        /// <summary>
        /// Both buttons are assigned only in CreateDefaultButton, so EnableEditAndAdd needs that
        /// method to have run first.
        /// </summary>
        private EditorButton _AddItemButton;
        private EditorButton _EditItemButton;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _EditorRow;

        /// <summary>
        /// Occurs when [Add Item event].
        /// </summary>
        public event EventHandler AddItemEvent;

        /// <summary>
        /// Occurs when [Edit Item event].
        /// </summary>
        public event EventHandler EditItemEvent;

        /// <summary>
        /// Registering here makes the editor name known to DevExpress before the first instance
        /// exists; EntityLookUpEditRecurrences also calls Register from its own static constructor.
        /// </summary>
        static RepositoryItemLookUpEditRecurrences()
        {
            Register();
        }

        public RepositoryItemLookUpEditRecurrences()
        {
            RegisterEventHandlers();
            Init();
        }

        private void Init()
        {
            // Text shown in the editor while its value is null.
            NullText = "[NULL]";
        }

        private void RegisterEventHandlers()
        {
            
        }

        /// <summary>
        /// Overridden method pattern in order to raise event AddItemEvent.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        public virtual void OnAddItemEvent(EventArgs e)
        {
            // Called by EntityLookUpEditRecurrences.OnClickButton for the button tagged Add; with
            // no subscribers the click does nothing.
            if (AddItemEvent != null)
            {
                AddItemEvent(this, e);
            }
        }

        /// <summary>
        /// Overridden method pattern in order to raise event EditItemEvent.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        public virtual void OnEditItemEvent(EventArgs e)
        {
            // Called by EntityLookUpEditRecurrences.OnClickButton for the button tagged Edit; with
            // no subscribers the click does nothing.
            if (EditItemEvent != null)
            {
                EditItemEvent(this, e);
            }
        }

        /// <summary>
        /// Must match the name used in Register so that DevExpress pairs this settings object with
        /// the EntityLookUpEditRecurrences control.
        /// </summary>
        public override string EditorTypeName
        {
            get { return EntityLookUpEditName; }
        }

        public DevExpress.XtraVerticalGrid.Rows.EditorRow EditorRow
        {
            get { return _EditorRow; }
            set { _EditorRow = value; }
        }

        public object SelectedEntityId {
            get { return _SelectedEntityId; }
            set { _SelectedEntityId = value; }
        }


        public Type ManyToOneDTOType
        {
            get { return _ManyToOneDtoType; }
            set { _ManyToOneDtoType = value; }
        }

        public Type ManyToOneEntityType
        {
            get { return _ManyToOneEntityType; }
            set { _ManyToOneEntityType = value; }
        }

        public PropertyInfo AssociatedProperty
        {
            get { return _AssociatedProperty; }
            set { _AssociatedProperty = value; }
        }

        public object DefaultSelectedValue
        {
            get { return _DefaultSelectedValue; }
            set { _DefaultSelectedValue = value; }
        }

        public string ManyToOnePropertyName
        {
            get { return _ManyToOnePropertyName; }
            set { _ManyToOnePropertyName = value; }
        }

        public Type AssociatedType
        {
            get { return _AssociatedType; }
            set { _AssociatedType = value; }
        }

        public bool IsRequired
        {
            get { return _IsRequired; }
            set { _IsRequired = value; }
        }

        public override void CreateDefaultButton()
        {
            base.CreateDefaultButton();
            SuperToolTip lSuperToolTipAdd = new SuperToolTip();
            ToolTipTitleItem lSuperToolTipTitleItemAdd = new ToolTipTitleItem();
            lSuperToolTipTitleItemAdd.Text = LocalizationManager.GetLocalizedText("AddItem");
            lSuperToolTipAdd.Items.Add(lSuperToolTipTitleItemAdd);

            SuperToolTip lSuperToolTipEdit = new SuperToolTip();
            ToolTipTitleItem lSuperToolTipTitleItemEdit = new ToolTipTitleItem();
            lSuperToolTipTitleItemEdit.Text = LocalizationManager.GetLocalizedText("EditItem");
            lSuperToolTipEdit.Items.Add(lSuperToolTipTitleItemEdit);

            // Clearing after the base call leaves exactly three buttons, in order: the combo
            // drop-down, then the Add and Edit glyph buttons.
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            _AddItemButton = new EditorButton(ButtonPredefines.Glyph, Resources.grey_add_16, null);
            // These Tag strings are compared in EntityLookUpEditRecurrences.OnClickButton to
            // choose which event to raise, so the two places must stay in step.
            _AddItemButton.Tag = "Add";
            _AddItemButton.SuperTip = lSuperToolTipAdd;
            Buttons.Add(_AddItemButton);
            _EditItemButton = new EditorButton(ButtonPredefines.Glyph, Resources.grey_edit_16, null);
            _EditItemButton.Tag = "Edit";
            _EditItemButton.SuperTip = lSuperToolTipEdit;
            Buttons.Add(_EditItemButton);
        }

        public static void Register()
        {
            System.Drawing.Image lImage = null;
            try
            {
                lImage = null;
            }
            catch (Exception ex)
            {
            }

            // Adds one registration entry that links the editor name to the control type, this
            // settings type, the combo view info and a button-edit painter.
            EditorRegistrationInfo.Default.Editors.Add(
                new EditorClassInfo(EntityLookUpEditName, typeof (EntityLookUpEditRecurrences),
                                    typeof (RepositoryItemLookUpEditRecurrences), typeof (ComboBoxViewInfo),
                                    new ButtonEditPainter(), true, lImage));
        }

        /// <summary>
        /// DevExpress copies repository item settings through Assign, so every custom field and
        /// both event delegates are copied here to keep the copy's behaviour. BeginUpdate and
        /// EndUpdate batch the change notifications, and the finally block makes sure EndUpdate
        /// runs even if base.Assign throws.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                if (item is RepositoryItemLookUpEditRecurrences)
                {
                    var source = item as RepositoryItemLookUpEditRecurrences;
                    _IsRequired = source._IsRequired;
                    _DefaultSelectedValue = source._DefaultSelectedValue;
                    _AssociatedProperty = source._AssociatedProperty;
                    _ManyToOneEntityType = source._ManyToOneEntityType;
                    _ManyToOneDtoType = source._ManyToOneDtoType;
                    _SelectedEntityId = source._SelectedEntityId;
                    _ManyToOnePropertyName = source._ManyToOnePropertyName;
                    _AssociatedType = source._AssociatedType;
                    _EditorRow = source._EditorRow;

                    // Copying the delegates lets handlers attached to the source run when the
                    // copy's buttons are clicked.
                    AddItemEvent = source.AddItemEvent;
                    EditItemEvent = source.EditItemEvent;
                    IsAddItemEventNull = source.IsAddItemEventNull;
                    IsEditItemEventNull = source.IsEditItemEventNull;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Reads true only when both buttons are enabled; setting it enables or disables both
        /// together.
        /// </summary>
        public bool EnableEditAndAdd
        {
            get { return _AddItemButton.Enabled && _EditItemButton.Enabled; }
            set
            {
                _AddItemButton.Enabled = value;
                _EditItemButton.Enabled = value;
            }
        }

        /// <summary>
        /// Reports whether anyone subscribed to AddItemEvent; the value comes from the event, so
        /// assigning it changes nothing.
        /// </summary>
        public bool IsAddItemEventNull
        {
            get { return AddItemEvent == null; }
            set { }
        }

        public bool IsEditItemEventNull
        {
            get { return EditItemEvent == null; }
            set { }
        }

        /// <summary>
        /// Stores the entity's Id rather than the entity as the row value, which matches the
        /// ValueMember "Id" that LoadData sets; a null entity clears the row.
        /// </summary>
        public void SetValueId(DevExpress.XtraVerticalGrid.Rows.EditorRow editor, IGenericBaseEntity manyToOneEntity)
        {
            editor.Properties.Value = manyToOneEntity == null ? null : manyToOneEntity.Id;
        }

        public void SetValue(DevExpress.XtraVerticalGrid.Rows.EditorRow editor,
                             IGenericBaseEntity entity,
                             string propertyName)
        {
            // Reads the named property from the entity by reflection and stores that value in the
            // row unchanged.
            object propertyValue = EntityUtils.GetInstance().GetEntityValueByReflection(entity, propertyName);
            SetValue(editor, propertyValue);
        }

        public void SetValue(DevExpress.XtraVerticalGrid.Rows.EditorRow editor, IGenericBaseEntity entity)
        {
            // Takes the property name from the editor's Name. For example, "_StatusControl" (14
            // characters) drops the leading underscore and the 7-character suffix through
            // Substring(1, 14 - 7 - 1 = 6), giving "Status". Any other name is used as it is.
            String propertyName = (Name.StartsWith("_") && Name.EndsWith("Control"))
                                      ? Name.Substring(1, Name.Length - "Control".Length - 1)
                                      : Name;
            object propertyValue = EntityUtils.GetInstance().GetEntityValueByReflection(entity, propertyName);
            SetValue(editor, propertyValue);
        }

        public void SetValue(DevExpress.XtraVerticalGrid.Rows.EditorRow editor, object value)
        {
            if (value == null)
            {
                editor.Properties.Value = null;
            }
            else
            {
                editor.Properties.Value = value;
            }
        }

        /// <summary>
        /// Sets the sorted data source.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        public void SetSortedDataSource(IList dataSource)
        {
            // A null or empty list clears DataSource. Only the first item's type is checked for
            // IComparable. When it is comparable, the caller's list is sorted in place through an
            // ArrayList adapter with a case-insensitive comparer, and items that cannot be
            // compared with each other make the sort throw.
            if ((dataSource != null) && (dataSource.Count > 0))
            {
                object item = dataSource[0];
                if (item.GetType().GetInterface("IComparable") != null)
                {
                    ArrayList.Adapter(dataSource).Sort(new CaseInsensitiveComparer());
                }
                DataSource = dataSource;
                // Columns are added after binding, and only once, because AddLookUpColumnInfo
                // leaves any existing columns alone.
                AddLookUpColumnInfo();
            }
            else
            {
                DataSource = null;
            }
        }

        private void AddLookUpColumnInfo()
        {
            LookUpColumnInfoCollection coll = Columns;
            // DevExpress is really dumb to make this mandatory here, whereas there is DisplayMember. Why this column cannot get the rank of DisplayMember?
            if (coll.Count == 0)
            {
                // Adds a single column for DisplayMember with an empty caption, so the drop-down
                // has something to show.
                coll.Add(new LookUpColumnInfo(DisplayMember, "", 0));
            }
        }

        /// <summary>
        /// Returns null while no selected id is set; otherwise it returns the entity from
        /// DataSource whose id matches.
        /// </summary>
        public object GetSelectedEntity()
        {
            IGenericBaseEntity entity = null;
            if (_SelectedEntityId != null)
            {
                object objId = _SelectedEntityId;
                entity = EntityUtils.GetInstance().FindEntityById((IList) DataSource, objId);
            }
            return entity;
        }

        /// <summary>
        /// Returns the stored baseline; the row argument is not read.
        /// </summary>
        public object GetDefaultSelectedValue(DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow)
        {
            return _DefaultSelectedValue;
        }

        /// <summary>
        /// Writes the value to the row and records it as the baseline (also kept in Tag), so
        /// IsModified reports false until the row changes.
        /// </summary>
        public void SetDefaultSelectedValue(DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow, string value)
        {
            editorRow.Properties.Value = value;
            _DefaultSelectedValue = value;
            Tag = value;
        }

        /***
         * Indicates if the value contained in the specified EditoraRow is different from the initial value.
         */

        public bool IsModified(DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow)
        {
            // With no baseline, any non-null row value counts as modified. Otherwise the
            // baseline's Equals decides, so the type and the value must both match for the row to
            // count as unchanged.
            if (_DefaultSelectedValue == null) return editorRow.Properties.Value != null;
            return !_DefaultSelectedValue.Equals(editorRow.Properties.Value);
        }

        /**
         * Verifies if the component is the mechanism for representing an enum.
         */

        public bool IsEnumWrapperComponent()
        {
            // AssociatedProperty takes precedence over AssociatedType; when both are null the
            // editor is not treated as an enum wrapper.
            if (_AssociatedProperty != null)
            {
                return _AssociatedProperty.PropertyType.IsEnum;
            }
            if (_AssociatedType == null)
            {
                return false;
            }
            return _AssociatedType.IsEnum;
        }

        /**
         * Verifies if the specified editor value is different from the associated entity property value.
         * If the entity Id is null, a total comparison is returned.
         */

        public bool IsDataModified(DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow, Type clazz,
                                   IGenericBaseEntity entity,
                                   bool isModified)
        {
            // The incoming isModified flag is ORed into the result, so callers can fold several
            // editors into one flag; once it is true it stays true.
            if (IsEnumWrapperComponent())
            {
                string propertyName = editorRow.Properties.FieldName;
                object relation = editorRow.Properties.Value;
                object selectedValue = null;
                if (relation != null)
                {
                    selectedValue = relation;
                }
                // The row's FieldName must name a public property of clazz; otherwise GetProperty
                // returns null and GetValue throws.
                PropertyInfo property = clazz.GetProperty(propertyName);
                object propertyValue = property.GetValue(entity, null);
                isModified |= ObjectUtils.IsDifferent(selectedValue, propertyValue);
            }
            else // Many-To-One relation usually type of Relationship
            {
                // A new entity has no stored value to compare with, so the row is compared with
                // the default baseline instead.
                if (entity.Id == null) // Add operation
                {
                    isModified |= IsModified(editorRow);
                }
                else // Edit operation
                {
                    string propertyName = editorRow.Properties.FieldName;
                    IGenericBaseEntity selectedEntity = null;
                    object obj = editorRow.Properties.Value;
                    if (obj != null)
                    {
                        object objEntityId = obj;
                        // The row holds only an id, while the entity's property holds an entity,
                        // so the matching entity is found in DataSource before the two are
                        // compared.
                        selectedEntity = EntityUtils.GetInstance().FindEntityById((IList) DataSource, objEntityId);
                    }
                    PropertyInfo property = clazz.GetProperty(propertyName);
                    object propertyValue = property.GetValue(entity, null);
                    isModified |= ObjectUtils.IsDifferent(selectedEntity, propertyValue);
                }
            }
            return isModified;
        }

        /// <summary>
        /// Loads data.
        /// </summary>
        /// <param name="editorRow">The editor row.</param>
        /// <param name="value">The value which contains the selected value.</param>
        /// <param name="list">The list which contains the available items.</param>
        public void LoadData(DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow, object value, IList list)
        {
            // Falls back to showing Name and storing Id only when no DisplayMember was set. The
            // list is bound before the value is set, and a value that is not an IGenericBaseEntity
            // clears the row.
            if (String.IsNullOrEmpty(DisplayMember))
            {
                DisplayMember = "Name";
                ValueMember = "Id";
            }
            SetSortedDataSource(list);
            SetValueId(editorRow, value as IGenericBaseEntity);
        }

        public void ExtractData(DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow,
                                DictionaryMap<string, object> map)
        {
            // Puts one entry into the map, keyed by the row's FieldName. Enum editors store the
            // raw value; relation editors store the entity from DataSource that matches the row's
            // id, or null when the row is empty.
            if (IsEnumWrapperComponent())
            {
                var propertyName = editorRow.Properties.FieldName;
                object relation = editorRow.Properties.Value;
                object selectedValue = null;
                if (relation != null)
                {
                    selectedValue = relation;
                }
                map.Put(propertyName, selectedValue);
            }
            else
            {
                string propertyName = editorRow.Properties.FieldName;
                IGenericBaseEntity selectedEntity = null;
                object obj = editorRow.Properties.Value;
                if (obj != null)
                {
                    object objEntityId = obj;
                    selectedEntity = EntityUtils.GetInstance().FindEntityById((IList) DataSource, objEntityId);
                }
                map.Put(propertyName, selectedEntity);
            }
        }
    }
}
