// Stand-in for DevComponents DotNetBar (a commercial control suite, which can't be had here): a
// small working replacement whose controls are built on the standard Windows Forms ones. Only the
// members that PQA calls are here; classes are partial so that each view's file can add its own.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item of a strip, such as a tab; not a control itself.</summary>
    public partial class BaseItem : Component
    {
        public string Name { get; set; } = "";
        public virtual string Text { get; set; } = "";
        public virtual bool Visible { get; set; } = true;
    }

    public partial class PanelEx : Panel { }

    public partial class ExpandablePanel : PanelEx
    {
        public string TitleText { get; set; }
    }

    public partial class ButtonX : Button { }

    public partial class LabelX : Label { }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    /// <summary>A tab: its header text, and the panel it shows when selected.</summary>
    public partial class SuperTabItem : BaseItem
    {
        private bool visible = true;
        private string text = "";
        private Control attached;

        internal SuperTabControl Owner { get; set; }

        /// <summary>The tab's page; a page attached after the tab was added is shown only when its tab is selected.</summary>
        public Control AttachedControl
        {
            get => attached;
            set { attached = value; Owner?.ShowSelectedPage(); }
        }

        public override string Text
        {
            get => text;
            set { text = value; Owner?.RebuildStrip(); }
        }

        public override bool Visible
        {
            get => visible;
            set { visible = value; Owner?.RebuildStrip(); }
        }
    }

    public partial class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    public partial class SuperTabItemCollection : List<BaseItem>
    {
        private readonly SuperTabControl owner;

        internal SuperTabItemCollection(SuperTabControl owner) { this.owner = owner; }

        /// <summary>
        /// Only Add and AddRange notify the control in this stub. A tab removed or inserted through
        /// the inherited List methods stays as it was in the strip until the strip is next rebuilt,
        /// whereas DotNetBar updates the strip at once.
        /// </summary>
        public new void Add(BaseItem item)
        {
            base.Add(item);
            owner.ItemsAdded(new[] { item });
        }

        public new void AddRange(IEnumerable<BaseItem> items)
        {
            BaseItem[] added = items.ToArray();
            base.AddRange(added);
            owner.ItemsAdded(added);
        }
    }

    /// <summary>
    /// Working tabs: a strip of buttons along the top, one for each visible tab, and the
    /// attached panel of the selected tab filling the rest.
    /// </summary>
    public partial class SuperTabControl : Control
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden };
        private SuperTabItem selected;
        private int pendingIndex = -1;

        public SuperTabControl()
        {
            Tabs = new SuperTabItemCollection(this);
            Controls.Add(strip);
        }

        public SuperTabItemCollection Tabs { get; }
        public Font TabFont { get; set; }
        public Font SelectedTabFont { get; set; }
        /// <summary>
        /// Kept but unused in this stub, so tabs cannot be dragged into a new order, which
        /// DotNetBar allows when this is set.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int h = strip.Height;
                return new Rectangle(r.X, r.Y + h, r.Width, Math.Max(0, r.Height - h));
            }
        }

        public SuperTabItem SelectedTab
        {
            get => selected;
            set
            {
                if (value == selected) return;
                SuperTabItem old = selected;
                selected = value;
                ShowSelectedPage();
                RebuildStrip();
                SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(old, selected));
            }
        }

        public int SelectedTabIndex
        {
            get => selected == null ? -1 : Tabs.IndexOf(selected);
            set
            {
                if (value >= 0 && value < Tabs.Count) SelectedTab = Tabs[value] as SuperTabItem;
                else pendingIndex = value;
            }
        }

        internal void ItemsAdded(IEnumerable<BaseItem> items)
        {
            foreach (SuperTabItem item in items.OfType<SuperTabItem>())
            {
                item.Owner = this;
                if (item.AttachedControl != null && item != selected) item.AttachedControl.Visible = false;
            }
            if (pendingIndex >= 0 && pendingIndex < Tabs.Count)
            {
                int index = pendingIndex;
                pendingIndex = -1;
                SelectedTabIndex = index;
            }
            RebuildStrip();
        }

        internal void ShowSelectedPage()
        {
            foreach (SuperTabItem item in Tabs.OfType<SuperTabItem>())
            {
                if (item.AttachedControl != null) item.AttachedControl.Visible = item == selected;
            }
            selected?.AttachedControl?.BringToFront();
        }

        internal void RebuildStrip()
        {
            strip.Items.Clear();
            foreach (SuperTabItem item in Tabs.OfType<SuperTabItem>().Where(t => t.Visible))
            {
                SuperTabItem tab = item;
                var button = new ToolStripButton(tab.Text) { Checked = tab == selected, Font = tab == selected && SelectedTabFont != null ? SelectedTabFont : TabFont ?? Font };
                button.Click += (s, e) => SelectedTab = tab;
                strip.Items.Add(button);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            strip.SetBounds(0, 0, ClientSize.Width, strip.PreferredSize.Height);
            base.OnLayout(levent);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public partial class GroupPanel : Panel { }

    /// <summary>A check box, or a radio button when CheckBoxStyle says so.</summary>
    public partial class CheckBoxX : CheckBox
    {
        public eCheckBoxStyle CheckBoxStyle { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
            {
                foreach (CheckBoxX other in Parent.Controls.OfType<CheckBoxX>())
                {
                    if (other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton) other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }
    }
}
