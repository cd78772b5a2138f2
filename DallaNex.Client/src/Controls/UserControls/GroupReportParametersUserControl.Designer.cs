namespace DallaNex.Client.Controls.UserControls
{
    partial class GroupReportParametersUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._ShowOnlySummaryDataCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._GroupsLabel = new DevExpress.XtraEditors.LabelControl();
            this._GroupsListBox = new DevExpress.XtraEditors.ListBoxControl();
            this._IncludeLabel = new DevExpress.XtraEditors.LabelControl();
            this._IncludeOptionsCheckedListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this._ShowOnlySummaryDataCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GroupsListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._IncludeOptionsCheckedListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _ShowOnlySummaryDataCheckEdit
            // 
            this._ShowOnlySummaryDataCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._ShowOnlySummaryDataCheckEdit.Location = new System.Drawing.Point(64, 8);
            this._ShowOnlySummaryDataCheckEdit.Name = "_ShowOnlySummaryDataCheckEdit";
            this._ShowOnlySummaryDataCheckEdit.Properties.Caption = "Show only summary data";
            this._ShowOnlySummaryDataCheckEdit.Size = new System.Drawing.Size(146, 19);
            this._ShowOnlySummaryDataCheckEdit.TabIndex = 7;
            // 
            // _GroupsLabel
            // 
            this._GroupsLabel.Location = new System.Drawing.Point(13, 94);
            this._GroupsLabel.Name = "_GroupsLabel";
            this._GroupsLabel.Size = new System.Drawing.Size(38, 13);
            this._GroupsLabel.TabIndex = 5;
            this._GroupsLabel.Text = "Groups:";
            // 
            // _GroupsListBox
            // 
            this._GroupsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._GroupsListBox.Items.AddRange(new object[] {
            "(All)"});
            this._GroupsListBox.Location = new System.Drawing.Point(66, 94);
            this._GroupsListBox.Name = "_GroupsListBox";
            this._GroupsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this._GroupsListBox.Size = new System.Drawing.Size(144, 119);
            this._GroupsListBox.TabIndex = 8;
            // 
            // _IncludeLabel
            // 
            this._IncludeLabel.Location = new System.Drawing.Point(13, 33);
            this._IncludeLabel.Name = "_IncludeLabel";
            this._IncludeLabel.Size = new System.Drawing.Size(39, 13);
            this._IncludeLabel.TabIndex = 9;
            this._IncludeLabel.Text = "Include:";
            // 
            // _IncludeOptionsCheckedListBox
            // 
            this._IncludeOptionsCheckedListBox.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("0", "Repetitive tasks"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "Unfinished tasks"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "Dismissed tasks")});
            this._IncludeOptionsCheckedListBox.Location = new System.Drawing.Point(66, 33);
            this._IncludeOptionsCheckedListBox.Name = "_IncludeOptionsCheckedListBox";
            this._IncludeOptionsCheckedListBox.Size = new System.Drawing.Size(135, 57);
            this._IncludeOptionsCheckedListBox.TabIndex = 11;
            // 
            // GroupReportParametersUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._IncludeOptionsCheckedListBox);
            this.Controls.Add(this._IncludeLabel);
            this.Controls.Add(this._GroupsListBox);
            this.Controls.Add(this._ShowOnlySummaryDataCheckEdit);
            this.Controls.Add(this._GroupsLabel);
            this.Name = "GroupReportParametersUserControl";
            this.Size = new System.Drawing.Size(219, 216);
            ((System.ComponentModel.ISupportInitialize)(this._ShowOnlySummaryDataCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GroupsListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._IncludeOptionsCheckedListBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit _ShowOnlySummaryDataCheckEdit;
        private DevExpress.XtraEditors.LabelControl _GroupsLabel;
        private DevExpress.XtraEditors.ListBoxControl _GroupsListBox;
        private DevExpress.XtraEditors.LabelControl _IncludeLabel;
        private DevExpress.XtraEditors.CheckedListBoxControl _IncludeOptionsCheckedListBox;
    }
}
