/*
 * Describes an OptionMessageBoxForm to accessibility clients as a dialog named by the message
 * caption. It has up to three children: the icon, the message text and the option check box.
 * GetChildrenInfo declares how many children of each kind exist, and OnChildrenCountChanged
 * creates the matching child objects, each reading its name and bounds from the form. The two
 * methods must stay in step, and both include the icon only when the message has one.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.Accessibility;

namespace DallaNex.Client.Controls.Editors
{
    public class OptionMessageBoxAccessible : ContainerBaseAccessible
    {
        public OptionMessageBoxAccessible(OptionMessageBoxForm form) : base(form) {}
        
        public OptionMessageBoxForm Control
        {
            get { return base.Control as OptionMessageBoxForm; }
        }

        /// <summary>
        /// The accessible parent comes from the form's own GetParentAccessible, not from the base
        /// container.
        /// </summary>
        public override AccessibleObject Parent
        {
            get { return Control.GetParentAccessible(); }
        }
        
        protected override DevExpress.Accessibility.ChildrenInfo GetChildrenInfo()
        {
            // The counts added here mirror the children created in OnChildrenCountChanged, so a
            // message without an icon reports only the client text and the option check box.
            DevExpress.Accessibility.ChildrenInfo info = base.GetChildrenInfo();
            if (Control.Message.Icon != null)
                info["Icon"] = 1;

            info[ChildType.Client] = 1;
            info["OptionCheckEdit"] = 1;

            return info;
        }

        protected override string GetName()
        {
            return Control.Message.Caption;
        }

        protected override AccessibleRole GetRole()
        {
            return AccessibleRole.Dialog;
        }

        /// <summary>
        /// Children are added in icon, label, option order before the base method runs, and the
        /// icon is skipped under the same condition used in GetChildrenInfo.
        /// </summary>
        protected override void OnChildrenCountChanged()
        {
            if (Control.Message.Icon != null)
                AddChild(new MessageIconAccessible(Control));
            AddChild(new MessageLabelAccessible(Control));
            AddChild(new MessageOptionAccessible(Control));
            base.OnChildrenCountChanged();
        }

        /// <summary>
        /// Exposes the message text as static text whose bounds are the form's MessageRectangle.
        /// </summary>
        protected class MessageLabelAccessible : BaseAccessible
        {
            OptionMessageBoxForm form;

            public MessageLabelAccessible(OptionMessageBoxForm form)
            {
                this.form = form;
            }

            public override Rectangle ClientBounds
            {
                get
                {
                    return form.MessageRectangle;
                }
            }

            protected override string GetName()
            {
                return this.form.Message.Text;
            }

            protected override AccessibleRole GetRole()
            {
                return AccessibleRole.StaticText;
            }
        }

        /// <summary>
        /// Exposes the option check box, named by the message's option text and placed at the
        /// form's OptionRectangle.
        /// </summary>
        protected class MessageOptionAccessible : BaseAccessible
        {
            OptionMessageBoxForm form;

            public MessageOptionAccessible(OptionMessageBoxForm form)
            {
                this.form = form;
            }

            public override Rectangle ClientBounds { get { return form.OptionRectangle; } }

            protected override string GetName()
            {
                return this.form.Message.OptionText; ;
            }

            protected override AccessibleRole GetRole()
            {
                return AccessibleRole.CheckButton;
            }
        }

        /// <summary>
        /// Exposes the icon as a graphic at the form's IconRectangle, and it overrides no name.
        /// </summary>
        protected class MessageIconAccessible : BaseAccessible
        {
            OptionMessageBoxForm form;

            public MessageIconAccessible(OptionMessageBoxForm form)
            {
                this.form = form;
            }

            public override Rectangle ClientBounds
            {
                get
                {
                    return form.IconRectangle;
                }
            }

            protected override AccessibleRole GetRole()
            {
                return AccessibleRole.Graphic;
            }
        }
    }
}
