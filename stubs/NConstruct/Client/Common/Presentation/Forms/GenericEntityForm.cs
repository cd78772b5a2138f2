// Stand-in for the NConstruct application framework (client): the plain generic entity form.
// It shows the visible properties of one entity in a vertical grid, one editor row each (a date
// range two, its start and end), and stores them through Remote.
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using NConstruct.Client.Common.Presentation.Context;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Components;
using NConstruct.Server.Data.Core.Entity;
using NConstruct.Server.Data.Core.Utils;

namespace NConstruct.Client.Common.Presentation.Forms
{
    /// <summary>
    /// Edits an entity loaded by id, or a new one in add mode: a row per visible property in Sort
    /// order (two for a date range, its start and end), captioned by the localized text of the
    /// key TypeName + PropertyName; the entities leave Editable to grid columns, so every row is
    /// edited. Save stores it (Save for a new entity, Update otherwise), raises RaiseRefreshData
    /// with the stored entity and closes.
    /// </summary>
    internal class GenericEntityForm : Form, IEntityManageableWindowsComponent
    {
        #region Private members

        /// <summary>
        /// The start of the names of the lookup editors an application registers for an entity type.
        /// </summary>
        private const string CEntityLookUpEditName = "EntityLookUpEdit";

        private static bool _ApplicationEditorsRegistered;

        private readonly Type _EntityType;
        private readonly object _Entity;
        private readonly bool _AddMode;
        private readonly VGridControl _Grid;

        #endregion

        #region Events

        public event EventHandler RaiseRefreshData;

        #endregion

        #region Constructor

        public GenericEntityForm(Type entityType, object id, bool addMode)
        {
            _EntityType = entityType;
            _AddMode = addMode;
            _Entity = addMode ? Activator.CreateInstance(entityType) : Remote.GetInstance().Load(entityType, id);

            Text = LocalizationManager.GetLocalizedText(entityType.Name);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 400);
            ShowInTaskbar = false;

            _Grid = new VGridControl { Dock = DockStyle.Fill, RowHeaderWidth = 170 };
            _Grid.BeginInit();
            foreach (EntityAttributesData attributes in entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(p => new EntityAttributesData(p))
                .Where(a => a.Visible && a.PropertyInfo.CanWrite)
                .OrderBy(a => a.Sort))
            {
                if (attributes.PropertyInfo.PropertyType == typeof(DateInterval))
                {
                    _Grid.Rows.AddRange(CreateDateIntervalRows(attributes.PropertyInfo));
                }
                else
                {
                    _Grid.Rows.Add(CreateRow(attributes));
                }
            }
            _Grid.EndInit();
            var buttonsPanel = new FlowLayoutPanel
                                   {
                                       Dock = DockStyle.Bottom,
                                       Height = 40,
                                       FlowDirection = FlowDirection.RightToLeft
                                   };
            var cancelButton = new Button { Text = LocalizationManager.GetLocalizedText("Cancel"), DialogResult = DialogResult.Cancel };
            var saveButton = new Button { Text = LocalizationManager.GetLocalizedText("Save") };
            saveButton.Click += (sender, e) => ExceptionEventHandler.Run(OnSaveClick, sender, e);
            buttonsPanel.Controls.Add(cancelButton);
            buttonsPanel.Controls.Add(saveButton);

            Controls.Add(_Grid);
            Controls.Add(buttonsPanel);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
        }

        #endregion

        #region Private methods

        private EditorRow CreateRow(EntityAttributesData attributes)
        {
            PropertyInfo property = attributes.PropertyInfo;
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object value = property.GetValue(_Entity, null);
            var row = new EditorRow(property.Name) { Height = 24 };
            row.Properties.Caption = LocalizationManager.GetLocalizedText(_EntityType.Name + property.Name);
            if (typeof(IGenericBaseEntity).IsAssignableFrom(type))
            {
                row.Properties.RowEdit = CreateLookUp(row, type);
                value = value == null ? null : ((IGenericBaseEntity)value).Id;
            }
            else if (type == typeof(bool))
            {
                row.Properties.RowEdit = new RepositoryItemCheckEdit { Caption = String.Empty };
            }
            else if (type == typeof(DateTime))
            {
                row.Properties.RowEdit = new RepositoryItemDateEdit();
            }
            else if (type.IsEnum)
            {
                var comboBox = new RepositoryItemComboBox { TextEditStyle = TextEditStyles.DisableTextEditor };
                comboBox.Items.AddRange(Enum.GetValues(type).Cast<object>().ToArray());
                row.Properties.RowEdit = comboBox;
            }
            else if ((type == typeof(int) || type == typeof(decimal)) && type == property.PropertyType)
            {
                // A nullable number stays a text row, where an empty text is no value.
                row.Properties.RowEdit = new RepositoryItemSpinEdit { IsFloatValue = type == typeof(decimal) };
            }
            else if (attributes.UseMemoField)
            {
                row.Properties.RowEdit = new RepositoryItemMemoEdit();
            }
            else
            {
                // Strings and numbers are edited as text; other values are shown only.
                row.Properties.ReadOnly = type != typeof(string) && !type.IsPrimitive;
            }
            row.Properties.Value = value;
            return row;
        }

        /// <summary>
        /// The rows of a date range: its start and end, edited as dates, each named by the dotted
        /// path of its part (RecurrenceDateInterval.FromDate) and captioned by the localized text of
        /// the part's name (FromDate, ToDate), which the range's longer caption would hide.
        /// </summary>
        private EditorRow[] CreateDateIntervalRows(PropertyInfo property)
        {
            var interval = (DateInterval)property.GetValue(_Entity, null);
            return new[] { "FromDate", "ToDate" }.Select(part =>
                {
                    var row = new EditorRow(property.Name + "." + part) { Height = 24 };
                    row.Properties.Caption = LocalizationManager.GetLocalizedText(part);
                    row.Properties.RowEdit = new RepositoryItemDateEdit();
                    row.Properties.Value = interval == null ? null : typeof(DateInterval).GetProperty(part).GetValue(interval, null);
                    return row;
                }).ToArray();
        }

        /// <summary>
        /// The entity's date range of the given property; a missing one (a range stored without
        /// dates loads as none) is set to a new range first.
        /// </summary>
        private DateInterval GetDateInterval(string propertyName)
        {
            PropertyInfo property = _EntityType.GetProperty(propertyName);
            var interval = (DateInterval)property.GetValue(_Entity, null);
            if (interval == null)
            {
                interval = new DateInterval();
                property.SetValue(_Entity, interval, null);
            }
            return interval;
        }

        /// <summary>
        /// The lookup of a many-to-one property: the editor the application registered for the
        /// entity type, else a plain lookup, listing the entities of the type by the label field of
        /// their Default attribute (by their first visible value where that is the Id, so working
        /// days by their WorkingDate) and holding the chosen one's Id. The rule: a registered editor
        /// named EntityLookUpEdit + a suffix with which the entity type's name without "Entity"
        /// ends (EntityLookUpEditRecurrences for ActionRecurrencesEntity). Such an editor gets the
        /// framework's AssociatedType and EditorRow, and its Add and Edit buttons open the generic
        /// form of the entity type through its own OpenGenericEntityComponent, which reselects the
        /// saved entity.
        /// </summary>
        private RepositoryItemLookUpEdit CreateLookUp(EditorRow row, Type entityType)
        {
            RegisterApplicationEditors();
            string typeName = entityType.Name.EndsWith("Entity") ? entityType.Name.Substring(0, entityType.Name.Length - "Entity".Length) : entityType.Name;
            EditorClassInfo registered = EditorRegistrationInfo.Default.Editors.FirstOrDefault(
                info => info.Name.StartsWith(CEntityLookUpEditName) && info.Name.Length > CEntityLookUpEditName.Length
                        && typeName.EndsWith(info.Name.Substring(CEntityLookUpEditName.Length))
                        && typeof(RepositoryItemLookUpEdit).IsAssignableFrom(info.PropertiesType));
            RepositoryItemLookUpEdit lookUp;
            if (registered == null)
            {
                lookUp = new RepositoryItemLookUpEdit { NullText = String.Empty };
            }
            else
            {
                lookUp = (RepositoryItemLookUpEdit)Activator.CreateInstance(registered.PropertiesType);
                lookUp.GetType().GetProperty("AssociatedType").SetValue(lookUp, entityType, null);
                lookUp.GetType().GetProperty("EditorRow").SetValue(lookUp, row, null);
                lookUp.GetType().GetEvent("AddItemEvent").AddEventHandler(lookUp, (EventHandler)((sender, e) => OpenLookUpEntity(sender, entityType, true)));
                lookUp.GetType().GetEvent("EditItemEvent").AddEventHandler(lookUp, (EventHandler)((sender, e) => OpenLookUpEntity(sender, entityType, false)));
            }
            var defaultAttribute = (DefaultAttribute)Attribute.GetCustomAttribute(entityType, typeof(DefaultAttribute));
            lookUp.ValueMember = "Id";
            lookUp.DisplayMember = defaultAttribute == null || defaultAttribute.DefaultLabelField == null ? "Id" : defaultAttribute.DefaultLabelField;
            if (lookUp.DisplayMember == "Id")
            {
                // An id tells a user nothing: such entities are listed by their first visible value.
                lookUp.DisplayMember = entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Select(p => new EntityAttributesData(p))
                    .Where(a => a.Visible && !typeof(IGenericBaseEntity).IsAssignableFrom(a.PropertyInfo.PropertyType))
                    .OrderBy(a => a.Sort)
                    .Select(a => a.PropertyInfo.Name)
                    .FirstOrDefault() ?? "Id";
            }
            lookUp.DataSource = Remote.GetInstance().LoadEntityList(entityType);
            return lookUp;
        }

        /// <summary>
        /// Opens the generic form of the lookup's entity type, a new entity or the chosen one, from
        /// the lookup editor whose button was clicked (the sender is that editor's settings).
        /// </summary>
        private static void OpenLookUpEntity(object sender, Type entityType, bool addMode)
        {
            var editor = ((RepositoryItem)sender).OwnerEdit;
            if (editor == null || (!addMode && editor.EditValue == null))
            {
                return;
            }
            editor.GetType().GetMethod("OpenGenericEntityComponent")
                .Invoke(editor, new[] { entityType, addMode ? null : editor.EditValue, addMode, sender, EventArgs.Empty });
        }

        /// <summary>
        /// The editors of an application register themselves in their static constructors; these
        /// run once here for the repository items of the loaded assemblies that use DevExpress.
        /// </summary>
        private static void RegisterApplicationEditors()
        {
            if (_ApplicationEditorsRegistered)
            {
                return;
            }
            _ApplicationEditorsRegistered = true;
            string devExpressName = typeof(RepositoryItem).Assembly.GetName().Name;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == devExpressName)))
            {
                foreach (Type type in assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(RepositoryItem))))
                {
                    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                }
            }
        }

        /// <summary>
        /// The row's value for its property: the chosen entity of a lookup, the value converted to
        /// the property's type, or null for an empty text; an empty value leaves a value type as it is.
        /// </summary>
        private object GetPropertyValue(EditorRow row, PropertyInfo property)
        {
            object value = row.Properties.Value;
            var lookUp = row.Properties.RowEdit as RepositoryItemLookUpEdit;
            if (lookUp != null)
            {
                return value == null ? null : EntityUtils.GetInstance().FindEntityById((IList)lookUp.DataSource, value);
            }
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value == null || (type != typeof(string) && value as string == String.Empty))
            {
                return type == property.PropertyType && type.IsValueType ? property.GetValue(_Entity, null) : null;
            }
            return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            foreach (EditorRow row in _Grid.Rows.OfType<EditorRow>().Where(r => !r.Properties.ReadOnly))
            {
                // The row of a date range's part is named by its dotted path and sets the range's part.
                string[] path = row.Properties.FieldName.Split('.');
                object owner = path.Length == 1 ? _Entity : GetDateInterval(path[0]);
                PropertyInfo property = (path.Length == 1 ? _EntityType : typeof(DateInterval)).GetProperty(path[path.Length - 1]);
                property.SetValue(owner, GetPropertyValue(row, property), null);
            }
            object entity = _AddMode ? Remote.GetInstance().Save(_Entity) : Remote.GetInstance().Update(_Entity);
            if (RaiseRefreshData != null)
            {
                RaiseRefreshData(this, new ContextData(new EntityContext(entity)));
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
