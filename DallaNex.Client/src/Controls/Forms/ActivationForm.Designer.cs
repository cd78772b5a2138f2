namespace DallaNex.Client.Controls.Forms
{
    partial class ActivationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ActivationForm));
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this._CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this._TitleLabel = new DevExpress.XtraEditors.LabelControl();
            this._InstructionsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._Instructions1Label = new DevExpress.XtraEditors.LabelControl();
            this._Instructions2Label = new DevExpress.XtraEditors.LabelControl();
            this._Instructions3Label = new DevExpress.XtraEditors.LabelControl();
            this._SupportEmailHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this._Instructions4Label = new DevExpress.XtraEditors.LabelControl();
            this._LicenseGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._BuyButton = new DevExpress.XtraEditors.SimpleButton();
            this._SerialNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this._ManualActivateButton = new DevExpress.XtraEditors.SimpleButton();
            this._SerialNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._ActivationStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.LicenseStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this._ActivateButton = new DevExpress.XtraEditors.SimpleButton();
            this._DeactivateButton = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._InstructionsGroupControl)).BeginInit();
            this._InstructionsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._SupportEmailHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._LicenseGroupControl)).BeginInit();
            this._LicenseGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._SerialNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                                                                         System.Drawing.GraphicsUnit.Point,
                                                                         ((System.Byte) (238)));
            this.labelControl9.Location = new System.Drawing.Point(16, 41);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(69, 13);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "Serial number:";
            // 
            // _CancelButton
            // 
            this._CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._CancelButton.Image = DallaNex.Client.Properties.Resources.stop;
            this._CancelButton.Location = new System.Drawing.Point(481, 527);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 0;
            this._CancelButton.Text = "Close";
            this._CancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |
                                                                        System.Windows.Forms.AnchorStyles.Left)
                                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BackgroundImage = DallaNex.Client.Properties.Resources.bg_top;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this._TitleLabel);
            this.panel3.Controls.Add(this._InstructionsGroupControl);
            this.panel3.Controls.Add(this._LicenseGroupControl);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Location = new System.Drawing.Point(8, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(548, 511);
            this.panel3.TabIndex = 29;
            // 
            // _TitleLabel
            // 
            this._TitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this._TitleLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
            this._TitleLabel.Location = new System.Drawing.Point(58, 16);
            this._TitleLabel.Name = "_TitleLabel";
            this._TitleLabel.Size = new System.Drawing.Size(165, 23);
            this._TitleLabel.TabIndex = 10;
            this._TitleLabel.Text = "License Information";
            // 
            // _InstructionsGroupControl
            // 
            this._InstructionsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                            | System.Windows.Forms.AnchorStyles.Left)
                                                                                           | System.Windows.Forms.AnchorStyles.Right)));
            this._InstructionsGroupControl.CaptionImage = DallaNex.Client.Properties.Resources.glossy_blue_information;
            this._InstructionsGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._InstructionsGroupControl.ContentImage = DallaNex.Client.Properties.Resources.glossy_blue_information_64_d;
            this._InstructionsGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._InstructionsGroupControl.Controls.Add(this._Instructions1Label);
            this._InstructionsGroupControl.Controls.Add(this._Instructions2Label);
            this._InstructionsGroupControl.Controls.Add(this._Instructions3Label);
            this._InstructionsGroupControl.Controls.Add(this._SupportEmailHyperLinkEdit);
            this._InstructionsGroupControl.Controls.Add(this._Instructions4Label);
            this._InstructionsGroupControl.Location = new System.Drawing.Point(1, 67);
            this._InstructionsGroupControl.Name = "_InstructionsGroupControl";
            this._InstructionsGroupControl.Size = new System.Drawing.Size(545, 277);
            this._InstructionsGroupControl.TabIndex = 9;
            this._InstructionsGroupControl.Text = "Instructions";
            // 
            // _Instructions1Label
            // 
            this._Instructions1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                                   | System.Windows.Forms.AnchorStyles.Right)
                );
            this._Instructions1Label.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this._Instructions1Label.Appearance.ForeColor = System.Drawing.Color.Black;
            this._Instructions1Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._Instructions1Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._Instructions1Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._Instructions1Label.Location = new System.Drawing.Point(16, 35);
            this._Instructions1Label.Name = "_Instructions1Label";
            this._Instructions1Label.Size = new System.Drawing.Size(460, 53);
            this._Instructions1Label.TabIndex = 8;
            this._Instructions1Label.Text = resources.GetString("_Instructions1Label.Text");
            // 
            // _Instructions2Label
            // 
            this._Instructions2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                                   | System.Windows.Forms.AnchorStyles.Right)
                );
            this._Instructions2Label.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this._Instructions2Label.Appearance.ForeColor = System.Drawing.Color.Black;
            this._Instructions2Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._Instructions2Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._Instructions2Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._Instructions2Label.Location = new System.Drawing.Point(16, 98);
            this._Instructions2Label.Name = "_Instructions2Label";
            this._Instructions2Label.Size = new System.Drawing.Size(460, 40);
            this._Instructions2Label.TabIndex = 8;
            this._Instructions2Label.Text = resources.GetString("_Instructions2Label.Text");
            // 
            // _Instructions3Label
            // 
            this._Instructions3Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                                   | System.Windows.Forms.AnchorStyles.Right)
                );
            this._Instructions3Label.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this._Instructions3Label.Appearance.ForeColor = System.Drawing.Color.Black;
            this._Instructions3Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._Instructions3Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._Instructions3Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._Instructions3Label.Location = new System.Drawing.Point(16, 148);
            this._Instructions3Label.Name = "_Instructions3Label";
            this._Instructions3Label.Size = new System.Drawing.Size(460, 44);
            this._Instructions3Label.TabIndex = 20;
            this._Instructions3Label.Text = "If you want to install an already activated copy of the software on another compu" +
                                            "ter, you have to deactivate it on this computer. This will enable you to spend u" +
                                            "se one activation only.";
            // 
            // _SupportEmailHyperLinkEdit
            // 
            this._SupportEmailHyperLinkEdit.EditValue = "support@vendor.example";
            this._SupportEmailHyperLinkEdit.Location = new System.Drawing.Point(15, 217);
            this._SupportEmailHyperLinkEdit.Name = "_SupportEmailHyperLinkEdit";
            this._SupportEmailHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._SupportEmailHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this._SupportEmailHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._SupportEmailHyperLinkEdit.Size = new System.Drawing.Size(117, 18);
            this._SupportEmailHyperLinkEdit.TabIndex = 16;
            this._SupportEmailHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.OnHyperLinkEdit1OpenLink);
            // 
            // _Instructions4Label
            // 
            this._Instructions4Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                                                   | System.Windows.Forms.AnchorStyles.Right)
                );
            this._Instructions4Label.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this._Instructions4Label.Appearance.ForeColor = System.Drawing.Color.Black;
            this._Instructions4Label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._Instructions4Label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._Instructions4Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._Instructions4Label.Location = new System.Drawing.Point(16, 188);
            this._Instructions4Label.Name = "_Instructions4Label";
            this._Instructions4Label.Size = new System.Drawing.Size(460, 29);
            this._Instructions4Label.TabIndex = 21;
            this._Instructions4Label.Text = "If you encounter any problem with the activation or if you need additional inform" +
                                            "ation about the activation process please send an e-mail to:";
            // 
            // _LicenseGroupControl
            // 
            this._LicenseGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                                                                                      | System.Windows.Forms.AnchorStyles.Right)));
            this._LicenseGroupControl.CaptionImage = DallaNex.Client.Properties.Resources.glossy_blue_shield;
            this._LicenseGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._LicenseGroupControl.ContentImage = DallaNex.Client.Properties.Resources.glossy_blue_shield_64_d;
            this._LicenseGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._LicenseGroupControl.Controls.Add(this._BuyButton);
            this._LicenseGroupControl.Controls.Add(this._SerialNumberLabel);
            this._LicenseGroupControl.Controls.Add(this._ManualActivateButton);
            this._LicenseGroupControl.Controls.Add(this._SerialNumberTextEdit);
            this._LicenseGroupControl.Controls.Add(this._ActivationStatusLabel);
            this._LicenseGroupControl.Controls.Add(this.LicenseStatusLabel);
            this._LicenseGroupControl.Controls.Add(this._ActivateButton);
            this._LicenseGroupControl.Controls.Add(this._DeactivateButton);
            this._LicenseGroupControl.Location = new System.Drawing.Point(1, 347);
            this._LicenseGroupControl.Name = "_LicenseGroupControl";
            this._LicenseGroupControl.Size = new System.Drawing.Size(545, 160);
            this._LicenseGroupControl.TabIndex = 0;
            this._LicenseGroupControl.Text = "License";
            // 
            // _BuyButton
            // 
            this._BuyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._BuyButton.Location = new System.Drawing.Point(343, 112);
            this._BuyButton.Name = "_BuyButton";
            this._BuyButton.Size = new System.Drawing.Size(110, 23);
            this._BuyButton.TabIndex = 9;
            this._BuyButton.Text = "Buy";
            this._BuyButton.Click += new System.EventHandler(this.OnBuyButtonClick);
            // 
            // _SerialNumberLabel
            // 
            this._SerialNumberLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                                                                              System.Drawing.GraphicsUnit.Point,
                                                                              ((System.Byte) (238)));
            this._SerialNumberLabel.Location = new System.Drawing.Point(16, 41);
            this._SerialNumberLabel.Name = "_SerialNumberLabel";
            this._SerialNumberLabel.Size = new System.Drawing.Size(69, 13);
            this._SerialNumberLabel.TabIndex = 8;
            this._SerialNumberLabel.Text = "Serial number:";
            // 
            // _ManualActivateButton
            // 
            this._ManualActivateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ManualActivateButton.Location = new System.Drawing.Point(343, 62);
            this._ManualActivateButton.Name = "_ManualActivateButton";
            this._ManualActivateButton.Size = new System.Drawing.Size(110, 23);
            this._ManualActivateButton.TabIndex = 7;
            this._ManualActivateButton.Text = "Manual activation";
            this._ManualActivateButton.Click += new System.EventHandler(this.OnManualActivateButtonClick);
            // 
            // _SerialNumberTextEdit
            // 
            this._SerialNumberTextEdit.EditValue = "XXXX-XXXX-XXXX-XXXX-XXXX-XXXX";
            this._SerialNumberTextEdit.Location = new System.Drawing.Point(94, 37);
            this._SerialNumberTextEdit.Name = "_SerialNumberTextEdit";
            this._SerialNumberTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
            this._SerialNumberTextEdit.Properties.Appearance.Options.UseFont = true;
            this._SerialNumberTextEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (255)))),
                                                                                                              ((int) (((byte) (192)))));
            this._SerialNumberTextEdit.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.White;
            this._SerialNumberTextEdit.Properties.AppearanceFocused.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._SerialNumberTextEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
            this._SerialNumberTextEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._SerialNumberTextEdit.Properties.MaxLength = 30;
            this._SerialNumberTextEdit.Size = new System.Drawing.Size(238, 22);
            this._SerialNumberTextEdit.TabIndex = 0;
            // 
            // _ActivationStatusLabel
            // 
            this._ActivationStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                          | System.Windows.Forms.AnchorStyles.Left)));
            this._ActivationStatusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._ActivationStatusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._ActivationStatusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ActivationStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._ActivationStatusLabel.Location = new System.Drawing.Point(96, 69);
            this._ActivationStatusLabel.Name = "_ActivationStatusLabel";
            this._ActivationStatusLabel.Size = new System.Drawing.Size(236, 86);
            this._ActivationStatusLabel.TabIndex = 8;
            this._ActivationStatusLabel.Text = "Not activated";
            // 
            // LicenseStatusLabel
            // 
            this.LicenseStatusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                                                                             System.Drawing.GraphicsUnit.Point,
                                                                             ((System.Byte) (238)));
            this.LicenseStatusLabel.Location = new System.Drawing.Point(16, 69);
            this.LicenseStatusLabel.Name = "LicenseStatusLabel";
            this.LicenseStatusLabel.Size = new System.Drawing.Size(72, 13);
            this.LicenseStatusLabel.TabIndex = 8;
            this.LicenseStatusLabel.Text = "License status:";
            // 
            // _ActivateButton
            // 
            this._ActivateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ActivateButton.Location = new System.Drawing.Point(343, 37);
            this._ActivateButton.Name = "_ActivateButton";
            this._ActivateButton.Size = new System.Drawing.Size(110, 23);
            this._ActivateButton.TabIndex = 6;
            this._ActivateButton.Text = "Activate ";
            this._ActivateButton.Click += new System.EventHandler(this.OnActivateButtonClick);
            // 
            // _DeactivateButton
            // 
            this._DeactivateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._DeactivateButton.Location = new System.Drawing.Point(343, 87);
            this._DeactivateButton.Name = "_DeactivateButton";
            this._DeactivateButton.Size = new System.Drawing.Size(110, 23);
            this._DeactivateButton.TabIndex = 8;
            this._DeactivateButton.Text = "Deactivate ";
            this._DeactivateButton.Click += new System.EventHandler(this.OnDeactivateButtonClick);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = DallaNex.Client.Properties.Resources.bg_middle;
            this.pictureBox3.Image = DallaNex.Client.Properties.Resources.glossy_blue_key_48;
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
            this.pictureBox2.Image = DallaNex.Client.Properties.Resources.bg_right;
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(325, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(222, 65);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // ActivationForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 560);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this.panel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ActivationForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Activation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnActivationFormFormClosing);
            this.Load += new System.EventHandler(this.OnActivationFormLoad);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this._InstructionsGroupControl)).EndInit();
            this._InstructionsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this._SupportEmailHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._LicenseGroupControl)).EndInit();
            this._LicenseGroupControl.ResumeLayout(false);
            this._LicenseGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this._SerialNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _CancelButton;
        private DevExpress.XtraEditors.LabelControl _SerialNumberLabel;
        private DevExpress.XtraEditors.TextEdit _SerialNumberTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton _ManualActivateButton;
        private DevExpress.XtraEditors.GroupControl _LicenseGroupControl;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.GroupControl _InstructionsGroupControl;
        private DevExpress.XtraEditors.LabelControl _Instructions3Label;
        private DevExpress.XtraEditors.LabelControl LicenseStatusLabel;
        private DevExpress.XtraEditors.LabelControl _Instructions4Label;
        private DevExpress.XtraEditors.LabelControl _TitleLabel;
        private DevExpress.XtraEditors.LabelControl _Instructions1Label;
        private DevExpress.XtraEditors.LabelControl _Instructions2Label;
        private DevExpress.XtraEditors.LabelControl _ActivationStatusLabel;
        private DevExpress.XtraEditors.SimpleButton _ActivateButton;
        private DevExpress.XtraEditors.HyperLinkEdit _SupportEmailHyperLinkEdit;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevExpress.XtraEditors.SimpleButton _DeactivateButton;
        private DevExpress.XtraEditors.SimpleButton _BuyButton;


    }
}
