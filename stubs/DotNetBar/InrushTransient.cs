// Stand-in for DevComponents DotNetBar (can't be had here): the members that Form_inrushFolder and
// Form_transientFolder call beyond Core.cs, Styles.cs and SuperGrid.cs.
using System.Drawing;
using System.Windows.Forms;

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
