// Stand-in for DevComponents DotNetBar (a commercial control suite, which can't be had here): the
// style settings and item members that several views' designer code sets. They are kept as set and
// not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Office2010 }
    public enum eColorSchemePart { None, BarBackground, BarBackground2, BarDockedBorder, ItemSeparator, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eBorderType { None, SingleLine, RoundCorner, RaisedInner }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom }
    public enum eButtonColor { PaleGreenWithBorder, Office2007WithBackground, OrangeWithBackground }

    public partial class SubItemsCollection : System.Collections.Generic.List<BaseItem> { }

    public partial class BaseItem
    {
        public bool GlobalItem { get; set; }
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();
    }

    public partial class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    /// <summary>
    /// Once initialised, the strip drops a hidden selection, and when a tab is shown while none is
    /// selected it selects the first visible tab after the current message.
    /// </summary>
    public partial class SuperTabControl : ISupportInitialize
    {
        private bool autoSelectPending;

        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();

        public void BeginInit() { }

        public void EndInit()
        {
            if (selected != null && !selected.Visible) selected = null;
            strip.ItemAdded += (s, e) =>
            {
                if (selected != null || autoSelectPending || !IsHandleCreated) return;
                autoSelectPending = true;
                BeginInvoke((Action)(() =>
                {
                    autoSelectPending = false;
                    if (selected == null) SelectedTab = Tabs.OfType<SuperTabItem>().FirstOrDefault(t => t.Visible);
                }));
            };
        }
    }

    /// <summary>The look of a PanelEx or of an ExpandablePanel's title.</summary>
    public partial class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>A colour of a style, given as a part of the colour scheme.</summary>
    public partial class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>The look of a GroupPanel, a LabelX background or a TextBoxX border.</summary>
    public partial class ElementStyle
    {
        public string Class { get; set; } = "";
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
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

    public partial class CheckBoxX
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
    }

    public partial class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public bool PreventEnterBeep { get; set; }
    }

    public partial class ComboBoxEx : ComboBox { }
}
