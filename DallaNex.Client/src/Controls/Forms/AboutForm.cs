/*
 * Builds the About dialog: after the designer creates the controls, the constructor loads a
 * resource manager for this form's type name and replaces each visible text with its localized
 * string. Only then does it append the running version to the version label.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NConstruct.Server.Common.Core.Localization;


namespace DallaNex.Client.Controls.Forms
{
    public partial class AboutForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Must be assigned before Localize runs, because LocalizeFromForm reads it.
        /// </summary>
        private readonly ResourceManager _ResourceManager;


        public AboutForm()
        {
            InitializeComponent();

            _ResourceManager = LocalizationManager.InitResourceManager(GetType().Name);
            Localize();

            // This must follow Localize, which would otherwise overwrite the appended version with
            // the plain resource text.
            _VersionLabel.Text = String.Format("{0} {1}", _VersionLabel.Text, Common.DitStaticInfo.ApplicationVersion);
        }


        private void Localize()
        {
            // Form
            Text = LocalizeFromForm("Text");

            // Controls
            _TitleLabel.Text = LocalizeFromForm(_TitleLabel.Name);
            _DefaultGroupControl.Text = LocalizeFromForm(_DefaultGroupControl.Name);
            _AboutBookLabel.Text = LocalizeFromForm(_AboutBookLabel.Name);
            _AmazonHyperLinkEdit.Properties.Caption = LocalizeFromForm(_AmazonHyperLinkEdit.Name);
            _MarkForsterHyperLinkEdit.Properties.Caption = LocalizeFromForm(_MarkForsterHyperLinkEdit.Name);
            _ApplicationLabel.Text = LocalizeFromForm(_ApplicationLabel.Name);
            _CompanyHyperLinkEdit.Properties.Caption = LocalizeFromForm(_CompanyHyperLinkEdit.Name);
            _VersionLabel.Text = LocalizeFromForm(_VersionLabel.Name);
            _CopyrightLabel.Text = LocalizeFromForm(_CopyrightLabel.Name);

            // The button text comes from the shared common strings, not from this form's
            // resources.
            _CancelButton.Text = Localize("Close");
        }

        /// <summary>
        /// Keys are control names, so renaming a control needs a matching resource entry.
        /// </summary>
        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        private void _CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
