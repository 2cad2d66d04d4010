/*
 * Main window of a standalone exam program: a tool bar picks pages of a TabControl whose own
 * headers are hidden, and a subject combo box writes the chosen subject into CommonClass.kemu,
 * which each embedded page reads when it is re-initialized. Load checks registration, shows a
 * welcome dialog, then fills the subject list. Changing the tab or the subject re-initializes only
 * the visible page. Menu items back up and restore the database by copying info.exe in the startup
 * folder, show a tutorial image, open the registration and version dialogs, and rewrite every
 * question row through TryDecrypt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using ExamSystem.Properties;
using Paway.Windows.Forms;
using DataClass;
using DataClass.DealAspose;
using DataClass.EncryptStr;
using RegClass;
using DataClass.Utils;
using MyProject;
using System.IO;

namespace DXexamSystem
{
    public partial class Frm_main : _360Form
    {
        /// <summary>
        /// Tool bar positions that run an action instead of showing a page; items 0 to 5 line up in
        /// order with the six tab pages built in InitializeComponent.
        /// </summary>
        private const int MiniProgramPracticeToolIndex = 6;
        private const int TutorialToolIndex = 7;
        /// <summary>
        /// Set while an upload runs so a second press, or both tool bar events firing for one
        /// press, cannot start an overlapping upload.
        /// </summary>
        private bool miniProgramPracticeUploading = false;

        public Frm_main()
        {
            try
            {
                InitializeComponent();
                this.Text = RegClass.PublicRegVar.proinfo.brand + "单机版考试系统";
                lb_author.Text = RegClass.PublicRegVar.proinfo.worker;
                // A random number from 0 to 998 is chosen once per form and spliced into a shared
                // ORDER BY fragment, so every query that uses CommonClass.TitleRandom sorts by the
                // same expression while this form exists.
                CommonClass.TitleRandom = " order by rnd(" + new Random().Next(999).ToString() + "-id)";
                // Shrinks the tab headers to almost nothing so pages are switched only through the
                // tool bar.
                tabControl1.ItemSize = new Size(0, 1);
                // The designer creates every tool item hidden; they are shown here after the form
                // is built.
                for (int i = 0; i < toolBar1.Items.Count; i++)
                {
                    toolBar1.Items[i].Visible = true;
                }
            }
            catch (Exception ex)
            {
                // A failure is shown and logged rather than thrown, so the window can still open
                // with whatever was set up before the error.
                DataClass.Utils.DialogUtil.Tip(ex);
                DataClass.Utils.LogHelper.AppendLog(ex);
            }

        }

        /// <summary>
        /// Index 6 uploads and index 7 opens the tutorial. An index inside the tab count switches
        /// the page. Any other index, such as -1, puts the tool bar back on the current tab.
        /// </summary>
        private async void toolBar1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toolBar1.SelectedIndex == MiniProgramPracticeToolIndex)
            {
                await UploadMiniProgramPracticeAsync();
            }
            else if (toolBar1.SelectedIndex == TutorialToolIndex)
            {
                ts_jiaocheng_Click(sender, e);
            }
            else if (toolBar1.SelectedIndex >= 0 && toolBar1.SelectedIndex < tabControl1.TabCount)
            {
                tabControl1.SelectedIndex = toolBar1.SelectedIndex;
            }
            else
            {
                toolBar1.SelectedIndex = tabControl1.SelectedIndex;
            }
        }

        private void Frm_main_Load(object sender, EventArgs e)
        {

            try
            {

                // Sets the global user type and software name before the registration check, which
                // uses them.
                CommonClass.UserType = "单机版用户";
                LogHelper.softname = PublicRegVar.SoftName = "顶伯单机版考试系统";

                MyModule.softversion = Resources.Version;
                toolStripStatusLabel8.Text = MyModule.softversion;
                MyModule.DownLoadUrl = "http://www.exam-soft.example/ExamSystemSetup.msi";
                MyModule.UpdateUrl = "http://www.exam-soft.example/Examsystem/";
                RegClass.SoftReg softReg = new SoftReg();
                // The result is stored globally; it later decides whether the tutorial can build a
                // QR code and whether registration clears the trial title.
                PublicRegVar.boolreg = softReg.CheckReg();
                LogHelper.orderid = PublicRegVar.orderid;
                if (!PublicRegVar.boolreg)
                {
                    int shiyong = softReg.tishi();
                    // The remaining trial count is 10 minus the value from tishi(); for example, 3
                    // gives "7". Substring(2) drops the first two characters of SoftName before it
                    // is appended to the brand.
                    this.Text = PublicRegVar.proinfo.brand + PublicRegVar.SoftName.Substring(2) + "【试用版】   您还有" + (10 - shiyong).ToString() + "次试用机会!";
                }
                else
                {
                    bt_zhuce.Visible = false;

                }


                // The welcome dialog is modal, so the subject list is filled only after it closes.
                Frm_wel mWindow = new Frm_wel();
                mWindow.ShowDialog();

                // Fills the combo box from the distinct subjects. kemu is copied only when there
                // is at least one item, so with an empty table it keeps its previous value.
                MyMc.KemuInfo(cmb_kemu, "select distinct 科目 from 科目", "科目");
                if (cmb_kemu.Items.Count > 0)
                {
                    CommonClass.kemu = cmb_kemu.SelectedItem.ToString();
                }

            }
            catch (Exception ex)
            {
                DataClass.Utils.DialogUtil.Tip(ex);
                DataClass.Utils.LogHelper.AppendLog(ex);
            }

        }

        private void cmb_kemu_SelectedIndexChanged(object sender, EventArgs e)
        {

            // kemu is updated first because the page refreshed next reads it. Only the visible
            // page is refreshed; the other pages pick up the new subject when their tab is next
            // selected.
            CommonClass.kemu = cmb_kemu.SelectedItem.ToString();
            if (tabControl1.SelectedTab == tab_tiku)
            {
                titleManage1.tabControl2_SelectedIndexChanged(sender, e);
            }
            if (tabControl1.SelectedTab == tab_jilu)
            {
                control_jilu1.init();
            }
            if (tabControl1.SelectedTab == tab_wrong)
            {
                control_WrongQues1.ini();
            }
            if (tabControl1.SelectedTab == tab_pra)
            {
                control_Practice1.ini();
            }
            if (tabControl1.SelectedTab == tab_exam)
            {
                // The exam type is set before ini so the exam page starts in exam mode.
                CommonClass.ExamType = "考试";
                control_Exam1.ini();
            }
        }

        private void 退出系统ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Uses the same dispatch as a subject change; the restore menu also calls it to reload the
        /// visible page from the new database file.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tab_tiku)
            {
                titleManage1.tabControl2_SelectedIndexChanged(sender, e);
            }
            if (tabControl1.SelectedTab == tab_jilu)
            {
                control_jilu1.init();
            }
            if (tabControl1.SelectedTab == tab_wrong)
            {
                control_WrongQues1.ini();
            }
            if (tabControl1.SelectedTab == tab_pra)
            {
                control_Practice1.ini();
            }
            if (tabControl1.SelectedTab == tab_exam)
            {
                CommonClass.ExamType = "考试";
                control_Exam1.ini();
            }
        }

        /// <summary>
        /// Picks the image in this order: a cached temp.jpg in the startup folder; a generated QR
        /// code when the copy is registered, both network checks pass and an order id exists;
        /// otherwise the bundled resource image.
        /// </summary>
        private void ts_jiaocheng_Click(object sender, EventArgs e)
        {
            Image im_wx = null;
            string imgname = System.Windows.Forms.Application.StartupPath + "/" + RegClass.PublicRegVar.SoftName + "temp.jpg";
            if (File.Exists(imgname))
            {
                // Image.FromFile keeps the file locked until the image is disposed, which happens
                // after the dialog closes.
                im_wx = System.Drawing.Image.FromFile(imgname);

            }

            else if (RegClass.PublicRegVar.boolreg && MyMc.boolnet() && DataClass.Myclass.boolConnect() && !string.IsNullOrEmpty(RegClass.PublicRegVar.orderid))
            {
                im_wx = MakeQRClass.MakeQr(RegClass.PublicRegVar.SoftName, RegClass.PublicRegVar.orderid);
            }

            else
            {
                im_wx = Resources.单机版考试系统;
            }

            List<Image> imgs = new List<Image> { im_wx };


            Frm_tishi tishi = new Frm_tishi(this.Location, this.Size, imgs, "微信扫描二维码，查看软件相关教程")
            {
                pic = { BackgroundImageLayout = ImageLayout.Zoom }
            };


            tishi.ShowDialog();
            tishi.Dispose();
            im_wx.Dispose();


        }

        /// <summary>
        /// Asks for confirmation unless CommonClass.exit is already set. Declining cancels the
        /// close, so the form stays open.
        /// </summary>
        private void Frm_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CommonClass.exit)
            {
                if (!Frm_msg.show("提示！", "您确定要退出吗？", 2))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        private void Frm_main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the whole application, so any other open forms close as well.
            Application.Exit();
        }

        /// <summary>
        /// After the registration dialog, the trial text is removed from the title only when
        /// boolreg is true and BoolNet is false.
        /// </summary>
        private void bt_zhuce_Click(object sender, EventArgs e)
        {
            Form4 regform = new Form4();
            regform.ShowDialog();
            if (!PublicRegVar.BoolNet && PublicRegVar.boolreg)
            {
                this.Text = PublicRegVar.proinfo.brand + PublicRegVar.SoftName.Substring(2);
            }
        }

        private void ts_zhuce_Click(object sender, EventArgs e)
        {
            bt_zhuce_Click(sender, e);
        }

        /// <summary>
        /// Reloads the records page each time the window is activated while that page is showing.
        /// </summary>
        private void Frm_main_Activated(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tab_jilu)
            {
                control_jilu1.init();
            }
        }

        private void ts_shengji_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel9_Click(sender, e);
        }

        private void ts_kemu_Click(object sender, EventArgs e)
        {
            // The subject list is reloaded after the modal subject manager closes, so added or
            // removed subjects appear.
            project v_Window = new project("科目", "科目", "科目管理");
            v_Window.ShowDialog();

            MyMc.KemuInfo(cmb_kemu, "select distinct 科目 from 科目", "科目");
        }

        private void 退出系统ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ts_beifeng_Click(object sender, EventArgs e)
        {
            if (DialogUtil.Confim("您确定要进行数据库备份吗？"))
            {
                try
                {
                    // Timestamp in yyyyMMddHHmm form, used as the default backup file name.
                    string path = string.Format("{0:yyyyMMddHHmm}", DateTime.Now);
                    var sdf = new SaveFileDialog();
                    sdf.RestoreDirectory = true;
                    sdf.Title = "请选择备份目录";
                    sdf.Filter = "顶伯顶伯单机版考试系统数据库文件(*.LQ)|*.LQ";
                    sdf.FileName = path + "（题库备份）.LQ";
                    if (sdf.ShowDialog() == DialogResult.OK)
                    {
                        // The backup is a plain copy of info.exe, the file the subject and
                        // question queries read; an existing target file is overwritten.
                        FileInfo fi = new FileInfo(Application.StartupPath + "/info.exe");
                        fi.CopyTo(sdf.FileName, true);
                        Frm_msg.show("提示！", "数据库备份成功！", 1);
                    }
                }
                catch (Exception ex)
                {
                    DataClass.Utils.DialogUtil.Tip(ex);
                    DataClass.Utils.LogHelper.AppendLog(ex);
                }
            }
        }

        private void ts_huanyuan_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要进行数据库还原吗？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // "*.LQ" as the file name makes the dialog open with that pattern already typed
                // in.
                openFileDialog1.Filter = "顶伯单机版考试系统数据库文件(*.LQ)|*.LQ";
                openFileDialog1.FileName = "*.LQ";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        FileInfo f = new FileInfo(openFileDialog1.FileName);
                        if (f.Exists)
                        {
                            // Overwrites the live database file, then reloads the subjects and
                            // re-runs the tab refresh so the visible page shows the restored data.
                            // A failed copy is caught, shown and logged below.
                            f.CopyTo(Application.StartupPath + "/info.exe", true);
                            Frm_msg.show("提示！", "还原成功！", 1);
                            MyMc.KemuInfo(cmb_kemu, "select distinct 科目 from 科目", "科目");
                            if (cmb_kemu.Items.Count > 0)
                            {
                                CommonClass.kemu = cmb_kemu.SelectedItem.ToString();
                            }

                            tabControl1_SelectedIndexChanged(sender, e);
                        }

                    }
                    catch (Exception ex)
                    {
                        DataClass.Utils.DialogUtil.Tip(ex);
                        DataClass.Utils.LogHelper.AppendLog(ex);
                    }

                }
            }
        }

        /// <summary>
        /// Builds a 50,000-row table with a serial number starting at 1. Each row gets a new
        /// 10-character code from GenerateCheckCode, followed in each of the two columns by a
        /// different encrypted suffix. The table is then exported to Excel through Aspose.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable("Datas");

            DataColumn dc = dt.Columns.Add("序号", System.Type.GetType("System.Int32"));
            dc.AutoIncrement = true;//自动增加   
            dc.AutoIncrementSeed = 1;//起始为1   
            dc.AutoIncrementStep = 1;//步长为1   
            dc.AllowDBNull = false;
            dt.Columns.Add("免费注册码", System.Type.GetType("System.String"));
            dt.Columns.Add("收费注册码", System.Type.GetType("System.String"));

            for (int j = 0; j < 50000; j++)
            {
                DataRow dr = dt.NewRow();
                string strstr = MyMc.GenerateCheckCode(10);

                dr["免费注册码"] = strstr + EncryptStr.Encrypt("王芳");
                dr["收费注册码"] = strstr + EncryptStr.Encrypt("赵磊");

                dt.Rows.Add(dr);

            }
            DealAsposeExcel.ExportExcel(dt);

        }

        private void toolStripStatusLabel9_Click(object sender, EventArgs e)
        {

            // The version dialog opens only when both network checks pass; otherwise the message
            // shows the current version instead.
            if (MyMc.boolnet()&&DataClass.Myclass.boolConnect())
            {
                FormVersion fv = new FormVersion();
                fv.ShowDialog();
            }
            else
            {
                Frm_msg.show("提示！", "网络连接不正常，请联网后再试！" + Environment.NewLine + MyModule.softversion, 1);
            }
        }

        /// <summary>
        /// Handles items 6 and 7 on click as well as on selection change; the uploading flag stops
        /// a press that raises both events from uploading twice.
        /// </summary>
        private async void toolBar1_Click(object sender, EventArgs e)
        {
            if (toolBar1.SelectedIndex == MiniProgramPracticeToolIndex)
            {
                await UploadMiniProgramPracticeAsync();
            }
            else if (toolBar1.SelectedIndex == TutorialToolIndex)
            {
                ts_jiaocheng_Click(sender, e);
            }
        }

        /// <summary>
        /// Returns at once if an upload is already running. The flag is cleared in finally, so a
        /// failed upload does not block later ones.
        /// </summary>
        private async Task UploadMiniProgramPracticeAsync()
        {
            if (miniProgramPracticeUploading)
            {
                return;
            }

            miniProgramPracticeUploading = true;
            try
            {
                await MiniProgramPracticeEntry.UploadCurrentSubjectAsync(this, CommonClass.kemu);
            }
            catch (Exception ex)
            {
                DataClass.Utils.DialogUtil.Tip(ex);
                DataClass.Utils.LogHelper.AppendLog(ex);
            }
            finally
            {
                miniProgramPracticeUploading = false;
                // Moves the tool bar back onto the current page's item so the action item does not
                // stay selected; this is skipped if the tab index is outside the tool bar's item
                // range.
                if (tabControl1.SelectedIndex >= 0 && tabControl1.SelectedIndex < toolBar1.Items.Count)
                {
                    toolBar1.SelectedIndex = tabControl1.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Returns the input unchanged when it is empty or when Decrypt throws, so text that
        /// Decrypt rejects passes through as it is.
        /// </summary>
        private static string TryDecrypt(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;
            try
            {
                return EncryptStr.Decrypt(str);
            }
            catch
            {
                return str;
            }
        }

        private void 题目内容解密ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every row is written back, even when nothing changed; decryptedCount counts only
            // rows whose title or answer changed. For example, 100 rows with 30 changed logs 100
            // processed and 30 decrypted, while the tip shows only 100.
            DataTable dt = MyMc.getDataTable("select id,题目,答案 from 题库");
            if (dt == null || dt.Rows.Count == 0)
            {
                DataClass.Utils.DialogUtil.Tip("题库为空或查询失败。");
                return;
            }

            List<SqlStrParameter> sqlList = new List<SqlStrParameter>();
            int decryptedCount = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A DBNull cell converts to an empty string, so every value passed to TryDecrypt
                // is a string.
                string rawTitle = dt.Rows[i]["题目"]?.ToString() ?? "";
                string rawAnswer = dt.Rows[i]["答案"]?.ToString() ?? "";
                string plainTitle = TryDecrypt(rawTitle);
                string plainAnswer = TryDecrypt(rawAnswer);
                if (plainTitle != rawTitle || plainAnswer != rawAnswer)
                {
                    decryptedCount++;
                }
                // The query selects "id" but this reads "ID"; DataTable column lookup falls back
                // to a case-insensitive match, so the same column is found.
                sqlList.Add(new SqlStrParameter
                {
                    strsql = " update 题库 set 题目=@0,答案=@1 where id=@2",
                    pram = new object[] { plainTitle, plainAnswer, dt.Rows[i]["ID"].ToString() }
                });
            }

            if (sqlList.Count > 0)
            {
                // All updates go to getsqlcom in a single call after the loop, so no row is
                // written until every row has been processed.
                MyMc.getsqlcom(sqlList);
                DataClass.Utils.LogHelper.AppendLog("题目内容解密完成，共处理 " + dt.Rows.Count.ToString() + " 条，其中解密 " + decryptedCount.ToString() + " 条。");
                DataClass.Utils.DialogUtil.Tip("题目内容解密完成，共处理 " + dt.Rows.Count.ToString() + " 条。");
            }
        }

    }
}
