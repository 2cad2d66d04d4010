/*
 * A registration dialog that shows this machine's code from SoftReg. It registers the entered code
 * only when SoftReg.Confirm returns an order ID. On success it saves the code, sets the shared
 * PublicRegVar values for this session, and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataClass.Utils;
using MyProject;

namespace RegClass
{
    /// <summary>
    /// 软件注册：显示机器码，注册码经注册服务器确认后才注册。
    /// </summary>
    public class Form4 : Form
    {
        private readonly SoftReg softReg = new SoftReg();
        private readonly TextBox txt_code = new TextBox { Location = new Point(90, 50), Width = 260 };

        public Form4()
        {
            Text = "软件注册";
            ClientSize = new Size(380, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            var bt_reg = new Button { Text = "注册", Location = new Point(275, 88) };
            bt_reg.Click += bt_reg_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "机器码：", Location = new Point(20, 18), AutoSize = true },
                new TextBox { Text = softReg.getMNum(), ReadOnly = true, Location = new Point(90, 15), Width = 260 },
                new Label { Text = "注册码：", Location = new Point(20, 53), AutoSize = true },
                txt_code, bt_reg
            });
            // Enter triggers registration.
            AcceptButton = bt_reg;
        }

        private void bt_reg_Click(object sender, EventArgs e)
        {
            string code = txt_code.Text.Trim();
            // Blank or whitespace-only input is rejected before any confirmation is attempted.
            if (code == "")
            {
                DialogUtil.Tip("请输入注册码！");
                return;
            }
            // Null means the code was not confirmed; anything else is the order ID.
            string orderid = softReg.Confirm(code);
            if (orderid == null)
            {
                DialogUtil.Tip("注册失败，注册码无效或无法连接注册服务器！");
                return;
            }
            // Saved only after confirmation, so a rejected code leaves nothing stored.
            softReg.SaveReg(code);
            PublicRegVar.boolreg = true;
            PublicRegVar.orderid = orderid;
            Frm_msg.show("提示！", "注册成功！", 1);
            Close();
        }
    }
}
