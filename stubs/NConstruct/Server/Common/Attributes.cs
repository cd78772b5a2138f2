// Stand-in for the NConstruct application framework (server side): the metadata attributes that
// the entities and DTOs carry. They hold their values only; the grid and form builders of the
// client stand-in read them.
using System;
using System.Drawing;
using NConstruct.Server.Common.Core.Enums;

namespace NConstruct.Server.Common.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class VisibleAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class EditableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class UseMemoFieldAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class UseHyperlinkFieldAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class UseImageEditableAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class UseMruEditAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class ListIndexAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class AssigningIdAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class FilterableFieldAttribute : Attribute
    {
        public FilterableFieldAttribute() : this(true) { }
        public FilterableFieldAttribute(bool filterable) { Filterable = filterable; }
        public bool Filterable { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SortAttribute : Attribute
    {
        public SortAttribute(int order) { Order = order; }
        public int Order { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class RootPropertyNameAttribute : Attribute
    {
        public RootPropertyNameAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class RootEntityTypeAttribute : Attribute
    {
        public RootEntityTypeAttribute(Type type) { Type = type; }
        public Type Type { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class PrimaryKeyTypeAttribute : Attribute
    {
        public PrimaryKeyTypeAttribute(Type type) { Type = type; }
        public Type Type { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class LayoutOrientationAttribute : Attribute
    {
        public LayoutOrientationAttribute(string orientation) { Orientation = orientation; }
        public string Orientation { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DefaultAttribute : Attribute
    {
        public DefaultAttribute() { }
        public DefaultAttribute(string defaultLabelField) { DefaultLabelField = defaultLabelField; }
        public string DefaultLabelField { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ManyToOnePropertyAttribute : Attribute
    {
        public ManyToOnePropertyAttribute(string name) { Name = name; }
        public ManyToOnePropertyAttribute(string name, bool isId) : this(name) { IsId = isId; }
        public ManyToOnePropertyAttribute(string name, Type type, string labelField) : this(name) { Type = type; LabelField = labelField; }
        public string Name { get; private set; }
        public bool IsId { get; private set; }
        public Type Type { get; private set; }
        public Type EditableType { get { return Type; } }
        public string LabelField { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class EditControlWidthAttribute : Attribute
    {
        public EditControlWidthAttribute(int width) { Width = width; }
        public EditControlWidthAttribute(int width, bool isFixed) : this(width) { IsFixed = isFixed; }
        public int Width { get; private set; }
        public bool IsFixed { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class FormatAttribute : Attribute
    {
        public FormatAttribute(CoreEnums.FormatType type) { Type = type; }
        public CoreEnums.FormatType Type { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SpinEditAttribute : Attribute
    {
        public SpinEditAttribute(int increment) { Increment = increment; }
        public int Increment { get; private set; }
    }
}

namespace NConstruct.Server.Common.Attributes.Validation
{
    [AttributeUsage(AttributeTargets.All)]
    public class RequiredAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class FieldLengthAttribute : Attribute
    {
        public FieldLengthAttribute(int length) { Length = length; }
        public int Length { get; private set; }
    }
}

namespace NConstruct.Server.Common.Attributes.Controls
{
    [AttributeUsage(AttributeTargets.All)]
    public class HideCaptionAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class GridColumnImageIndexAttribute : Attribute
    {
        public GridColumnImageIndexAttribute(int index) { Index = index; }
        public int Index { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class GridColumnImageAlignmentAttribute : Attribute
    {
        public GridColumnImageAlignmentAttribute(StringAlignment alignment) { Alignment = alignment; }
        public StringAlignment Alignment { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class HorzAlignmentAttribute : Attribute
    {
        public HorzAlignmentAttribute(CoreEnums.HorzAlignment alignment) { Alignment = alignment; }
        public CoreEnums.HorzAlignment Alignment { get; private set; }
    }
}
