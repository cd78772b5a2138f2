namespace DallaNex.Client.Controls.Gemini
{
    partial class AddGeminiTaskSimpleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton _ConfirmButton;
        private DevExpress.XtraEditors.SimpleButton _CancelButton;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _ProjectComboBoxEdit;
        private DevExpress.XtraEditors.ListBoxControl _AssignedToListBoxControl;
        private DevExpress.XtraEditors.ListBoxControl _ComponentListBoxControl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddGeminiTaskSimpleForm));
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this._AssignedToListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this._ComponentListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this._ProjectComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this._ConfirmButton = new DevExpress.XtraEditors.SimpleButton();
            this._CancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AssignedToListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ComponentListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ProjectComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.AccessibleDescription = null;
            this.groupControl2.AccessibleName = null;
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this._AssignedToListBoxControl);
            this.groupControl2.Controls.Add(this._ComponentListBoxControl);
            this.groupControl2.Controls.Add(this._ProjectComboBoxEdit);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Name = "groupControl2";
            // 
            // _AssignedToListBoxControl
            // 
            this._AssignedToListBoxControl.AccessibleDescription = null;
            this._AssignedToListBoxControl.AccessibleName = null;
            resources.ApplyResources(this._AssignedToListBoxControl, "_AssignedToListBoxControl");
            this._AssignedToListBoxControl.BackgroundImage = null;
            this._AssignedToListBoxControl.Name = "_AssignedToListBoxControl";
            // 
            // _ComponentListBoxControl
            // 
            this._ComponentListBoxControl.AccessibleDescription = null;
            this._ComponentListBoxControl.AccessibleName = null;
            resources.ApplyResources(this._ComponentListBoxControl, "_ComponentListBoxControl");
            this._ComponentListBoxControl.BackgroundImage = null;
            this._ComponentListBoxControl.Name = "_ComponentListBoxControl";
            // 
            // _ProjectComboBoxEdit
            // 
            resources.ApplyResources(this._ProjectComboBoxEdit, "_ProjectComboBoxEdit");
            this._ProjectComboBoxEdit.BackgroundImage = null;
            this._ProjectComboBoxEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._ProjectComboBoxEdit.DefaultSelectedValue = null;
            this._ProjectComboBoxEdit.DisplayMember = "";
            this._ProjectComboBoxEdit.EditValue = null;
            this._ProjectComboBoxEdit.IsRequiredField = false;
            this._ProjectComboBoxEdit.Name = "_ProjectComboBoxEdit";
            this._ProjectComboBoxEdit.Properties.AccessibleDescription = null;
            this._ProjectComboBoxEdit.Properties.AccessibleName = null;
            this._ProjectComboBoxEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_ProjectComboBoxEdit.Properties.AutoHeight")));
            this._ProjectComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_ProjectComboBoxEdit.Properties.Buttons"))))});
            this._ProjectComboBoxEdit.Properties.NullText = resources.GetString("_ProjectComboBoxEdit.Properties.NullText");
            this._ProjectComboBoxEdit.Properties.NullValuePrompt = resources.GetString("_ProjectComboBoxEdit.Properties.NullValuePrompt");
            this._ProjectComboBoxEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_ProjectComboBoxEdit.Properties.NullValuePromptShowForEmptyValue")));
            this._ProjectComboBoxEdit.SelectedIndex = -1;
            this._ProjectComboBoxEdit.SelectedValue = null;
            this._ProjectComboBoxEdit.ValueMember = "";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // _ConfirmButton
            // 
            this._ConfirmButton.AccessibleDescription = null;
            this._ConfirmButton.AccessibleName = null;
            resources.ApplyResources(this._ConfirmButton, "_ConfirmButton");
            this._ConfirmButton.BackgroundImage = null;
            this._ConfirmButton.Image = global::DallaNex.Client.Properties.Resources.tick;
            this._ConfirmButton.Name = "_ConfirmButton";
            this._ConfirmButton.Click += (sender, e) => NConstruct.Client.Common.Presentation.Exceptions.ExceptionEventHandler.Run(this._ConfirmButton_Click, sender, e);
            // 
            // _CancelButton
            // 
            this._CancelButton.AccessibleDescription = null;
            this._CancelButton.AccessibleName = null;
            resources.ApplyResources(this._CancelButton, "_CancelButton");
            this._CancelButton.BackgroundImage = null;
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Image = global::DallaNex.Client.Properties.Resources.cross;
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Click += new System.EventHandler(this._CancelButton_Click);
            // 
            // AddGeminiTaskSimpleForm
            // 
            this.AcceptButton = this._ConfirmButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.Controls.Add(this._ConfirmButton);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this.groupControl2);
            this.Icon = null;
            this.Name = "AddGeminiTaskSimpleForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AssignedToListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ComponentListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ProjectComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
