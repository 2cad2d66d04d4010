/*
 * A borderless splash window that shows PublicRegVar.SoftName over a background image. A click or
 * the first timer tick closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExamSystem.Properties;
using RegClass;

namespace MyProject
{
    /// <summary>
    /// 欢迎画面：点击或约 2 秒后自动关闭。
    /// </summary>
    public class Frm_wel : Form
    {
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so it can close the form directly.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 2000 };

        public Frm_wel()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 270);
            BackgroundImage = Resources.BackImage;
            BackgroundImageLayout = ImageLayout.Stretch;
            var lb_name = new Label
            {
                Text = PublicRegVar.SoftName,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("宋体", 20F, FontStyle.Bold),
                BackColor = Color.Transparent
            };
            // The label fills the form, so clicks land on the label rather than the form.
            lb_name.Click += (s, e) => Close();
            Controls.Add(lb_name);
            timer.Tick += (s, e) => Close();
            timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disposing stops the timer, so it cannot tick after the form is closed.
            timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
