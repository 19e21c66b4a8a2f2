// Stand-in for DevComponents DotNetBar (see Core.cs): the members that Form_logger calls. Style
// settings are kept and not drawn; the popup menu and the tab strip's first selection work.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007 }
    public enum eColorSchemePart { None, BarDockedBorder, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eBorderType { None, SingleLine, RaisedInner }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eSuperTabStyle { Office2007, Classic }

    /// <summary>The code names the check box style in this namespace as well as in Controls.</summary>
    public static class eCheckBoxStyle
    {
        public const Controls.eCheckBoxStyle CheckBox = Controls.eCheckBoxStyle.CheckBox;
        public const Controls.eCheckBoxStyle RadioButton = Controls.eCheckBoxStyle.RadioButton;
    }

    public partial class SubItemsCollection : System.Collections.Generic.List<BaseItem> { }

    public partial class BaseItem
    {
        public bool GlobalItem { get; set; }
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();

        private bool visible = true;

        /// <summary>A tab's own Visible (Core.cs) is the same flag when set through a BaseItem.</summary>
        public bool Visible
        {
            get => this is SuperTabItem tab ? tab.Visible : visible;
            set { if (this is SuperTabItem tab) tab.Visible = value; else visible = value; }
        }
    }

    /// <summary>A menu button; PopupMenu shows its sub-items as a context menu.</summary>
    public partial class ButtonItem : BaseItem
    {
        public bool AutoExpandOnClick { get; set; }

        public void PopupMenu(Point screenPoint)
        {
            var menu = new ContextMenuStrip();
            foreach (BaseItem item in SubItems) menu.Items.Add(item.Text);
            menu.Show(screenPoint);
        }
    }

    public partial class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    public partial class SuperTabItem
    {
        public SuperTabItemColorTable TabColor { get; set; }
    }

    /// <summary>
    /// Once initialised, the strip drops a hidden selection, and when a tab is shown while none is
    /// selected it selects the first visible tab after the current message.
    /// </summary>
    public partial class SuperTabControl : ISupportInitialize
    {
        private bool autoSelectPending;

        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public SuperTabColorTable TabStripColor { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        public eItemAlignment TextAlignment { get; set; }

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

    /// <summary>The look of a panel; kept, not drawn.</summary>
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

    public partial class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public partial class ElementStyle
    {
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
}

namespace DevComponents.DotNetBar.Rendering
{
    public partial class SuperTabLinearGradientColorTable
    {
        public bool? AdaptiveGradient { get; set; }
        public Color[] Colors { get; set; }
    }

    public partial class SuperTabColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    public partial class SuperTabItemStateColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
        public Color Text { get; set; }
    }

    public partial class SuperTabColorStates
    {
        public SuperTabItemStateColorTable Normal { get; set; }
        public SuperTabItemStateColorTable MouseOver { get; set; }
    }

    public partial class SuperTabItemColorTable
    {
        public SuperTabColorStates Default { get; set; }
        public SuperTabColorStates Bottom { get; set; }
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
        public object CheckValue { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public partial class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
    }
}
