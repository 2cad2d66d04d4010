/*
 * Downloads version.txt from the update address when the form is constructed. Its first line is
 * taken as the newest version and the remaining lines as release notes. The download button is
 * enabled only when that version is greater than MyModule.softversion. The button saves the
 * installer into the startup folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DataClass;

namespace MyProject
{
    /// <summary>
    /// 版本检测：显示当前版本与网站上的最新版本及说明，有新版本时可下载安装包。
    /// </summary>
    public class FormVersion : Form
    {
        public FormVersion()
        {
            string[] lines;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Removing carriage returns lets files with either line ending split the same way.
                // A failed download throws out of the constructor.
                lines = client.DownloadString(MyModule.UpdateUrl + "version.txt").Replace("\r", "").Split('\n');
            }
            string newest = lines[0].Trim();
            Text = "版本检测";
            ClientSize = new Size(400, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            // Version compares numerically per component, so 1.10 counts as newer than 1.9. Text
            // that is not a valid version makes the constructor throw.
            var bt_down = new Button { Text = "下载新版本", Location = new Point(290, 225), Width = 95, Enabled = new Version(newest) > new Version(MyModule.softversion) };
            bt_down.Click += bt_down_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "当前版本：" + MyModule.softversion + "    最新版本：" + newest, Location = new Point(12, 12), AutoSize = true },
                new TextBox { Text = string.Join(Environment.NewLine, lines, 1, lines.Length - 1), Multiline = true, ReadOnly = true, Location = new Point(12, 40), Size = new Size(376, 175) },
                bt_down
            });
        }

        private void bt_down_Click(object sender, EventArgs e)
        {
            // The file name comes from the URL path without the query, so .../setup.exe?x=1 is
            // saved as setup.exe.
            string path = Path.Combine(Application.StartupPath, Path.GetFileName(new Uri(MyModule.DownLoadUrl).LocalPath));
            using (var client = new WebClient())
            {
                // Synchronous, so the window waits until the file is fully downloaded. An existing
                // file of that name is overwritten.
                client.DownloadFile(MyModule.DownLoadUrl, path);
            }
            Frm_msg.show("提示！", "新版本已下载到：" + path, 1);
        }
    }
}
