// Stand-in for the NConstruct application framework (client): the web browser panel that shows
// a start page. The page is loaded the first time the control becomes visible, so a hidden help
// panel loads nothing.
using System;
using System.Windows.Forms;

namespace NConstruct.Client.Controls.Dx.Core.UserControls
{
    /// <summary>
    /// A browser that opens StartupPage when it is first shown.
    /// </summary>
    public class WebBrowserControl : UserControl
    {
        private readonly WebBrowser _WebBrowser = new WebBrowser { Dock = DockStyle.Fill };
        private bool _IsStartupPageLoaded;

        public WebBrowserControl()
        {
            Controls.Add(_WebBrowser);
        }

        /// <summary>
        /// The address opened when the control is first shown.
        /// </summary>
        public string StartupPage { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !_IsStartupPageLoaded && !string.IsNullOrEmpty(StartupPage))
            {
                _IsStartupPageLoaded = true;
                _WebBrowser.Navigate(StartupPage);
            }
        }
    }
}
