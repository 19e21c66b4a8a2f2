// Stand-in for DevComponents DotNetBar (a commercial control suite, which can't be had here): the
// controls that Form_pqa2Folder uses beyond Core.cs, built on the standard Windows Forms ones.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A drop-down list; the view casts it to ComboBox.</summary>
    public partial class ComboBoxEx : ComboBox
    {
        public ComboBoxEx()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }

    public partial class TextBoxX : TextBox { }
}
