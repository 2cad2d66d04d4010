// Stand-in for the _360Form of the third-party skin library, which is not served: a form whose
// 26-pixel top band shows Text and opens SysMenus when clicked.
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    public class _360Form : Form
    {
        private const int BandHeight = 26;

        public ContextMenuStrip SysMenus { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 12, BandHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, Width, BandHeight));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (SysMenus != null && e.Button == MouseButtons.Left && e.Y < BandHeight)
            {
                SysMenus.Show(this, e.Location);
            }
        }
    }
}
