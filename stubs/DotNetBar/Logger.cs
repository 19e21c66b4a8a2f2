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
    public enum eItemAlignment { Near, Center, Far }
    public enum eSuperTabStyle { Office2007, Classic }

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

    public partial class SuperTabItem
    {
        public SuperTabItemColorTable TabColor { get; set; }
    }

    public partial class SuperTabControl
    {
        public SuperTabColorTable TabStripColor { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        public eItemAlignment TextAlignment { get; set; }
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
    public partial class CheckBoxX
    {
        public object CheckValue { get; set; }
    }

    public partial class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        /// <summary>Owner-drawn, as the logger's designer sets it, the box draws each item's text as a plain box does.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
