/*
 * Shows only the subject's questions listed in 错题 and removes a question from 错题 when it is
 * answered correctly. Wrong answers change nothing.
 */
using System.Collections.Generic;
using System.Data;
using DataClass;

namespace MyProject
{
    /// <summary>
    /// 错题重做：本科目的错题，答对的题移出错题。
    /// </summary>
    public class Control_WrongQues : Control_Practice
    {
        protected override string QuerySql
        {
            get { return "select 题库.ID,题型,题目,答案 from 题库 join 错题 on 题库.ID=错题.题目ID where 科目=@0 order by 题库.ID"; }
        }

        protected override void Answered(DataRow row, bool right)
        {
            if (right)
            {
                // The question stays in the current list until ini reloads it.
                MyMc.getsqlcom(new List<SqlStrParameter> { new SqlStrParameter { strsql = "delete from 错题 where 题目ID=@0", pram = new object[] { row["ID"] } } });
            }
        }
    }
}
