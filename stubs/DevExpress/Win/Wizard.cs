// Stand-in for DevExpress XtraWizard: a wizard control that shows one page at a time with
// Back, Next, Finish and Cancel buttons, raising the page-change and button events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Shows one wizard page at a time inside a WizardControl. Each page fills the control and
    /// stays hidden until ShowPage makes it the only visible page and fills the header from the
    /// page's Text and its header text. Back and Next go through Move, which raises
    /// SelectedPageChanging (this can cancel the change) before the page switches and
    /// SelectedPageChanged after it. On the last page, the Next button reads Finish and only raises
    /// FinishClick. Pages.AddRange shows the selected page, or else the first page. Pages added
    /// another way are not put into the control until ShowPage runs again.
    /// </summary>
    public enum Direction { Backward, Forward }

    public class BaseWizardPage : Panel
    {
        public BaseWizardPage()
        {
            Dock = DockStyle.Fill;
            Visible = false;
        }

        internal virtual string HeaderText { get { return null; } }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        public string IntroductionText { get; set; }
        internal override string HeaderText { get { return IntroductionText; } }
    }

    public class WizardPage : BaseWizardPage
    {
        public string DescriptionText { get; set; }
        internal override string HeaderText { get { return DescriptionText; } }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        public string FinishText { get; set; }
        internal override string HeaderText { get { return FinishText; } }
    }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; private set; }
        public Direction Direction { get; private set; }
    }

    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
            : base(prevPage, page, direction)
        {
        }

        public bool Cancel { get; set; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page)
        {
            Page = page;
        }

        public BaseWizardPage Page { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageCollection : List<BaseWizardPage>
    {
        private readonly WizardControl _Owner;

        internal WizardPageCollection(WizardControl owner)
        {
            _Owner = owner;
        }

        public new void AddRange(IEnumerable<BaseWizardPage> pages)
        {
            base.AddRange(pages);
            _Owner.ShowPage(_Owner.SelectedPage ?? (Count > 0 ? this[0] : null));
        }
    }

    public class WizardControl : Control, ISupportInitialize
    {
        private readonly Panel _Header = new Panel { Dock = DockStyle.Top, Height = 58, BackColor = Color.White };
        private readonly Label _Title = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label _Description = new Label { Dock = DockStyle.Fill };
        private readonly PictureBox _Picture = new PictureBox { Dock = DockStyle.Right, Width = 64, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly FlowLayoutPanel _Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button _CancelButton = new Button { Text = "Cancel" };
        private readonly Button _NextButton = new Button { Text = "Next >" };
        private readonly Button _BackButton = new Button { Text = "< Back" };

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            _Header.Controls.Add(_Description);
            _Header.Controls.Add(_Title);
            _Header.Controls.Add(_Picture);
            _Buttons.Controls.AddRange(new Control[] { _CancelButton, _NextButton, _BackButton });
            Controls.Add(_Header);
            Controls.Add(_Buttons);
            _BackButton.Click += (s, e) => Move(-1);
            _NextButton.Click += OnNextButtonClick;
            _CancelButton.Click += (s, e) =>
            {
                if (CancelClick != null)
                {
                    CancelClick(this, new CancelEventArgs());
                }
            };
        }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler CancelClick;
        public event CancelEventHandler FinishClick;
        public event WizardCommandButtonClickEventHandler NextClick;

        public WizardPageCollection Pages { get; private set; }

        public BaseWizardPage SelectedPage { get; private set; }

        public Image Image
        {
            get { return _Picture.Image; }
            set { _Picture.Image = value; }
        }

        /// <summary>
        /// Only stored: nothing in this stub reads it, so the header image always stays zoomed at
        /// the right. In DevExpress, this setting lays out the wizard's image.
        /// </summary>
        public ImageLayout ImageLayout { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        private void OnNextButtonClick(object sender, EventArgs e)
        {
            if (Pages.IndexOf(SelectedPage) == Pages.Count - 1)
            {
                if (FinishClick != null)
                {
                    FinishClick(this, new CancelEventArgs());
                }
                return;
            }
            var args = new WizardCommandButtonClickEventArgs(SelectedPage);
            if (NextClick != null)
            {
                NextClick(this, args);
            }
            if (!args.Handled)
            {
                Move(1);
            }
        }

        private void Move(int step)
        {
            int index = Pages.IndexOf(SelectedPage) + step;
            if (index < 0 || index >= Pages.Count)
            {
                return;
            }
            var args = new WizardPageChangingEventArgs(SelectedPage, Pages[index], step > 0 ? Direction.Forward : Direction.Backward);
            if (SelectedPageChanging != null)
            {
                SelectedPageChanging(this, args);
            }
            if (!args.Cancel && !IsDisposed)
            {
                ShowPage(Pages[index]);
                if (SelectedPageChanged != null)
                {
                    SelectedPageChanged(this, new WizardPageChangedEventArgs(args.PrevPage, args.Page, args.Direction));
                }
            }
        }

        internal void ShowPage(BaseWizardPage page)
        {
            SelectedPage = page;
            foreach (BaseWizardPage each in Pages)
            {
                if (each.Parent != this)
                {
                    Controls.Add(each);
                }
                each.Visible = each == page;
            }
            if (page == null)
            {
                return;
            }
            page.BringToFront();
            _Title.Text = page.Text;
            _Description.Text = page.HeaderText;
            int index = Pages.IndexOf(page);
            _BackButton.Enabled = index > 0;
            _NextButton.Text = index == Pages.Count - 1 ? "Finish" : "Next >";
        }
    }
}
