/*
 * End-to-end tests that exercise the exam program's main window through App. xUnit creates a new
 * instance for every test, so the constructor's Reset gives each test an empty answer queue and no
 * seen dialogs. Each test then seeds the database with SQL, queues answers for the dialogs it
 * expects in the order they will appear, and acts on controls reached by field name. It checks the
 * window, the captured dialog text or the database afterwards. Every start first shows a welcome
 * form, and that form takes the first answer, which is why many tests queue Ok first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataClass;
using DataClass.EncryptStr;
using MyProject;
using RegClass;
using Xunit;
using static ExamSystem.Tests.App;

namespace ExamSystem.Tests
{
    public class JobTests
    {
        public JobTests()
        {
            Reset();
        }

        /// <summary>
        /// Inserts one question of each type in ID order: a single-choice question with answer B, a
        /// multi-choice question with answer AC, and a true-or-false question with answer 对. Later
        /// tests rely on both this order and these answers.
        /// </summary>
        private static void Questions(string kemu)
        {
            Sql("insert into 科目 (科目) values (@0)", kemu);
            Sql("insert into 题库 (科目,题型,题目,答案) values (@0,'单选题','1+1=? A.1 B.2','B')", kemu);
            Sql("insert into 题库 (科目,题型,题目,答案) values (@0,'多选题','偶数有? A.2 B.3 C.4','AC')", kemu);
            Sql("insert into 题库 (科目,题型,题目,答案) values (@0,'判断题','地球是圆的','对')", kemu);
        }

        private static string Result(Control page)
        {
            return Field<Label>(page, "lb_result").Text;
        }

        private static void Answer(Control page, string answer, string button)
        {
            // Types the answer into the page's private text box, then clicks the button that
            // carries the given text.
            Field<TextBox>(page, "txt_answer").Text = answer;
            Click(page, button);
        }

        [Fact]
        public void Start_shows_title_trial_author_version_welcome_and_subjects()
        {
            Sql("insert into 科目 (科目) values ('语文')");
            Run(main =>
            {
                // Run cleared the registry key, so this start is the first counted trial and 10 −
                // 1 = 9 trials remain.
                Assert.Equal("顶伯单机版考试系统【试用版】   您还有9次试用机会!", main.Text);
                Assert.Equal("上海顶伯软件科技有限公司", Field<ToolStripStatusLabel>(main, "lb_author").Text);
                Assert.Equal("1.0.0", Field<ToolStripStatusLabel>(main, "toolStripStatusLabel8").Text);
                Assert.True(Field<Control>(main, "bt_zhuce").Visible);
                // No answers were queued, so the welcome form is the first dialog seen and is
                // confirmed with Ok.
                Assert.IsType<Frm_wel>(Seen[0]);
                Assert.Equal("语文", Field<ComboBox>(main, "cmb_kemu").SelectedItem);
                Assert.Equal("语文", CommonClass.kemu);
            });
        }

        [Fact]
        public void Each_start_uses_a_trial_and_the_start_past_the_tenth_ends_the_program()
        {
            Run(main => Assert.Contains("您还有9次", main.Text));
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\顶伯单机版考试系统"))
            {
                // The counter comes back as a boxed int, so it compares equal to 1.
                Assert.Equal(1, key.GetValue("times"));
                // Presetting the counter to 10 makes the next start count 11, which passes the
                // limit of 10.
                key.SetValue("times", 10);
            }
            // The program runs as a separate process because its Environment.Exit would otherwise
            // end the test runner too.
            var psi = new ProcessStartInfo("mono", "ExamSystem.exe") { WorkingDirectory = Dir, UseShellExecute = false };
            using (Process exam = Process.Start(psi))
            {
                // Waits for the limit message to appear, then dismisses it with a Return key press
                // so that the process can exit within the 10-second limit.
                System.Threading.Thread.Sleep(4000);
                Process.Start("xdotool", "key Return").WaitForExit();
                Assert.True(exam.WaitForExit(10000));
            }
        }

        [Fact]
        public void Toolbar_switches_pages_and_a_new_subject_reloads_the_page_on_screen()
        {
            Questions("数学");
            Sql("insert into 科目 (科目) values ('空科目')");
            Run(main =>
            {
                var tabs = Field<TabControl>(main, "tabControl1");
                // Counting down means every call changes the index, so SelectedIndexChanged fires
                // on each step.
                for (int i = 5; i >= 0; i--)
                {
                    Tool(main, i);
                    Assert.Equal(i, tabs.SelectedIndex);
                }
                Tool(main, 4);
                var practice = Field<Control_Practice>(main, "control_Practice1");
                Assert.Equal("1+1=? A.1 B.2", Field<Label>(practice, "lb_title").Text);
                Field<ComboBox>(main, "cmb_kemu").SelectedItem = "空科目";
                // Switching to a subject that has no questions reloads the visible practice page,
                // which leaves the title empty.
                Assert.Equal("", Field<Label>(practice, "lb_title").Text);
            });
        }

        [Fact]
        public void Title_manage_adds_changes_and_deletes_questions_by_type()
        {
            Sql("insert into 科目 (科目) values ('数学')");
            Run(main =>
            {
                Tool(main, 5);
                var manage = Field<TitleManage>(main, "titleManage1");
                var grid = All<DataGridView>(manage).Single();
                // Each click on 添加 appends a row, and the new row's cells are filled in directly.
                System.Action<string, string> add = (title, answer) =>
                {
                    Click(manage, "添加");
                    grid.Rows[grid.Rows.Count - 1].Cells["题目"].Value = title;
                    grid.Rows[grid.Rows.Count - 1].Cells["答案"].Value = answer;
                };
                add("1+1=? A.1 B.2", "B");
                add("2+2=? A.4 B.5", "A");
                Click(manage, "保存");
                // Page 2 of the inner tabs stores true-or-false questions, as the final query
                // shows.
                Field<TabControl>(manage, "tabControl2").SelectedIndex = 2;
                add("地球是圆的", "对");
                Click(manage, "保存");
                Field<TabControl>(manage, "tabControl2").SelectedIndex = 0;
                // Page 0, the single-choice page, holds the two questions added first; the first
                // is changed to answer A and the second is deleted, leaving one single-choice row
                // and one true-or-false row.
                var dt = (DataTable)grid.DataSource;
                Assert.Equal(2, dt.Rows.Count);
                dt.Rows[0]["答案"] = "A";
                dt.Rows[1].Delete();
                Click(manage, "保存");
            });
            var bank = Query("select 科目,题型,题目,答案 from 题库 order by ID");
            Assert.Equal(new[] { "数学|单选题|1+1=? A.1 B.2|A", "数学|判断题|地球是圆的|对" },
                bank.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void Practice_tells_right_from_wrong_and_keeps_the_wrong_one()
        {
            Questions("数学");
            Run(main =>
            {
                Tool(main, 4);
                var practice = Field<Control_Practice>(main, "control_Practice1");
                Answer(practice, "A", "提交");
                // The wrong reply shows the expected letter from the first question, B.
                Assert.Equal("回答错误！正确答案：B", Result(practice));
                Click(practice, "下一题");
                // " ca " is accepted for AC, so surrounding spaces, letter case and letter order
                // do not matter.
                Answer(practice, " ca ", "提交");
                Assert.Equal("回答正确！", Result(practice));
            });
            // Only the first question, ID 1, was answered wrongly; the column comes back as long.
            Assert.Equal(1L, Query("select 题目ID from 错题").Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void Exam_scores_saves_the_record_and_keeps_the_wrong_ones_which_redo_clears()
        {
            Questions("数学");
            Run(main =>
            {
                Tool(main, 1);
                var exam = Field<Control_Exam>(main, "control_Exam1");
                var dt = Field<DataTable>(exam, "dt");
                // The exam's question order must match the same query that the program builds,
                // including the CommonClass.TitleRandom suffix.
                Assert.Equal(Query("select ID from 题库" + CommonClass.TitleRandom).Rows.Cast<DataRow>().Select(r => r[0]),
                    dt.Rows.Cast<DataRow>().Select(r => r["ID"]));
                for (int i = 0; i < 3; i++)
                {
                    // Every question gets its stored answer except the true-or-false one, which
                    // gets 错 instead of 对, so 2 of 3 are right.
                    Field<TextBox>(exam, "txt_answer").Text = dt.Rows[i]["题型"].ToString() == "判断题" ? "错" : dt.Rows[i]["答案"].ToString();
                    if (i < 2) Click(exam, "下一题");
                }
                Click(exam, "上一题");
                Click(exam, "交卷");
                // 2 of 3 gives 66, so the fraction is truncated rather than rounded up to 67.
                Assert.True(SawText("答对 2/3 题，得分：66"));

                Tool(main, 2);
                var records = All<DataGridView>(Field<Control>(main, "control_jilu1")).Single();
                // Column 2 is skipped because it holds the time the record was saved.
                Assert.Equal("数学|考试|3|66", string.Join("|", ((DataTable)records.DataSource).Rows[0].ItemArray.Where((v, i) => i != 2)));

                Tool(main, 3);
                var wrong = Field<Control_WrongQues>(main, "control_WrongQues1");
                Assert.Equal("地球是圆的", Field<Label>(wrong, "lb_title").Text);
                Answer(wrong, "对", "提交");
                // The question is now answered correctly; reloading leaves no wrong questions for
                // the subject.
                wrong.ini();
                Assert.Equal("本科目没有题目", Field<Label>(wrong, "lb_type").Text);
            });
        }

        [Fact]
        public void Records_show_the_subjects_exams_newest_first()
        {
            Sql("insert into 科目 (科目) values ('数学')");
            Sql("insert into 考试记录 (科目,类型,时间,题数,得分) values ('数学','考试','2026-01-01',3,33)");
            Sql("insert into 考试记录 (科目,类型,时间,题数,得分) values ('语文','考试','2026-01-02',3,66)");
            Sql("insert into 考试记录 (科目,类型,时间,题数,得分) values ('数学','考试','2026-01-03',3,100)");
            Run(main =>
            {
                Tool(main, 2);
                var grid = All<DataGridView>(Field<Control>(main, "control_jilu1")).Single();
                Assert.True(grid.ReadOnly);
                // Only the current subject's rows appear, ordered by time with the newest first;
                // the other subject's 66 is left out.
                Assert.Equal(new object[] { 100L, 33L }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["得分"]));
            });
        }

        [Fact]
        public void Mini_program_upload_posts_the_subjects_questions_and_shows_the_qr_code()
        {
            Site(true);
            Questions("数学");
            Sql("insert into 科目 (科目) values ('空科目')");
            Directory.CreateDirectory(Path.Combine(SiteDir, "upload"));
            // Counting existing files first lets the test pass even when earlier runs left uploads
            // behind.
            int before = Directory.GetFiles(Path.Combine(SiteDir, "upload")).Length;
            Run(main =>
            {
                Tool(main, 6);
                Pump();
                // With questions present, the upload succeeds and ends in an Frm_tishi dialog,
                // which is confirmed by default.
                Assert.IsType<Frm_tishi>(Seen.Last());
                Field<ComboBox>(main, "cmb_kemu").SelectedItem = "空科目";
                Tool(main, 6);
                Pump();
                Assert.True(SawText("当前科目没有题目"));
                // An empty subject is refused, and the window returns to the first page.
                Assert.Equal(0, Field<TabControl>(main, "tabControl1").SelectedIndex);
            });
            var uploads = new DirectoryInfo(Path.Combine(SiteDir, "upload")).GetFiles().OrderBy(f => f.LastWriteTime).ToList();
            // Only the first attempt posted anything, and the newest file holds the multi-choice
            // question's text.
            Assert.Equal(before + 1, uploads.Count);
            Assert.Contains("偶数有? A.2 B.3 C.4", File.ReadAllText(uploads.Last().FullName));
        }

        [Fact]
        public void Tutorial_shows_the_saved_picture_else_the_bundled_one()
        {
            string saved = Path.Combine(Dir, "顶伯单机版考试系统temp.jpg");
            File.Delete(saved);
            var images = new List<Image>();
            var sizes = new List<Size>();
            Action<Form> look = f =>
            {
                images.Add(((Frm_tishi)f).pic.BackgroundImage);
                sizes.Add(images.Last().Size);
                f.Close();
            };
            // In order, these answers take the welcome form, then the tutorial shown before the
            // picture is saved, then the one shown after.
            Answers.Enqueue(Ok);
            Answers.Enqueue(look);
            Answers.Enqueue(look);
            Run(main =>
            {
                Tool(main, 7);
                using (var bmp = new Bitmap(40, 20)) bmp.Save(saved, System.Drawing.Imaging.ImageFormat.Jpeg);
                Menu(main, "使用教程");
            });
            // The first tutorial shows the bundled 32×32 image; the second shows the freshly saved
            // 40×20 JPEG.
            Assert.Equal(new[] { new Size(32, 32), new Size(40, 20) }, sizes);
            Assert.All(Seen.OfType<Frm_tishi>(), f => Assert.True(f.IsDisposed));
            // Width on a disposed System.Drawing image throws ArgumentException, so this shows
            // that closing the dialog also disposed the picture.
            Assert.Throws<ArgumentException>(() => images[1].Width);
        }

        [Fact]
        public void Version_check_downloads_the_newer_installer_or_says_the_site_is_down()
        {
            string setup = Path.Combine(Dir, "ExamSystemSetup.msi");
            File.Delete(setup);
            Site(true);
            Answers.Enqueue(Ok);
            Answers.Enqueue(f =>
            {
                // The newer version, 1.1.0, is read from the local site.
                Assert.Contains("最新版本：1.1.0", Text(f));
                Click(f, "下载新版本");
                f.Close();
            });
            Run(main =>
            {
                Field<ToolStripStatusLabel>(main, "toolStripStatusLabel9").PerformClick();
                Assert.True(File.Exists(setup));
                // With the site down, the same check reports the failure followed by the current
                // version, 1.0.0.
                Site(false);
                Menu(main, "软件升级");
                Assert.True(SawText("网络连接不正常，请联网后再试！" + System.Environment.NewLine + "1.0.0"));
            });
        }

        [Fact]
        public void Registration_tips_an_empty_code_and_the_licence_server_refuses_a_code()
        {
            Site(true);
            Answers.Enqueue(Ok);
            Answers.Enqueue(f =>
            {
                // Clicking with an empty code opens a tip. The queue is empty by then, so that tip
                // and the later failure message are confirmed with Ok.
                Click(f, "注册");
                All<TextBox>(f).Last().Text = "ABCDEFGHIJ";
                // ExamServer answers every /reg post with 403, so the code is refused and the
                // registration state stays off.
                Click(f, "注册");
                f.Close();
            });
            Run(main =>
            {
                Menu(main, "软件注册");
                Assert.True(SawText("请输入注册码！"));
                Assert.True(SawText("注册失败"));
                Assert.False(PublicRegVar.boolreg);
                Assert.True(Field<Control>(main, "bt_zhuce").Visible);
            });
        }

        [Fact]
        public void Subject_management_adds_and_deletes_and_refuses_empty_or_repeated_names()
        {
            Answers.Enqueue(Ok);
            Answers.Enqueue(f =>
            {
                var name = All<TextBox>(f).Single();
                // Adds 数学, then an empty name, then 语文, then 数学 again; the empty and repeated
                // names are each refused with a message.
                foreach (string kemu in new[] { "数学", "", "语文", "数学" })
                {
                    name.Text = kemu;
                    Click(f, "添加");
                }
                All<ListBox>(f).Single().SelectedItem = "数学";
                Click(f, "删除");
                f.Close();
            });
            Run(main =>
            {
                Menu(main, "科目管理");
                Assert.True(SawText("名称不能为空！"));
                Assert.True(SawText("名称已存在！"));
                // Deleting 数学 leaves only 语文 in the main window's subject list.
                Assert.Equal(new object[] { "语文" }, Field<ComboBox>(main, "cmb_kemu").Items.Cast<object>());
            });
        }

        [Fact]
        public void Backup_and_restore_bring_the_old_bank_back()
        {
            string backup = Path.Combine(Dir, "备份.LQ");
            Sql("insert into 科目 (科目) values ('数学')");
            Run(main =>
            {
                // These answers are queued inside the body because the welcome form has already
                // taken its default Ok. Each menu action needs three: confirm the prompt, type the
                // file path, and accept the result.
                foreach (var answer in new[] { Ok, FileDialog(backup), Ok }) Answers.Enqueue(answer);
                Menu(main, "题库备份");
                Assert.True(File.Exists(backup));
                Sql("delete from 科目");
                foreach (var answer in new[] { Ok, FileDialog(backup), Ok }) Answers.Enqueue(answer);
                Menu(main, "题库还原");
                Assert.True(SawText("还原成功！"));
                // The restore brings back the subject that was deleted after the backup, and it is
                // selected again.
                Assert.Equal("数学", Field<ComboBox>(main, "cmb_kemu").SelectedItem);
            });
        }

        [Fact]
        public void Decrypt_turns_encrypted_rows_into_plain_text_and_tips_an_empty_bank()
        {
            Run(main =>
            {
                Menu(main, "题目内容解密");
                Assert.True(SawText("题库为空或查询失败。"));
                Sql("insert into 题库 (科目,题型,题目,答案) values ('数学','单选题',@0,@1)", EncryptStr.Encrypt("1+1=? A.1 B.2"), EncryptStr.Encrypt("B"));
                Sql("insert into 题库 (科目,题型,题目,答案) values ('数学','判断题','地球是圆的','对')");
                Menu(main, "题目内容解密");
                // Both rows are processed; the plain row ends unchanged, and the encrypted row
                // ends as plain text.
                Assert.True(SawText("共处理 2 条"));
            });
            Assert.Equal(new[] { "1+1=? A.1 B.2|B", "地球是圆的|对" },
                Query("select 题目,答案 from 题库 order by ID").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void Exit_asks_first_and_cancel_keeps_the_window()
        {
            Run(main =>
            {
                // The first exit prompt is cancelled, and the window stays open.
                Answers.Enqueue(Cancel);
                Menu(main, "退出系统");
                Assert.True(main.Visible);
                Assert.True(SawText("您确定要退出吗？"));
                Answers.Enqueue(Ok);
                main.Close();
                // On the second prompt, Ok lets Close go ahead, so the window ends either disposed
                // or hidden.
                Assert.True(main.IsDisposed || !main.Visible);
            });
        }
    }
}
