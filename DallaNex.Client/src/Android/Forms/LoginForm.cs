/*
 * Sign-in dialog of the Android hub: it asks for the email address and PIN of the hub account,
 * prefilled from the user settings. Confirm asks the hub whether they are valid; if so they are
 * saved as the EmailAddress and AndroidPinCode settings, IsAutheticated turns true and the dialog
 * closes. A rejected pair leaves the dialog open for another try; Cancel closes it unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DallaNex.Client.Common;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Android.Forms
{
    /// <summary>
    /// Enter runs Confirm through AcceptButton, and Escape closes the dialog through CancelButton,
    /// whose DialogResult of Cancel ends a modal ShowDialog even without OnCancelButtonClick. Login
    /// runs inside ExceptionEventHandler.Run, so an exception it throws is handed to that handler
    /// instead of escaping the click. The settings are written and _IsAuthenticated is set in one
    /// step, after Authentication returns true, so IsAutheticated and the stored pair change
    /// together.
    /// </summary>
    public class LoginForm : XtraForm
    {
        private IContainer components;
        private PictureBox _LoginPictureBox;
        private LabelControl _EmailLabel;
        private TextEdit _EmailTextEdit;
        private LabelControl _PinLabel;
        private TextEdit _PinTextEdit;
        private SimpleButton _ConfirmButton;
        private SimpleButton _CancelButton;

        /// <summary>
        /// Set only when the hub accepted the entered email and PIN.
        /// </summary>
        private bool _IsAuthenticated;

        public LoginForm(Image headerImage)
        {
            InitializeComponent();
            LocalizeText();
            _LoginPictureBox.Image = headerImage;

            IDitRemote remote = DitRemote.GetInstance();
            _EmailTextEdit.Text = remote.UserSetting(DitEnums.UserSettingsKeys.EmailAddress);
            _PinTextEdit.Text = remote.UserSetting(DitEnums.UserSettingsKeys.AndroidPinCode);
        }

        /// <summary>
        /// True once the hub has accepted the email and PIN, which are then the stored settings.
        /// </summary>
        public bool IsAutheticated()
        {
            return _IsAuthenticated;
        }

        private void LocalizeText()
        {
            Text = LocalizationManager.GetLocalizedText("AndroidLoginForm");
            _EmailLabel.Text = LocalizationManager.GetLocalizedText("AndroidLoginForm_EmailLabel");
            _PinLabel.Text = LocalizationManager.GetLocalizedText("AndroidLoginForm_PinLabel");
            _ConfirmButton.Text = LocalizationManager.GetLocalizedText("Confirm");
            _CancelButton.Text = LocalizationManager.GetLocalizedText("Cancel");
        }

        private void OnConfirmButtonClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.Run(Login);
        }

        private void Login()
        {
            string email = _EmailTextEdit.Text.Trim();
            string pin = _PinTextEdit.Text.Trim();
            if (email.Length == 0 || pin.Length == 0)
            {
                ANcFactory.Instance().CreateInfoMessageBox(LocalizationManager.GetLocalizedText("AndroidLoginForm_EnterEmailAndPin"));
                return;
            }

            // The constructor throws ConfigurationErrorsException when the AndroidHubURL setting
            // is missing or empty; that error, and any failed request, leaves Login before
            // anything is saved or the flag is set.
            IAndroidImportClient androidImportClient = new AndroidImportClient();
            if (!androidImportClient.Authentication(email, pin))
            {
                ANcFactory.Instance().CreateInfoMessageBox(LocalizationManager.GetLocalizedText("AndroidLoginForm_AuthenticationFailed"));
                // The email is left as typed and only the PIN gets focus for the next try.
                _PinTextEdit.Focus();
                return;
            }

            // The settings are saved before the flag is set, so if a save throws, _IsAuthenticated
            // stays false and the dialog stays open.
            IDitRemote remote = DitRemote.GetInstance();
            remote.SaveUserSetting(DitEnums.UserSettingsKeys.EmailAddress, email);
            remote.SaveUserSetting(DitEnums.UserSettingsKeys.AndroidPinCode, pin);
            _IsAuthenticated = true;
            Close();
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._LoginPictureBox = new System.Windows.Forms.PictureBox();
            this._EmailLabel = new DevExpress.XtraEditors.LabelControl();
            this._EmailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._PinLabel = new DevExpress.XtraEditors.LabelControl();
            this._PinTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._ConfirmButton = new DevExpress.XtraEditors.SimpleButton();
            this._CancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._LoginPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._EmailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PinTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _LoginPictureBox
            // 
            this._LoginPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._LoginPictureBox.Name = "_LoginPictureBox";
            this._LoginPictureBox.Size = new System.Drawing.Size(360, 60);
            this._LoginPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._LoginPictureBox.TabStop = false;
            // 
            // _EmailLabel
            // 
            this._EmailLabel.Location = new System.Drawing.Point(20, 80);
            this._EmailLabel.Name = "_EmailLabel";
            this._EmailLabel.Text = "Email:";
            // 
            // _EmailTextEdit
            // 
            this._EmailTextEdit.Location = new System.Drawing.Point(100, 77);
            this._EmailTextEdit.Name = "_EmailTextEdit";
            this._EmailTextEdit.Size = new System.Drawing.Size(240, 20);
            this._EmailTextEdit.TabIndex = 0;
            // 
            // _PinLabel
            // 
            this._PinLabel.Location = new System.Drawing.Point(20, 110);
            this._PinLabel.Name = "_PinLabel";
            this._PinLabel.Text = "PIN:";
            // 
            // _PinTextEdit
            // 
            this._PinTextEdit.Location = new System.Drawing.Point(100, 107);
            this._PinTextEdit.Name = "_PinTextEdit";
            this._PinTextEdit.Properties.PasswordChar = '*';
            this._PinTextEdit.Size = new System.Drawing.Size(240, 20);
            this._PinTextEdit.TabIndex = 1;
            // 
            // _ConfirmButton
            // 
            this._ConfirmButton.Location = new System.Drawing.Point(184, 145);
            this._ConfirmButton.Name = "_ConfirmButton";
            this._ConfirmButton.Size = new System.Drawing.Size(75, 23);
            this._ConfirmButton.TabIndex = 2;
            this._ConfirmButton.Text = "Confirm";
            this._ConfirmButton.Click += new System.EventHandler(this.OnConfirmButtonClick);
            // 
            // _CancelButton
            // 
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Location = new System.Drawing.Point(265, 145);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 3;
            this._CancelButton.Text = "Cancel";
            this._CancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // LoginForm
            // 
            this.AcceptButton = this._ConfirmButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(360, 185);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this._ConfirmButton);
            this.Controls.Add(this._PinTextEdit);
            this.Controls.Add(this._PinLabel);
            this.Controls.Add(this._EmailTextEdit);
            this.Controls.Add(this._EmailLabel);
            this.Controls.Add(this._LoginPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Android hub";
            ((System.ComponentModel.ISupportInitialize)(this._LoginPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._EmailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PinTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
