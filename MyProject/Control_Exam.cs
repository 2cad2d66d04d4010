/*
 * Reuses the practice control's question list and navigation but grades the whole paper at once.
 * It loads the subject's questions in the order set by TitleRandom and collects answers while the
 * user moves between them. On submit it scores every question, then stores the wrong ones and the
 * exam record in one transaction. Afterwards it restarts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataClass;
using DataClass.Utils;

namespace MyProject
{
    /// <summary>
    /// 模拟考场：随机顺序出题，交卷后评分、保存考试记录，答错的题记入错题。
    /// </summary>
    public class Control_Exam : Control_Practice
    {
        public Control_Exam()
        {
            bt_submit.Text = "交卷";
        }

        protected override string QuerySql
        {
            // The clause is appended right after the subject filter, so it must start with its own
            // " order by". When it is empty, rows come back in the database's default order.
            get { return "select ID,题型,题目,答案 from 题库 where 科目=@0" + CommonClass.TitleRandom; }
        }

        public override void ini()
        {
            base.ini();
            if (dt.Rows.Count == 0)
            {
                DialogUtil.Tip("本科目没有题目，无法考试！");
            }
        }

        protected override void Submit()
        {
            answers[index] = txt_answer.Text;
            int right = 0;
            var sqlList = new List<SqlStrParameter>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Questions never visited still hold null, which IsRight treats as an empty
                // answer.
                if (IsRight(dt.Rows[i], answers[i])) right++;
                else sqlList.Add(WrongSql(dt.Rows[i]));
            }
            // Integer division truncates: 2 of 3 right gives 200 / 3 = 66.
            int score = right * 100 / dt.Rows.Count;
            sqlList.Add(new SqlStrParameter
            {
                strsql = "insert into 考试记录 (科目,类型,时间,题数,得分) values (@0,@1,@2,@3,@4)",
                pram = new object[] { CommonClass.kemu, CommonClass.ExamType, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), dt.Rows.Count, score }
            });
            MyMc.getsqlcom(sqlList);
            Frm_msg.show("提示！", string.Format("交卷成功！答对 {0}/{1} 题，得分：{2}", right, dt.Rows.Count, score), 1);
            // Reloads the questions and clears all answers for a new attempt.
            ini();
        }
    }
}
