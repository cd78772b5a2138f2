// Stand-in for the NConstruct application framework (client): the column attributes of one
// property of a grid's data type, read once from the property.
using System;
using System.Drawing;
using System.Reflection;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Controls;
using NConstruct.Server.Common.Core.Enums;

namespace NConstruct.Client.Controls.Dx.Core.Controls
{
    /// <summary>
    /// How a property shows as a grid column.
    /// </summary>
    public class EntityAttributesData
    {
        #region Constructor

        public EntityAttributesData(PropertyInfo propertyInfo)
        {
            PropertyInfo = propertyInfo;
            Visible = Has<VisibleAttribute>();
            Editable = Has<EditableAttribute>();
            HideCaption = Has<HideCaptionAttribute>();
            UseMemoField = Has<UseMemoFieldAttribute>();
            UseHyperlinkField = Has<UseHyperlinkFieldAttribute>();
            UseImageEditable = Has<UseImageEditableAttribute>();
            UseMruEdit = Has<UseMruEditAttribute>();

            var sort = Get<SortAttribute>();
            Sort = sort == null ? int.MaxValue : sort.Order;
            var width = Get<EditControlWidthAttribute>();
            Width = width == null ? 0 : width.Width;
            FixedWidth = width != null && width.IsFixed;
            var imageIndex = Get<GridColumnImageIndexAttribute>();
            ImageIndex = imageIndex == null ? -1 : imageIndex.Index;
            var imageAlignment = Get<GridColumnImageAlignmentAttribute>();
            ImageAlignment = imageAlignment == null ? StringAlignment.Near : imageAlignment.Alignment;
            var horzAlignment = Get<HorzAlignmentAttribute>();
            HorzAlignment = horzAlignment == null ? CoreEnums.HorzAlignment.Default : horzAlignment.Alignment;
            var spinEdit = Get<SpinEditAttribute>();
            SpinEditMaxValue = spinEdit == null ? 0 : spinEdit.Increment;
            var format = Get<FormatAttribute>();
            FormatType = format == null ? (CoreEnums.FormatType?)null : format.Type;
        }

        #endregion

        #region Properties

        public PropertyInfo PropertyInfo { get; private set; }

        public bool Visible { get; private set; }

        public bool Editable { get; private set; }

        public bool HideCaption { get; private set; }

        public bool UseMemoField { get; private set; }

        public bool UseHyperlinkField { get; private set; }

        public bool UseImageEditable { get; private set; }

        public bool UseMruEdit { get; private set; }

        /// <summary>
        /// Column order; int.MaxValue when the property has no Sort attribute.
        /// </summary>
        public int Sort { get; private set; }

        /// <summary>
        /// Column width, 0 for the grid's own.
        /// </summary>
        public int Width { get; private set; }

        public bool FixedWidth { get; private set; }

        /// <summary>
        /// Header image index, -1 for none.
        /// </summary>
        public int ImageIndex { get; private set; }

        public StringAlignment ImageAlignment { get; private set; }

        public CoreEnums.HorzAlignment HorzAlignment { get; private set; }

        /// <summary>
        /// Largest value of a spin editor column, 0 for no spin editor.
        /// </summary>
        public int SpinEditMaxValue { get; private set; }

        public CoreEnums.FormatType? FormatType { get; private set; }

        #endregion

        #region Private methods

        private bool Has<T>() where T : Attribute
        {
            return Get<T>() != null;
        }

        private T Get<T>() where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(PropertyInfo, typeof(T));
        }

        #endregion
    }
}
