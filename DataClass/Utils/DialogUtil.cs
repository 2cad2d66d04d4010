/*
 * Wraps MessageBox with a fixed caption. Errors show their message with an error icon, notices use
 * an information icon, and confirmations use a question icon.
 */
using System;
using System.Windows.Forms;

namespace DataClass.Utils
{
    /// <summary>
    /// 提示框。
    /// </summary>
    public static class DialogUtil
    {
        public static void Tip(Exception ex)
        {
            MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Tip(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool Confim(string msg)
        {
            // Pressing Cancel or closing the box both return false.
            return MessageBox.Show(msg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }
    }
}
