/*
 * A fixed dialog that shows one image at a time above a caption, positioned over the area passed
 * in.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MyProject
{
    /// <summary>
    /// 图片提示框：居中显示在给定区域上，点击图片显示下一张。
    /// </summary>
    public class Frm_tishi : Form
    {
        public PictureBox pic = new PictureBox { Dock = DockStyle.Fill, BackgroundImageLayout = ImageLayout.Center };
        private readonly List<Image> imgs;
        private int index;

        public Frm_tishi(Point location, Size size, List<Image> imgs, string text)
        {
            this.imgs = imgs;
            Text = "提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(360, 400);
            // Centers the outer window over the given rectangle. For an area at (100,100) of
            // 800x600 and a window 380 wide, X = 100 + (800 - 380) / 2 = 310.
            Location = new Point(location.X + (size.Width - Width) / 2, location.Y + (size.Height - Height) / 2);
            // The list needs at least one image.
            pic.BackgroundImage = imgs[0];
            // Wraps with modulo, so after the last image the first shows again.
            pic.Click += (s, e) => pic.BackgroundImage = imgs[index = (index + 1) % imgs.Count];
            Controls.Add(pic);
            Controls.Add(new Label { Text = text, Dock = DockStyle.Bottom, Height = 30, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
