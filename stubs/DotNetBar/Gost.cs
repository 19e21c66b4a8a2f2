// Stand-in for DevComponents DotNetBar (see Core.cs): the members that Form_GOST calls beyond
// Core.cs and SuperGrid.cs.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public partial class ExpandableSplitter : Splitter { }
}
