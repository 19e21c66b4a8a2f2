// Stand-in for DevComponents DotNetBar (can't be had here): the members that Form_inrushFolder and
// Form_transientFolder call beyond Core.cs. The style members only keep what the designer code
// sets; SuperGridControl is a working grid on a DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007 }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText, BarDockedBorder, ItemText }
    public enum eBorderType { None, SingleLine, RoundCorner, RaisedInner }
    public enum eCollapseDirection { TopToBottom, RightToLeft }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eButtonColor { PaleGreenWithBorder, Office2007WithBackground }

    /// <summary>A colour of a panel style, given as a part of the colour scheme.</summary>
    public partial class ItemStyleColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>The look of a PanelEx or of an ExpandablePanel's title.</summary>
    public partial class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();
        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();
        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();
        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>The look of a GroupPanel, a LabelX background or a TextBoxX border.</summary>
    public partial class ElementStyle
    {
        public string Class { get; set; } = "";
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    public partial class PanelEx
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
    }

    public partial class ExpandablePanel
    {
        public eCollapseDirection CollapseDirection { get; set; }
        public bool HideControlsWhenCollapsed { get; set; }
        public ItemStyle TitleStyle { get; } = new ItemStyle();
    }

    public partial class ButtonX
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public partial class LabelX
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public partial class SuperTabItem
    {
        public bool GlobalItem { get; set; }
    }

    /// <summary>An item that holds other items, such as the tab strip's control box.</summary>
    public partial class GenericItemContainer : BaseItem
    {
        public List<BaseItem> SubItems { get; } = new List<BaseItem>();
    }

    public partial class SuperTabControlBox : GenericItemContainer
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    public partial class SuperTabControl : ISupportInitialize
    {
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public partial class GroupPanel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public partial class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public bool PreventEnterBeep { get; set; }
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    public partial class FilterExprColors
    {
        public Color SysFunction { get; set; }
    }

    public partial class SuperGridControl : Control
    {
        public FilterExprColors FilterExprColors { get; } = new FilterExprColors();
    }
}
