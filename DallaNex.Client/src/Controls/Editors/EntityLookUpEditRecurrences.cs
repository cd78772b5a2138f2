/*
 * Provides the lookup control that works with RepositoryItemLookUpEditRecurrences. Clicks on
 * buttons tagged Add or Edit become that settings object's events. After a generic entity form
 * reports a change, the list is reloaded and the new entity is selected. Validation reports a
 * missing required value as error text when the control stands alone, or throws a warning when it
 * sits inside a grid. The refresh callback relies on the editor row captured by the most recent
 * button click.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid.Rows;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Context;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Server.Data.Core.Entity;

namespace DallaNex.Client.Controls.Editors
{
    public class EntityLookUpEditRecurrences : LookUpEdit
    {
        private EditorRow _EditorRow;
        private GridControl _GridControl;

        /// <summary>
        /// Makes sure the editor is registered even when this control type is used before its
        /// settings type.
        /// </summary>
        static EntityLookUpEditRecurrences()
        {
            RepositoryItemLookUpEditRecurrences.Register();
        }

        public EntityLookUpEditRecurrences()
        {
        }

        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            // The parent is a GridControl only inside an XtraGrid (in a vertical grid row it is
            // not, so null). The editor row captured here is the one
            // OnGenericEntityFormRaiseRefreshData later rebinds.
            _GridControl = Parent as GridControl;
            _EditorRow = Properties.EditorRow;
            object tag = buttonInfo.Button.Tag;
            if (tag != null)
            {
                // Add
                //
                if ("Add".Equals(tag))
                {
                    Properties.OnAddItemEvent(new EventArgs());
                }
                // Edit
                //
                else if ("Edit".Equals(tag))
                {
                    Properties.OnEditItemEvent(new EventArgs());
                }
            }
            // The base handler still runs for every button, including Add and Edit.
            base.OnClickButton(buttonInfo);
        }

        public void OpenGenericEntityComponent(Type entityType, object idEntity, bool addMode, object sender,
                                               EventArgs e)
        {
            // The form is opened inside ExceptionEventHandler.Run with the caller's sender and
            // arguments; the delegate ignores its own parameters.
            ExceptionEventHandler.Run(delegate(object b, EventArgs c) { OnOpenGenericEditForm(entityType, idEntity, addMode); }, sender, e);
        }

        private void OnOpenGenericEditForm(Type entityType, object idEntity, bool addMode)
        {
            IEntityManageableWindowsComponent childForm =
                ((IEntityManageableWindowsComponent)
                 ANcFactory.Instance().CreateGenericEntityForm(entityType, idEntity, addMode));
            // The refresh handler is attached before the form is shown, because ShowDialog blocks,
            // and events raised by a modal form would otherwise be missed.
            SubcribeToChildFormEvents(childForm);
            NcSplashScreen.Stop();
            childForm.TopMost = NcApplication.LoggedUserSettings.TopMostGenericEntityForms;
            // The logged user's settings decide whether the form stays on top and whether it opens
            // modally or modelessly.
            if (NcApplication.LoggedUserSettings.ShowDialogGenericEntityForms)
            {
                childForm.ShowDialog();
            }
            else
            {
                childForm.Show();
            }
        }

        public void SubcribeToChildFormEvents(IEntityManageableComponent editEntityForm)
        {
            ((IEntityManageableWindowsComponent)editEntityForm).RaiseRefreshData +=
                OnGenericEntityFormRaiseRefreshData;
        }

        private void OnGenericEntityFormRaiseRefreshData(object sender, EventArgs e)
        {
            // The arguments must be ContextData whose Value is an EntityContext, or the casts
            // throw. The list is reloaded for the associated property's type, or for
            // AssociatedType when no property is set, and rebound through the captured row's
            // RowEdit. The returned entity is selected only when one is present.
            ContextData contextData = (ContextData)e;
            EntityContext ctx = (EntityContext) contextData.Value;
            IList lList = Remote.GetInstance().LoadEntityList((null == Properties.AssociatedProperty)
                                                                  ? Properties.AssociatedType
                                                                  : Properties.AssociatedProperty.PropertyType);
            RepositoryItem rowEdit = _EditorRow.Properties.RowEdit;
            ((RepositoryItemLookUpEditRecurrences)rowEdit).SetSortedDataSource(lList);
            if (ctx.Entity != null)
            {
                ((RepositoryItemLookUpEditRecurrences) rowEdit).SetValueId(_EditorRow, ctx.Entity);
            }
        }

        public override string EditorTypeName
        {
            get { return RepositoryItemLookUpEditRecurrences.EntityLookUpEditName; }
        }

        /// <summary>
        /// Hides the base Properties with the typed settings object; the as-cast gives null if the
        /// base properties are of another type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemLookUpEditRecurrences Properties
        {
            get { return base.Properties as RepositoryItemLookUpEditRecurrences; }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);

            // Stops here if the base validation already cancelled.
            if (e.Cancel) return;

            if (Properties.IsRequired && (EditValue == null))
            {
                var message = "The data is required";

                // A standalone control shows the message as error text. Inside a grid cell, the
                // WarningException is left for the hosting grid to handle.
                if (InplaceType == InplaceType.Standalone)
                {
                    base.ErrorText = message;
                }
                else
                {
                    throw new WarningException(message);
                }
            }
        }
    }
}
