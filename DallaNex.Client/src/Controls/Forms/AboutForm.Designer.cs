namespace DallaNex.Client.Controls.Forms
{
    partial class AboutForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this._CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this._TitleLabel = new DevExpress.XtraEditors.LabelControl();
            this._DefaultGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._CompanyHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this._MarkForsterHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this._CopyrightLabel = new DevExpress.XtraEditors.LabelControl();
            this._AmazonHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this._AboutBookLabel = new DevExpress.XtraEditors.LabelControl();
            this._ApplicationLabel = new DevExpress.XtraEditors.LabelControl();
            this._VersionLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DefaultGroupControl)).BeginInit();
            this._DefaultGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CompanyHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MarkForsterHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._AmazonHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // _CancelButton
            // 
            this._CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Image = global::DallaNex.Client.Properties.Resources.cross;
            this._CancelButton.Location = new System.Drawing.Point(507, 324);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 0;
            this._CancelButton.Text = "Close";
            this._CancelButton.Click += new System.EventHandler(this._CancelButton_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_top;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this._TitleLabel);
            this.panel3.Controls.Add(this._DefaultGroupControl);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Location = new System.Drawing.Point(8, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(574, 311);
            this.panel3.TabIndex = 1;
            // 
            // _TitleLabel
            // 
            this._TitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this._TitleLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
            this._TitleLabel.Location = new System.Drawing.Point(58, 16);
            this._TitleLabel.Name = "_TitleLabel";
            this._TitleLabel.Size = new System.Drawing.Size(293, 23);
            this._TitleLabel.TabIndex = 0;
            this._TitleLabel.Text = "About \'DallaNex\' Application";
            // 
            // _DefaultGroupControl
            // 
            this._DefaultGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DefaultGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_information;
            this._DefaultGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._DefaultGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_information_64_d;
            this._DefaultGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._DefaultGroupControl.Controls.Add(this._CompanyHyperLinkEdit);
            this._DefaultGroupControl.Controls.Add(this._MarkForsterHyperLinkEdit);
            this._DefaultGroupControl.Controls.Add(this._CopyrightLabel);
            this._DefaultGroupControl.Controls.Add(this._AmazonHyperLinkEdit);
            this._DefaultGroupControl.Controls.Add(this._AboutBookLabel);
            this._DefaultGroupControl.Controls.Add(this._ApplicationLabel);
            this._DefaultGroupControl.Controls.Add(this._VersionLabel);
            this._DefaultGroupControl.Location = new System.Drawing.Point(2, 67);
            this._DefaultGroupControl.Name = "_DefaultGroupControl";
            this._DefaultGroupControl.Size = new System.Drawing.Size(570, 241);
            this._DefaultGroupControl.TabIndex = 1;
            this._DefaultGroupControl.Text = "About \'DallaNex\' application";
            // 
            // _CompanyHyperLinkEdit
            // 
            this._CompanyHyperLinkEdit.EditValue = "http://www.lakesidesoft.example/";
            this._CompanyHyperLinkEdit.Location = new System.Drawing.Point(16, 135);
            this._CompanyHyperLinkEdit.Name = "_CompanyHyperLinkEdit";
            this._CompanyHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._CompanyHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this._CompanyHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this._CompanyHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this._CompanyHyperLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._CompanyHyperLinkEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._CompanyHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._CompanyHyperLinkEdit.Properties.Caption = "Read more about the company...";
            this._CompanyHyperLinkEdit.Size = new System.Drawing.Size(211, 17);
            this._CompanyHyperLinkEdit.TabIndex = 4;
            // 
            // _MarkForsterHyperLinkEdit
            // 
            this._MarkForsterHyperLinkEdit.EditValue = "http://www.markforster.com/";
            this._MarkForsterHyperLinkEdit.Location = new System.Drawing.Point(236, 70);
            this._MarkForsterHyperLinkEdit.Name = "_MarkForsterHyperLinkEdit";
            this._MarkForsterHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._MarkForsterHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this._MarkForsterHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this._MarkForsterHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this._MarkForsterHyperLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._MarkForsterHyperLinkEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._MarkForsterHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._MarkForsterHyperLinkEdit.Properties.Caption = "Read more about the author...";
            this._MarkForsterHyperLinkEdit.Size = new System.Drawing.Size(211, 17);
            this._MarkForsterHyperLinkEdit.TabIndex = 2;
            // 
            // _CopyrightLabel
            // 
            this._CopyrightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._CopyrightLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._CopyrightLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this._CopyrightLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._CopyrightLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._CopyrightLabel.Location = new System.Drawing.Point(16, 212);
            this._CopyrightLabel.Name = "_CopyrightLabel";
            this._CopyrightLabel.Size = new System.Drawing.Size(259, 14);
            this._CopyrightLabel.TabIndex = 6;
            this._CopyrightLabel.Text = "© 2010-2011 Lakeside Soft Ltd. All rights reserved.";
            // 
            // _AmazonHyperLinkEdit
            // 
            this._AmazonHyperLinkEdit.EditValue = "http://www.amazon.co.uk/Tomorrow-Other-Secrets-Time-Management/dp/0340909129";
            this._AmazonHyperLinkEdit.Location = new System.Drawing.Point(16, 70);
            this._AmazonHyperLinkEdit.Name = "_AmazonHyperLinkEdit";
            this._AmazonHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._AmazonHyperLinkEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this._AmazonHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this._AmazonHyperLinkEdit.Properties.Appearance.Options.UseFont = true;
            this._AmazonHyperLinkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._AmazonHyperLinkEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._AmazonHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._AmazonHyperLinkEdit.Properties.Caption = "Read more about the book on Amazon...";
            this._AmazonHyperLinkEdit.Size = new System.Drawing.Size(211, 17);
            this._AmazonHyperLinkEdit.TabIndex = 1;
            // 
            // _AboutBookLabel
            // 
            this._AboutBookLabel.AllowHtmlString = true;
            this._AboutBookLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._AboutBookLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this._AboutBookLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this._AboutBookLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._AboutBookLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._AboutBookLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._AboutBookLabel.Location = new System.Drawing.Point(16, 39);
            this._AboutBookLabel.Name = "_AboutBookLabel";
            this._AboutBookLabel.Size = new System.Drawing.Size(549, 32);
            this._AboutBookLabel.TabIndex = 0;
            this._AboutBookLabel.Text = "\'DallaNex\' is originally a book about efective time management writen by M" +
                "ark Forster. You can buy this book at Amazon.";
            // 
            // _ApplicationLabel
            // 
            this._ApplicationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ApplicationLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ApplicationLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this._ApplicationLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._ApplicationLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ApplicationLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._ApplicationLabel.Location = new System.Drawing.Point(16, 105);
            this._ApplicationLabel.Name = "_ApplicationLabel";
            this._ApplicationLabel.Size = new System.Drawing.Size(549, 32);
            this._ApplicationLabel.TabIndex = 3;
            this._ApplicationLabel.Text = "\'DallaNex\' application is based on Mark Forester\'s book and is produced by " +
                "Lakeside Soft company.";
            // 
            // _VersionLabel
            // 
            this._VersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._VersionLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._VersionLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            this._VersionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._VersionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._VersionLabel.Location = new System.Drawing.Point(16, 171);
            this._VersionLabel.Name = "_VersionLabel";
            this._VersionLabel.Size = new System.Drawing.Size(105, 14);
            this._VersionLabel.TabIndex = 5;
            this._VersionLabel.Text = "Application version:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_middle;
            this.pictureBox3.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_information_48;
            this.pictureBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox3.Location = new System.Drawing.Point(4, 1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 64);
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = global::DallaNex.Client.Properties.Resources.bg_right;
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(352, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(222, 65);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // AboutForm
            // 
            this.AcceptButton = this._CancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(600, 358);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DefaultGroupControl)).EndInit();
            this._DefaultGroupControl.ResumeLayout(false);
            this._DefaultGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CompanyHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MarkForsterHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._AmazonHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton _CancelButton;
        private DevExpress.XtraEditors.GroupControl _DefaultGroupControl;
        private DevExpress.XtraEditors.LabelControl _AboutBookLabel;
        private DevExpress.XtraEditors.LabelControl _ApplicationLabel;
        private DevExpress.XtraEditors.LabelControl _VersionLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.HyperLinkEdit _AmazonHyperLinkEdit;
        private DevExpress.XtraEditors.LabelControl _CopyrightLabel;
        private DevExpress.XtraEditors.LabelControl _TitleLabel;
        private DevExpress.XtraEditors.HyperLinkEdit _MarkForsterHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit _CompanyHyperLinkEdit;
    }
}
