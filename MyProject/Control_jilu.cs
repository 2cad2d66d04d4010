/*
 * Shows the current subject's exam records read-only, in a grid that fills the control.
 */
using System.Windows.Forms;
using DataClass;

namespace MyProject
{
    /// <summary>
    /// 考试记录：本科目的考试记录，最新的在前。
    /// </summary>
    public class Control_jilu : UserControl
    {
        private readonly MyModule MyMc = new MyModule();
        private readonly DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public Control_jilu()
        {
            Controls.Add(dgv);
        }

        public void init()
        {
            // Call after CommonClass.kemu is set. A failed query sets the source to null and
            // leaves the grid empty.
            dgv.DataSource = MyMc.getDataTable("select 科目,类型,时间,题数,得分 from 考试记录 where 科目=@0 order by ID desc", CommonClass.kemu);
        }
    }
}
