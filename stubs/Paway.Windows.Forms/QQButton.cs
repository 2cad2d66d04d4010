// Stand-in for the QQButton of the third-party skin library, which is not served: a button that
// shows NormalImage, MoveImage under the mouse and DownImage while pressed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    public class QQButton : Button
    {
        private Image normalImage;

        public QQButton()
        {
            FlatStyle = FlatStyle.Flat;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; BackgroundImage = value; }
        }

        public Image MoveImage { get; set; }

        public Image DownImage { get; set; }

        public bool IsShowBorder
        {
            get { return FlatAppearance.BorderSize > 0; }
            set { FlatAppearance.BorderSize = value ? 1 : 0; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            BackgroundImage = MoveImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            BackgroundImage = NormalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            BackgroundImage = DownImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            BackgroundImage = ClientRectangle.Contains(e.Location) ? MoveImage : NormalImage;
            base.OnMouseUp(e);
        }
    }
}
