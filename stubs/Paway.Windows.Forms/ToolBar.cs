// Stand-in for the ToolBar and ToolItem of the third-party skin library, which is not served:
// paints the visible items side by side; a mouse press on one selects it before Click fires.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    public class ToolItem
    {
        public Image Image { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class ToolBar : Control
    {
        private const int ItemWidth = 80;
        private int selectedIndex = -1;

        public ToolBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public List<ToolItem> Items { get; } = new List<ToolItem>();

        public int ItemSpace { get; set; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                Invalidate();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private Rectangle ItemBounds(int index)
        {
            int x = ItemSpace;
            for (int i = 0; i < index; i++)
            {
                if (Items[i].Visible) x += ItemWidth + ItemSpace;
            }
            return new Rectangle(x, 0, ItemWidth, Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Items.Count; i++)
            {
                if (!Items[i].Visible) continue;
                Rectangle r = ItemBounds(i);
                if (i == selectedIndex)
                {
                    using (Brush b = new SolidBrush(Color.FromArgb(80, Color.White))) e.Graphics.FillRectangle(b, r);
                }
                if (Items[i].Image != null)
                {
                    e.Graphics.DrawImage(Items[i].Image, r.X + (r.Width - 48) / 2, 4, 48, 48);
                }
                TextRenderer.DrawText(e.Graphics, Items[i].Text, Font, new Rectangle(r.X, r.Bottom - 24, r.Width, 20), ForeColor, TextFormatFlags.HorizontalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Visible && ItemBounds(i).Contains(e.Location))
                {
                    SelectedIndex = i;
                }
            }
            base.OnMouseDown(e);
        }
    }
}
