namespace DallaNex.Client.Controls.Forms
{
    partial class RecurrencePatternGridForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecurrencePatternGridForm));
            this._MainRibbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this._EditButton = new DevExpress.XtraBars.BarButtonItem();
            this._DeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this._PreviewButton = new DevExpress.XtraBars.BarButtonItem();
            this._CloseFormButton = new DevExpress.XtraBars.BarButtonItem();
            this._ExportButton = new DevExpress.XtraBars.BarButtonItem();
            this._AddTaskBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ActionsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._FilePageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._RecordsPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this._GroupControl = new DevExpress.XtraEditors.GroupControl();
            this._RepetitiveTasksGrid = new NConstruct.Client.Controls.Dx.Core.Controls.NcXtraGrid();
            ((System.ComponentModel.ISupportInitialize)(this._MainRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GroupControl)).BeginInit();
            this._GroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._RepetitiveTasksGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _MainRibbon
            // 
            this._MainRibbon.ApplicationButtonText = null;
            this._MainRibbon.ApplicationIcon = global::DallaNex.Client.Properties.Resources.glossy_blue_refresh;
            this._MainRibbon.ExpandCollapseItem.Id = 0;
            this._MainRibbon.ExpandCollapseItem.Name = "";
            this._MainRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._MainRibbon.ExpandCollapseItem,
            this._EditButton,
            this._DeleteButton,
            this._PreviewButton,
            this._CloseFormButton,
            this._ExportButton,
            this._AddTaskBarButtonItem});
            this._MainRibbon.Location = new System.Drawing.Point(0, 0);
            this._MainRibbon.MaxItemId = 6;
            this._MainRibbon.Name = "_MainRibbon";
            this._MainRibbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this._ActionsRibbonPage});
            this._MainRibbon.SelectedPage = this._ActionsRibbonPage;
            this._MainRibbon.Size = new System.Drawing.Size(843, 145);
            this._MainRibbon.StatusBar = this.ribbonStatusBar;
            // 
            // _EditButton
            // 
            this._EditButton.Caption = "Edit Task";
            this._EditButton.Glyph = global::DallaNex.Client.Properties.Resources.grey_edit_16;
            this._EditButton.Id = 0;
            this._EditButton.LargeGlyph = global::DallaNex.Client.Properties.Resources.grey_edit;
            this._EditButton.LargeWidth = 70;
            this._EditButton.Name = "_EditButton";
            this._EditButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditButtonClick);
            // 
            // _DeleteButton
            // 
            this._DeleteButton.Caption = "Delete Task";
            this._DeleteButton.Glyph = global::DallaNex.Client.Properties.Resources.grey_delete_16;
            this._DeleteButton.Id = 1;
            this._DeleteButton.LargeGlyph = global::DallaNex.Client.Properties.Resources.grey_delete;
            this._DeleteButton.LargeWidth = 70;
            this._DeleteButton.Name = "_DeleteButton";
            this._DeleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteButtonClick);
            // 
            // _PreviewButton
            // 
            this._PreviewButton.Caption = "Table Print Preview";
            this._PreviewButton.Id = 2;
            this._PreviewButton.LargeGlyph = global::DallaNex.Client.Properties.Resources.grey_preview;
            this._PreviewButton.LargeWidth = 70;
            this._PreviewButton.Name = "_PreviewButton";
            this._PreviewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPreviewButtonClick);
            // 
            // _CloseFormButton
            // 
            this._CloseFormButton.Caption = "Close Form";
            this._CloseFormButton.Id = 3;
            this._CloseFormButton.LargeGlyph = global::DallaNex.Client.Properties.Resources.grey_power;
            this._CloseFormButton.LargeWidth = 70;
            this._CloseFormButton.Name = "_CloseFormButton";
            this._CloseFormButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCloseFormButtonClick);
            // 
            // _ExportButton
            // 
            this._ExportButton.Caption = "Table Export";
            this._ExportButton.Id = 4;
            this._ExportButton.LargeGlyph = global::DallaNex.Client.Properties.Resources.grey_export;
            this._ExportButton.LargeWidth = 70;
            this._ExportButton.Name = "_ExportButton";
            this._ExportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportButtonClick);
            // 
            // _AddTaskBarButtonItem
            // 
            this._AddTaskBarButtonItem.Caption = "Add Task";
            this._AddTaskBarButtonItem.Glyph = global::DallaNex.Client.Properties.Resources.grey_add;
            this._AddTaskBarButtonItem.Id = 5;
            this._AddTaskBarButtonItem.LargeGlyph = global::DallaNex.Client.Properties.Resources.grey_add;
            this._AddTaskBarButtonItem.LargeWidth = 70;
            this._AddTaskBarButtonItem.Name = "_AddTaskBarButtonItem";
            this._AddTaskBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddClick);
            // 
            // _ActionsRibbonPage
            // 
            this._ActionsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._FilePageGroup,
            this._RecordsPageGroup});
            this._ActionsRibbonPage.Name = "_ActionsRibbonPage";
            this._ActionsRibbonPage.Text = "Actions";
            // 
            // _FilePageGroup
            // 
            this._FilePageGroup.ItemLinks.Add(this._CloseFormButton);
            this._FilePageGroup.Name = "_FilePageGroup";
            this._FilePageGroup.Text = "File";
            // 
            // _RecordsPageGroup
            // 
            this._RecordsPageGroup.ItemLinks.Add(this._AddTaskBarButtonItem);
            this._RecordsPageGroup.ItemLinks.Add(this._EditButton);
            this._RecordsPageGroup.ItemLinks.Add(this._DeleteButton);
            this._RecordsPageGroup.ItemLinks.Add(this._PreviewButton, true);
            this._RecordsPageGroup.ItemLinks.Add(this._ExportButton);
            this._RecordsPageGroup.Name = "_RecordsPageGroup";
            this._RecordsPageGroup.Text = "Records";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 626);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this._MainRibbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(843, 31);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this._GroupControl);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 145);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(843, 481);
            this.clientPanel.TabIndex = 2;
            // 
            // _GroupControl
            // 
            this._GroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._GroupControl.Controls.Add(this._RepetitiveTasksGrid);
            this._GroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GroupControl.Location = new System.Drawing.Point(0, 0);
            this._GroupControl.Name = "_GroupControl";
            this._GroupControl.Size = new System.Drawing.Size(843, 481);
            this._GroupControl.TabIndex = 1;
            this._GroupControl.Text = "Repetitive tasks";
            // 
            // _RepetitiveTasksGrid
            // 
            this._RepetitiveTasksGrid.AllowMultiSelect = false;
            this._RepetitiveTasksGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._RepetitiveTasksGrid.IsEditable = false;
            this._RepetitiveTasksGrid.IsGroupableView = false;
            this._RepetitiveTasksGrid.Location = new System.Drawing.Point(0, 0);
            this._RepetitiveTasksGrid.Name = "_RepetitiveTasksGrid";
            this._RepetitiveTasksGrid.RecordsPerPage = 0;
            this._RepetitiveTasksGrid.ShowAutoFilterRow = true;
            this._RepetitiveTasksGrid.ShowGroupPanel = true;
            this._RepetitiveTasksGrid.ShowStatusStrip = false;
            this._RepetitiveTasksGrid.Size = new System.Drawing.Size(843, 481);
            this._RepetitiveTasksGrid.TabIndex = 1;
            this._RepetitiveTasksGrid.UseEmbeddedNavigator = false;
            // 
            // RecurrencePatternGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 657);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this._MainRibbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RecurrencePatternGridForm";
            this.Ribbon = this._MainRibbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Repetitive Tasks List";
            ((System.ComponentModel.ISupportInitialize)(this._MainRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GroupControl)).EndInit();
            this._GroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._RepetitiveTasksGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl _MainRibbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage _ActionsRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _RecordsPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraBars.BarButtonItem _EditButton;
        private DevExpress.XtraBars.BarButtonItem _DeleteButton;
        private DevExpress.XtraEditors.GroupControl _GroupControl;
        private NConstruct.Client.Controls.Dx.Core.Controls.NcXtraGrid _RepetitiveTasksGrid;
        private DevExpress.XtraBars.BarButtonItem _PreviewButton;
        private DevExpress.XtraBars.BarButtonItem _CloseFormButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _FilePageGroup;
        private DevExpress.XtraBars.BarButtonItem _ExportButton;
        private DevExpress.XtraBars.BarButtonItem _AddTaskBarButtonItem;
    }
}
