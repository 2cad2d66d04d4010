/*
 * Base question view for the practice, exam and wrong-question screens. ini loads the current
 * subject's rows through the virtual QuerySql into dt and sizes answers to match. index points at
 * the shown row, and ShowQuestion refreshes the labels and buttons from those three fields. Moving
 * between questions saves the typed answer into answers before index changes. Submit grades the
 * current question and passes the result to Answered, which subclasses override to change what
 * gets stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataClass;

namespace MyProject
{
    /// <summary>
    /// 我要练习：逐题作答，提交后显示对错和答案，答错的题记入错题。
    /// </summary>
    public class Control_Practice : UserControl
    {
        protected MyModule MyMc = new MyModule();
        /// <summary>
        /// Rows of the current question list; answers and index follow its row order.
        /// </summary>
        protected DataTable dt;
        protected string[] answers;
        protected int index;
        protected Label lb_type = new Label { Location = new Point(20, 15), AutoSize = true };
        protected Label lb_title = new Label { Location = new Point(20, 45), Size = new Size(900, 150) };
        protected Label lb_result = new Label { Location = new Point(20, 245), AutoSize = true };
        protected TextBox txt_answer = new TextBox { Location = new Point(80, 205), Width = 200 };
        protected Button bt_prev = new Button { Text = "上一题", Location = new Point(300, 204) };
        protected Button bt_next = new Button { Text = "下一题", Location = new Point(390, 204) };
        protected Button bt_submit = new Button { Text = "提交", Location = new Point(480, 204) };

        public Control_Practice()
        {
            ForeColor = Color.Black;
            Controls.AddRange(new Control[] { lb_type, lb_title, new Label { Text = "答案：", Location = new Point(20, 208), AutoSize = true }, txt_answer, bt_prev, bt_next, bt_submit, lb_result });
            bt_prev.Click += (s, e) => Go(-1);
            bt_next.Click += (s, e) => Go(1);
            bt_submit.Click += (s, e) => Submit();
        }

        /// <summary>本页题目的查询，参数 @0 为当前科目。</summary>
        protected virtual string QuerySql
        {
            get { return "select ID,题型,题目,答案 from 题库 where 科目=@0 order by ID"; }
        }

        public virtual void ini()
        {
            // A failed query gives an empty table, so later code can rely on dt not being null.
            dt = MyMc.getDataTable(QuerySql, CommonClass.kemu) ?? new DataTable();
            // One slot per row, null until the user leaves or submits that question.
            answers = new string[dt.Rows.Count];
            index = 0;
            ShowQuestion();
        }

        protected void ShowQuestion()
        {
            // Every row access below is guarded by this flag. An empty subject shows a message
            // with all buttons disabled.
            bool any = dt.Rows.Count > 0;
            bt_prev.Enabled = any && index > 0;
            // Disabling the buttons at the first and last question keeps Go from moving index out
            // of range.
            bt_next.Enabled = any && index < dt.Rows.Count - 1;
            bt_submit.Enabled = any;
            lb_type.Text = any ? string.Format("第 {0}/{1} 题 【{2}】", index + 1, dt.Rows.Count, dt.Rows[index]["题型"]) : "本科目没有题目";
            lb_title.Text = any ? dt.Rows[index]["题目"].ToString() : "";
            txt_answer.Text = any ? answers[index] : "";
            lb_result.Text = "";
        }

        private void Go(int step)
        {
            // Saves the typed text first, so returning to this question restores it.
            answers[index] = txt_answer.Text;
            index += step;
            ShowQuestion();
        }

        /// <summary>
        /// 答案不计大小写、空白和选项顺序。
        /// </summary>
        protected static bool IsRight(DataRow row, string answer)
        {
            // Upper-cases, drops whitespace and sorts the characters. " b a" and "AB" both become
            // "AB", so multi-choice letters match in any order.
            Func<string, string> norm = s => string.Concat((s ?? "").ToUpper().Where(c => !char.IsWhiteSpace(c)).OrderBy(c => c));
            return norm(row["答案"].ToString()) == norm(answer);
        }

        protected virtual void Submit()
        {
            answers[index] = txt_answer.Text;
            DataRow row = dt.Rows[index];
            bool right = IsRight(row, txt_answer.Text);
            lb_result.ForeColor = right ? Color.Green : Color.Red;
            lb_result.Text = right ? "回答正确！" : "回答错误！正确答案：" + row["答案"];
            // Subclasses decide what a right or wrong result changes in the database.
            Answered(row, right);
        }

        /// <summary>答错的题记入错题。</summary>
        protected virtual void Answered(DataRow row, bool right)
        {
            if (!right)
            {
                MyMc.getsqlcom(new List<SqlStrParameter> { WrongSql(row) });
            }
        }

        protected static SqlStrParameter WrongSql(DataRow row)
        {
            // insert or ignore, with 题目ID as the primary key, keeps one entry per question even if
            // it is answered wrongly again.
            return new SqlStrParameter { strsql = "insert or ignore into 错题 (题目ID) values (@0)", pram = new object[] { row["ID"] } };
        }
    }
}
