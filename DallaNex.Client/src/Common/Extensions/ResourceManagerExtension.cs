/*
 * Applies localized captions from a ResourceManager to Windows Forms, DevExpress editor, layout,
 * bar, ribbon, report and docking controls. Every overload follows one pattern: look up a key,
 * usually the control's Name, and overwrite the caption only when the lookup gives a non-empty
 * string. A missing key therefore leaves the designer text in place. The overloads differ in which
 * property receives the text, which is why each control type needs its own. Items without a Name
 * take the key as an argument, and tooltip items build it from a base name plus a fixed suffix.
 */
#region

using System;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.XtraScheduler;

#endregion

namespace DallaNex.Client.Common.Extensions
{
    public static class ResourceManagerExtension
    {
        /// <summary>
        /// Suffix for a super tip's title key. For the base name "btnSave", the key is
        /// "btnSave_SuperTip_Title".
        /// </summary>
        private const string SuperTipTitle = "_SuperTip_Title";

        /// <summary>
        /// Suffix for a super tip's body key. For "btnSave", the key is "btnSave_SuperTip".
        /// </summary>
        private const string SuperTip = "_SuperTip";

       


        #region Public Methods

        /// <summary>
        /// ResourceManager.GetString resolves the key for the current UI culture and returns null
        /// when no entry exists, which the empty check turns into a no-op.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, Label label)
        {
            string resource = resourceManager.GetString(label.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                label.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, TextEdit textEdit)
        {
            string resource = resourceManager.GetString(textEdit.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                textEdit.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, LayoutControl layoutControl)
        {
            string resource = resourceManager.GetString(layoutControl.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                layoutControl.Text = resource;
            }
        }

        /// <summary>
        /// For a grid view, the text goes into ViewCaption, the caption shown above the view.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, GridView gridView)
        {
            string resource = resourceManager.GetString(gridView.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                gridView.ViewCaption = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, LabelControl label)
        {
            string resource = resourceManager.GetString(label.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                label.Text = resource;
            }
        }

        /// <summary>
        /// Layout groups and items get the same text in both the customization form and the layout
        /// itself, so the two places stay in step.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, LayoutControlGroup layoutControlGroup)
        {
            string resource = resourceManager.GetString(layoutControlGroup.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                layoutControlGroup.CustomizationFormText = resource;
                layoutControlGroup.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, LayoutControlItem layoutControlItem)
        {
            string resource = resourceManager.GetString(layoutControlItem.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                layoutControlItem.CustomizationFormText = resource;
                layoutControlItem.Text = resource;
            }
        }

        /// <summary>
        /// Bar items are captioned through Caption rather than Text, unlike the plain controls
        /// above.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, BarStaticItem barStaticItem)
        {
            string resource = resourceManager.GetString(barStaticItem.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                barStaticItem.Caption = resource;
            }
        }

        /// <summary>
        /// Report labels are localized by the same Name key, so a report label picks up text only
        /// when its name matches a resource entry.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, XRLabel label)
        {
            string resource = resourceManager.GetString(label.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                label.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, SimpleButton control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, RibbonPage control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, RibbonPageGroup control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, ToolStripMenuItem control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, GroupControl control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, BarButtonItem control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Caption = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, BarSubItem control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Caption = resource;
            }
        }

        /// <summary>
        /// The caller supplies the key for this item, and the text goes into Description, the label
        /// shown next to the check box.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, CheckedListBoxItem control, string name)
        {
            string resource = resourceManager.GetString(name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Description = resource;
            }
        }

        /// <summary>
        /// As with the checked list item, the key is explicit and the text is written to
        /// Description.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, RadioGroupItem control, string name)
        {
            string resource = resourceManager.GetString(name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Description = resource;
            }
        }

        /// <summary>
        /// A check edit's visible label lives on its Properties, so Caption there is set instead of
        /// the control's own Text.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, CheckEdit control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Properties.Caption = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, XtraTabPage control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        public static void ApplyLocalizationTo(this ResourceManager resourceManager, GroupBox control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        /// <summary>
        /// Sets the dock panel's title. With no matching key, the panel keeps its current caption.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, DockPanel control)
        {
            string resource = resourceManager.GetString(control.Name);
            if (!String.IsNullOrEmpty(resource)) 
            {
                control.Text = resource;
            }
        }

        /// <summary>
        /// Reads name plus the title suffix, so one base name can supply both parts of a super tip
        /// together with the overload below.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, ToolTipTitleItem control, string name)
        {
            string resource = resourceManager.GetString(name + SuperTipTitle);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        /// <summary>
        /// Reads name plus the body suffix. A missing body entry leaves the tooltip's existing
        /// text.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, ToolTipItem control, string name)
        {
            string resource = resourceManager.GetString(name + SuperTip);
            if (!String.IsNullOrEmpty(resource))
            {
                control.Text = resource;
            }
        }

        /// <summary>
        /// An item read from a SuperTip's Items: a title takes the title key, any other text item
        /// the body key, as the two overloads above do.
        /// </summary>
        public static void ApplyLocalizationTo(this ResourceManager resourceManager, BaseToolTipItem control, string name)
        {
            if (control is ToolTipTitleItem)
            {
                resourceManager.ApplyLocalizationTo((ToolTipTitleItem)control, name);
            }
            else if (control is ToolTipItem)
            {
                resourceManager.ApplyLocalizationTo((ToolTipItem)control, name);
            }
        }

        #endregion

    }
}
