/*
 * Shows one task in a fixed-size ribbon window whose vertical grid has three rows: a read-only
 * type, a read-only date, and a description memo capped at 500 characters. Ribbon clicks are
 * passed on from here. Exit closes the window. The recurrence handlers hand their sender and
 * arguments to the OnTodayTaskRecurrence and OnTomorrowTaskRecurrence events through
 * ExceptionEventHandler.Run. Callers read the edited text back through Description and the entity
 * through Task.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using DallaNex.Client.Properties;
using DevExpress.XtraEditors.Repository;
using NConstruct.Client.Common.Presentation.Exceptions;

using DallaNex.Client.Common;
using DallaNex.Client.Presenters;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DevExpress.XtraBars.Ribbon;
using NConstruct.Client.Controls.Dx.Core.Forms;
using DallaNex.Client.Common.Extensions;

namespace DallaNex.Client.Controls.Forms
{
    /// <summary>
    /// Derives from NcDxRibbonForm, whose MainRibbon, BasicPage, MainStatusBar and ClientPanel are
    /// laid out in InitializeComponent. The task grid is docked to fill ClientPanel, and the ribbon
    /// items are split into a Task group and a Type group.
    /// </summary>
    public class EditTaskForm : NcDxRibbonForm
    {
        private readonly WorkingDayForm _ParentForm;
        private readonly WorkingDayPresenter _ParentPresenter;
        private readonly DataRowView _CurrentlyProcessedDataRowView;

        private readonly TasksEntity _Task;
        private readonly DitEnums.TaskTypeAction _TaskTypeAction;

        public event EventHandler Confirm;

        public  EditTaskPresenter _Presenter;

        public event EventHandler OnTodayTaskRecurrence;
        public event EventHandler OnTomorrowTaskRecurrence;

        #region GUI Controls

        /// <summary>
        /// Created first in InitializeComponent so that imageCollection1 can be built with it.
        /// Dispose only touches it when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Hosts the three editor rows in SingleRecordView, with a 38-pixel header column and a
        /// 162-pixel record width. It fills ClientPanel at 629 by 196.
        /// </summary>
        private VGridControl _TaskVGridControl;
        /// <summary>
        /// Text editor for the task type row. AutoHeight is off, so that row's fixed height of 16
        /// applies.
        /// </summary>
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Date editor with a drop-down combo button, used by the task date row. Because that row
        /// is read-only, the value can't be changed there.
        /// </summary>
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        /// <summary>
        /// Memo editor for the description. MaxLength 500 stops typing at 500 characters.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        /// <summary>
        /// ImageIndex values 1, 0 and 2 on the type, date and description rows pick icons from
        /// imageCollection1 in the order its keys are set.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _TaskTypeEditorRow;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _TaskDateEditorRow;
        /// <summary>
        /// The only row without ReadOnly set, so it is the one the user edits. Its 150-pixel height
        /// leaves room for multi-line text, and it is the row Description reads.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _TaskDescriptionEditorRow;

        /// <summary>
        /// Also linked to the ribbon's quick-access toolbar, so Confirm shows in two places.
        /// </summary>
        private BarButtonItem _ConfirmButtonItem;
        /// <summary>
        /// Captioned Exit in the ribbon and wired to OnExitClick.
        /// </summary>
        private BarButtonItem _CancelButtonItem;
        private BarButtonItem _CopyTaskButtonItem;

        /// <summary>
        /// The Task group lists Exit, then Confirm, then Copy Task after a group separator.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        /// <summary>
        /// The Type group holds the Current Initiative check item followed by Recurrence.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem _RecurrenceButtonItem;
        /// <summary>
        /// Its images load from the form's resource stream. The three keys set in
        /// InitializeComponent give the row icons at indexes 0, 1 and 2.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        private BarCheckItem _CurrentInitiativeCheckItem;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Only runs InitializeComponent, so the three grid rows hold no values until something
        /// sets them after construction.
        /// </summary>
        public EditTaskForm(WorkingDayForm parentForm, WorkingDayPresenter parentPresenter, int taskId,
                            DataRowView currentlyProcessedDataRowView, DateTime date)
        {
            // Creates every control, editor and grid row. Any code that reads the rows or ribbon
            // items has to run after this call.
            InitializeComponent();
        }

        #endregion Constructor & Destructor

        /// <summary>
        /// Read fresh on each call, so it returns whatever is in the memo at that moment, including
        /// text that has not been confirmed.
        /// </summary>
        public string Description
        {
            // Reads the live editor value of the description row. The as-cast gives null when the
            // row is empty or holds a non-string value, so callers must handle null.
            get { return _TaskDescriptionEditorRow.Properties.Value as string; }
        }
        public TasksEntity Task
        {
            get { return _Task; }
        }
        
        private void OnTomorrowTaskRecurrenceClick(object sender, EventArgs e)
        {
            // Passes the event delegate itself rather than raising it, so subscribers are invoked
            // inside ExceptionEventHandler.Run and not directly here.
            ExceptionEventHandler.Run(OnTomorrowTaskRecurrence, sender, e);
        }

        private void OnTodayTaskRecurrenceClick(object sender, ItemClickEventArgs e)
        {
            // Same forwarding as the tomorrow handler, but typed for ItemClickEventArgs so it can
            // hang off a ribbon item's ItemClick.
            ExceptionEventHandler.Run(OnTodayTaskRecurrence, sender, e);
        }

        private void OnExitClick(object sender, ItemClickEventArgs e)
        {
            // Only closes the window; nothing from the grid is read or handed on here.
            Close();
        }

        private void OnConfirmClick(object sender, ItemClickEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the image collection created with it, so disposing the container
            // frees those images before base.Dispose releases the form and its ribbon.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs for both the disposing and finalizer paths, so the base form always does its
            // own cleanup.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTaskForm));
            this._TaskVGridControl = new DevExpress.XtraVerticalGrid.VGridControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this._TaskTypeEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._TaskDateEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._TaskDescriptionEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._CancelButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ConfirmButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._CopyTaskButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._CurrentInitiativeCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this._RecurrenceButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaskVGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // MainStatusBar
            // 
            this.MainStatusBar.Location = new System.Drawing.Point(0, 339);
            this.MainStatusBar.Size = new System.Drawing.Size(629, 25);
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this._TaskVGridControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 143);
            this.ClientPanel.Size = new System.Drawing.Size(629, 196);
            // 
            // MainRibbon
            // 
            this.MainRibbon.ExpandCollapseItem.Id = 0;
            this.MainRibbon.ExpandCollapseItem.Name = "";
            this.MainRibbon.ExpandCollapseItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.MainRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._ConfirmButtonItem,
            this._CancelButtonItem,
            this._CopyTaskButtonItem,
            this._RecurrenceButtonItem,
            this._CurrentInitiativeCheckItem});
            this.MainRibbon.MaxItemId = 8;
            this.MainRibbon.Size = new System.Drawing.Size(629, 143);
            this.MainRibbon.Toolbar.ItemLinks.Add(this._ConfirmButtonItem);
            // 
            // BasicPage
            // 
            this.BasicPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.BasicPage.Text = "Actions";
            // 
            // _TaskVGridControl
            // 
            this._TaskVGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TaskVGridControl.ImageList = this.imageCollection1;
            this._TaskVGridControl.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this._TaskVGridControl.Location = new System.Drawing.Point(0, 0);
            this._TaskVGridControl.Name = "_TaskVGridControl";
            this._TaskVGridControl.RecordWidth = 162;
            this._TaskVGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemDateEdit1,
            this.repositoryItemMemoEdit1});
            this._TaskVGridControl.RowHeaderWidth = 38;
            this._TaskVGridControl.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this._TaskTypeEditorRow,
            this._TaskDateEditorRow,
            this._TaskDescriptionEditorRow});
            this._TaskVGridControl.Size = new System.Drawing.Size(629, 196);
            this._TaskVGridControl.TabIndex = 0;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Calender_Day_d.png");
            this.imageCollection1.Images.SetKeyName(1, "Card_Configurator_d.png");
            this.imageCollection1.Images.SetKeyName(2, "Info_h.png");
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.MaxLength = 500;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // _TaskTypeEditorRow
            // 
            this._TaskTypeEditorRow.Height = 16;
            this._TaskTypeEditorRow.Name = "_TaskTypeEditorRow";
            this._TaskTypeEditorRow.Properties.Caption = "Task Type";
            this._TaskTypeEditorRow.Properties.ImageIndex = 1;
            this._TaskTypeEditorRow.Properties.ReadOnly = true;
            this._TaskTypeEditorRow.Properties.RowEdit = this.repositoryItemTextEdit1;
            // 
            // _TaskDateEditorRow
            // 
            this._TaskDateEditorRow.Name = "_TaskDateEditorRow";
            this._TaskDateEditorRow.Properties.Caption = "Task Date";
            this._TaskDateEditorRow.Properties.ImageIndex = 0;
            this._TaskDateEditorRow.Properties.ReadOnly = true;
            this._TaskDateEditorRow.Properties.RowEdit = this.repositoryItemDateEdit1;
            // 
            // _TaskDescriptionEditorRow
            // 
            this._TaskDescriptionEditorRow.Height = 150;
            this._TaskDescriptionEditorRow.Name = "_TaskDescriptionEditorRow";
            this._TaskDescriptionEditorRow.Properties.Caption = "Description";
            this._TaskDescriptionEditorRow.Properties.ImageIndex = 2;
            this._TaskDescriptionEditorRow.Properties.RowEdit = this.repositoryItemMemoEdit1;
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this._CancelButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this._ConfirmButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this._CopyTaskButtonItem, true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Task";
            // 
            // _CancelButtonItem
            // 
            this._CancelButtonItem.Caption = "Exit";
            this._CancelButtonItem.Glyph = global::DallaNex.Client.Properties.Resources.cross;
            this._CancelButtonItem.Id = 3;
            this._CancelButtonItem.LargeGlyph = DallaNex.Client.Properties.Resources.grey_power;
            this._CancelButtonItem.LargeWidth = 64;
            this._CancelButtonItem.Name = "_CancelButtonItem";
            this._CancelButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExitClick);
            // 
            // _ConfirmButtonItem
            // 
            this._ConfirmButtonItem.Caption = "Confirm";
            this._ConfirmButtonItem.Glyph = Resources.Save1;
            this._ConfirmButtonItem.Id = 2;
            this._ConfirmButtonItem.LargeGlyph = Resources.grey_save;
            this._ConfirmButtonItem.LargeWidth = 64;
            this._ConfirmButtonItem.Name = "_ConfirmButtonItem";
            this._ConfirmButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnConfirmClick);
            // 
            // _CopyTaskButtonItem
            // 
            this._CopyTaskButtonItem.Caption = "Copy Task";
            this._CopyTaskButtonItem.Glyph = Resources.grey_copy_16;
            this._CopyTaskButtonItem.Id = 4;
            this._CopyTaskButtonItem.LargeGlyph = Resources.grey_copy;
            this._CopyTaskButtonItem.LargeWidth = 64;
            this._CopyTaskButtonItem.Name = "_CopyTaskButtonItem";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this._CurrentInitiativeCheckItem);
            this.ribbonPageGroup2.ItemLinks.Add(this._RecurrenceButtonItem);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Type";
            // 
            // _CurrentInitiativeCheckItem
            // 
            this._CurrentInitiativeCheckItem.Caption = "Current Initiative";
            this._CurrentInitiativeCheckItem.Id = 7;
            this._CurrentInitiativeCheckItem.LargeGlyph = DallaNex.Client.Properties.Resources.grey_airplane;
            this._CurrentInitiativeCheckItem.LargeWidth = 64;
            this._CurrentInitiativeCheckItem.Name = "_CurrentInitiativeCheckItem";
            // 
            // _RecurrenceButtonItem
            // 
            this._RecurrenceButtonItem.Caption = "Recurrence";
            this._RecurrenceButtonItem.Id = 6;
            this._RecurrenceButtonItem.LargeGlyph = DallaNex.Client.Properties.Resources.grey_refresh;
            this._RecurrenceButtonItem.LargeWidth = 64;
            this._RecurrenceButtonItem.Name = "_RecurrenceButtonItem";
            // 
            // EditTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 364);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EditTaskForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Task";
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaskVGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

    }
}
