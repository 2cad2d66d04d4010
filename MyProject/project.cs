/*
 * A dialog that lists one column of one table and lets the user add or delete names. The table and
 * column passed to the constructor are built into the SQL text, while names are passed as @0.
 * After each insert or delete, the list is read again from the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataClass;
using DataClass.Utils;

namespace MyProject
{
    /// <summary>
    /// 一张表中一列的名称列表（如科目），可添加和删除。
    /// </summary>
    public class project : Form
    {
        private readonly MyModule MyMc = new MyModule();
        /// <summary>
        /// Identifiers cannot be bound as parameters, so these are concatenated into the SQL. The
        /// table needs an ID column for the ordering.
        /// </summary>
        private readonly string table;
        private readonly string column;
        private readonly ListBox lst = new ListBox { Location = new Point(12, 12), Size = new Size(200, 220) };
        private readonly TextBox txt_name = new TextBox { Location = new Point(225, 12), Width = 150 };

        public project(string table, string column, string title)
        {
            this.table = table;
            this.column = column;
            Text = title;
            ClientSize = new Size(390, 245);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            var bt_add = new Button { Text = "添加", Location = new Point(225, 45) };
            var bt_del = new Button { Text = "删除", Location = new Point(225, 80) };
            bt_add.Click += bt_add_Click;
            bt_del.Click += bt_del_Click;
            Controls.AddRange(new Control[] { lst, txt_name, bt_add, bt_del });
            LoadList();
        }

        private void LoadList()
        {
            lst.Items.Clear();
            var dt = MyMc.getDataTable("select " + column + " from " + table + " order by ID");
            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                // Only the first column is read, which is the one named by column.
                lst.Items.Add(dt.Rows[i][0].ToString());
            }
        }

        private void Run(string sql, string name)
        {
            // The result is not checked; the reload shows whether the change took effect.
            MyMc.getsqlcom(new List<SqlStrParameter> { new SqlStrParameter { strsql = sql, pram = new object[] { name } } });
            LoadList();
        }

        private void bt_add_Click(object sender, EventArgs e)
        {
            string name = txt_name.Text.Trim();
            if (name == "")
            {
                DialogUtil.Tip("名称不能为空！");
            }
            else if (lst.Items.Contains(name))
            {
                DialogUtil.Tip("名称已存在！");
            }
            else
            {
                // Reached only for a non-empty trimmed name that does not exactly match a listed
                // one. The comparison is case-sensitive.
                Run("insert into " + table + " (" + column + ") values (@0)", name);
                txt_name.Text = "";
            }
        }

        private void bt_del_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when an item is selected.
            if (lst.SelectedItem != null && DialogUtil.Confim("您确定要删除“" + lst.SelectedItem + "”吗？"))
            {
                // Deletes every row whose column equals the name, not a single row by ID.
                Run("delete from " + table + " where " + column + "=@0", lst.SelectedItem.ToString());
            }
        }
    }
}
