// Stand-in for the NConstruct application framework (client): the plain (Krypton based) input
// widgets: text boxes that know whether they must be filled, and labels.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace NConstruct.Client.Widgets.Core
{
    /// <summary>
    /// A text box bound to a field; Validate fails, and marks the box, when a required field is
    /// empty.
    /// </summary>
    public class NcTextEdit : TextBox
    {
        #region Private members

        private readonly ErrorProvider _ErrorProvider = new ErrorProvider();

        #endregion

        #region Constructor

        public NcTextEdit(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        #endregion

        #region Properties

        public string FieldName { get; set; }

        public bool IsRequiredField { get; set; }

        /// <summary>
        /// The text of the box.
        /// </summary>
        public object Value
        {
            get { return Text; }
            set { Text = value == null ? String.Empty : value.ToString(); }
        }

        public Type ValueType { get; set; }

        #endregion

        #region Methods

        public bool Validate()
        {
            return NcWidgetValidation.Validate(this, IsRequiredField, _ErrorProvider);
        }

        #endregion
    }

    /// <summary>
    /// A masked text box (e.g. for a password) with the same required-field check.
    /// </summary>
    public class NcMaskedTextBox : MaskedTextBox
    {
        #region Private members

        private readonly ErrorProvider _ErrorProvider = new ErrorProvider();

        #endregion

        #region Constructor

        public NcMaskedTextBox(IContainer container)
        {
            UseSystemPasswordChar = true;
            if (container != null)
            {
                container.Add(this);
            }
        }

        #endregion

        #region Properties

        public bool IsRequiredField { get; set; }

        public object Value
        {
            get { return Text; }
            set { Text = value == null ? String.Empty : value.ToString(); }
        }

        public Type ValueType { get; set; }

        #endregion

        #region Methods

        public bool Validate()
        {
            return NcWidgetValidation.Validate(this, IsRequiredField, _ErrorProvider);
        }

        #endregion
    }

    /// <summary>
    /// A label with Krypton values.
    /// </summary>
    public class NcLabel : KryptonLabel
    {
    }

    /// <summary>
    /// A label whose background runs from BackColorBegin to BackColorEnd.
    /// </summary>
    public class NcGradientLabel : Label
    {
        #region Properties

        public Color BackColorBegin { get; set; }

        public Color BackColorEnd { get; set; }

        public LinearGradientMode GradientMode { get; set; }

        #endregion

        #region Overrides

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
            {
                return;
            }
            using (var brush = new LinearGradientBrush(ClientRectangle, BackColorBegin, BackColorEnd, GradientMode))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        #endregion
    }

    /// <summary>
    /// The required-field check of the text widgets.
    /// </summary>
    internal static class NcWidgetValidation
    {
        internal static bool Validate(Control control, bool isRequiredField, ErrorProvider errorProvider)
        {
            bool valid = !isRequiredField || !String.IsNullOrEmpty(control.Text.Trim());
            errorProvider.SetError(control, valid ? String.Empty : "The data is required");
            return valid;
        }
    }
}
