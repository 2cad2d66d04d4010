/*
 * A fixed-size modal message box. show builds one, waits for the user and disposes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyProject
{
    /// <summary>
    /// 消息框：type 1 只有“确定”，type 2 有“确定”和“取消”。
    /// </summary>
    public class Frm_msg : Form
    {
        public Frm_msg(string title, string text, int type)
        {
            Text = title;
            ClientSize = new Size(320, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            // Alone, the OK button sits at the right edge; for type 2 it moves left to make room
            // for Cancel. Any type other than 2 gives the single-button layout.
            var bt_ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(type == 2 ? 140 : 230, 95) };
            Controls.Add(new Label { Text = text, Location = new Point(15, 15), Size = new Size(290, 70) });
            Controls.Add(bt_ok);
            // Enter presses OK.
            AcceptButton = bt_ok;
            if (type == 2)
            {
                var bt_cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(230, 95) };
                Controls.Add(bt_cancel);
                // Escape presses Cancel.
                CancelButton = bt_cancel;
            }
        }

        /// <summary>
        /// 显示消息框，按“确定”时返回 true。
        /// </summary>
        public static bool show(string title, string text, int type)
        {
            using (var msg = new Frm_msg(title, text, type))
            {
                // Closing with the title-bar button returns Cancel, so this is false.
                return msg.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
