// Stand-in for the Glacial list control (namespace GlacialComponents.Controls): SKELETON, to be completed.
using System.Collections;
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
    public class GLColumn
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class GlacialList : Control
    {
        public ArrayList Columns { get; } = new ArrayList();
    }
}
