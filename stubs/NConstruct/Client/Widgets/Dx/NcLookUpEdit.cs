// Stand-in for the NConstruct application framework (client): the lookup editor of the
// settings windows: a LookUpEdit with list binding shortcuts, the selected value and a
// required-field check.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NConstruct.Client.Widgets.Core;

namespace NConstruct.Client.Widgets.Dx
{
    /// <summary>
    /// A LookUpEdit whose DataSource, DisplayMember and ValueMember are those of its
    /// Properties; SelectedValue is the EditValue (the ValueMember of the chosen item).
    /// </summary>
    public class NcLookUpEdit : LookUpEdit
    {
        #region Constructor

        public NcLookUpEdit(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        #endregion

        #region Properties

        public object DataSource
        {
            get { return Properties.DataSource; }
            set { Properties.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return Properties.DisplayMember; }
            set { Properties.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return Properties.ValueMember; }
            set { Properties.ValueMember = value; }
        }

        public object SelectedValue
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        /// <summary>
        /// Position of the chosen item in the list, -1 for none.
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                var list = DataSource as IList;
                if (list == null || EditValue == null)
                {
                    return -1;
                }
                for (int i = 0; i < list.Count; i++)
                {
                    if (Equals(GetValue(list[i]), EditValue))
                    {
                        return i;
                    }
                }
                return -1;
            }
            set
            {
                var list = DataSource as IList;
                EditValue = list == null || value < 0 || value >= list.Count ? null : GetValue(list[value]);
            }
        }

        /// <summary>
        /// The value chosen when nothing else is.
        /// </summary>
        public object DefaultSelectedValue { get; set; }

        public bool IsRequiredField { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the list and chooses the item whose value equals that of the given item (or
        /// DefaultSelectedValue when it is null).
        /// </summary>
        public void SetNcLookUpEdit(object selectedItem, IList list)
        {
            DataSource = list;
            EditValue = selectedItem == null ? DefaultSelectedValue : GetValue(selectedItem);
        }

        /// <summary>
        /// False, with an error text, when a required value is missing.
        /// </summary>
        public bool ValidateInput()
        {
            bool valid = !IsRequiredField || EditValue != null;
            ErrorText = valid ? null : "The data is required";
            return valid;
        }

        private object GetValue(object item)
        {
            if (String.IsNullOrEmpty(ValueMember))
            {
                return item;
            }
            return TypeDescriptor.GetProperties(item)[ValueMember].GetValue(item);
        }

        #endregion
    }

    /// <summary>
    /// Checks the required widgets among controls.
    /// </summary>
    public static class ValidatorUtils
    {
        /// <summary>
        /// True when every required NcLookUpEdit and text widget among the controls (and their
        /// children) is filled; each empty one is marked.
        /// </summary>
        public static bool ValidateInput(IEnumerator controls)
        {
            bool valid = true;
            while (controls.MoveNext())
            {
                var control = controls.Current as Control;
                if (control == null)
                {
                    continue;
                }
                if (control is NcLookUpEdit)
                {
                    valid &= ((NcLookUpEdit)control).ValidateInput();
                }
                else if (control is NcTextEdit)
                {
                    valid &= ((NcTextEdit)control).Validate();
                }
                else if (control.HasChildren)
                {
                    valid &= ValidateInput(control.Controls.GetEnumerator());
                }
            }
            return valid;
        }
    }
}
