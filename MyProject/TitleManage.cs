/*
 * Question editor with one tab per question type. Switching tabs reloads the current subject's
 * questions of that type into dt and moves the single grid onto that tab. Edits stay in dt until
 * Save, which turns each added, modified or deleted row into an insert, update or delete. Save
 * runs these in one transaction and then reloads the tab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataClass;
using DataClass.Utils;

namespace MyProject
{
    /// <summary>
    /// 题库编辑：每种题型一页，在表格中增、改、删当前科目的题目后保存。
    /// </summary>
    public class TitleManage : UserControl
    {
        private readonly MyModule MyMc = new MyModule();
        private readonly TabControl tabControl2 = new TabControl { Dock = DockStyle.Fill };
        // Rows are added with 添加: the grid's own new row loses what is typed into it under Mono.
        private readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        /// <summary>
        /// Rows of the selected tab. It is null when the last load failed, which disables adding
        /// and saving.
        /// </summary>
        private DataTable dt;

        public TitleManage()
        {
            foreach (string type in new[] { "单选题", "多选题", "判断题" })
            {
                tabControl2.TabPages.Add(type, type);
            }
            var bt_add = new Button { Text = "添加", Dock = DockStyle.Bottom, Height = 30, ForeColor = Color.Black };
            var bt_save = new Button { Text = "保存", Dock = DockStyle.Bottom, Height = 30, ForeColor = Color.Black };
            // The new row has no ID until saving inserts it into the database and the tab reloads.
            bt_add.Click += (s, e) => dt?.Rows.Add();
            bt_save.Click += bt_save_Click;
            tabControl2.SelectedIndexChanged += tabControl2_SelectedIndexChanged;
            Controls.Add(tabControl2);
            Controls.Add(bt_add);
            Controls.Add(bt_save);
        }

        private string TitleType
        {
            // The tab text is the 题型 filter and also the type stored for new rows.
            get { return tabControl2.SelectedTab.Text; }
        }

        public void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            dt = MyMc.getDataTable("select ID,题目,答案 from 题库 where 科目=@0 and 题型=@1 order by ID", CommonClass.kemu, TitleType);
            // Adding the grid to the selected page removes it from the page it was on.
            tabControl2.SelectedTab.Controls.Add(dgv);
            dgv.DataSource = dt;
            if (dt != null)
            {
                // Hiding the column breaks entering the new row under Mono, so it stays, read-only.
                dgv.Columns["ID"].ReadOnly = true;
            }
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            if (dt == null) return;
            // Commits the open cell edit and the current row edit into dt, so the row states below
            // are up to date.
            dgv.EndEdit();
            BindingContext[dt].EndCurrentEdit();
            var sqlList = new List<SqlStrParameter>();
            // Unchanged rows are skipped.
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    sqlList.Add(new SqlStrParameter { strsql = "insert into 题库 (科目,题型,题目,答案) values (@0,@1,@2,@3)", pram = new object[] { CommonClass.kemu, TitleType, row["题目"], row["答案"] } });
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    sqlList.Add(new SqlStrParameter { strsql = "update 题库 set 题目=@0,答案=@1 where ID=@2", pram = new object[] { row["题目"], row["答案"], row["ID"] } });
                }
                else if (row.RowState == DataRowState.Deleted)
                {
                    // A deleted row keeps only its original values, so reading its ID needs
                    // DataRowVersion.Original.
                    sqlList.Add(new SqlStrParameter { strsql = "delete from 题库 where ID=@0", pram = new object[] { row["ID", DataRowVersion.Original] } });
                }
            }
            if (MyMc.getsqlcom(sqlList))
            {
                Frm_msg.show("提示！", "保存成功！", 1);
            }
            else
            {
                DialogUtil.Tip("保存失败！");
            }
            // Reloads whether or not the save succeeded, so new rows get their IDs and all row
            // states reset. After a failed save, the unsaved edits are replaced by the stored
            // rows.
            tabControl2_SelectedIndexChanged(sender, e);
        }
    }
}
