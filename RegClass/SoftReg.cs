/*
 * Keeps licence and trial state under a per-program key in the current user's registry hive. A
 * saved code counts only when the server, given this machine's code, answers with an order id,
 * which CheckReg stores in PublicRegVar.orderid. Each trial start bumps a stored counter, and the
 * process ends once that counter passes the limit. PublicRegVar.SoftName must be set before any
 * call, because every registry access builds its path from it.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using DataClass;
using DataClass.Utils;
using Microsoft.Win32;
using MyProject;

namespace RegClass
{
    /// <summary>
    /// 注册检查与试用计数，保存在注册表中以软件名命名的键下。
    /// </summary>
    public class SoftReg
    {
        private const int TrialTimes = 10;

        /// <summary>
        /// Opens the key, creating it on first use; every caller disposes it through using.
        /// </summary>
        private static RegistryKey Key()
        {
            return Registry.CurrentUser.CreateSubKey("Software\\" + PublicRegVar.SoftName);
        }

        /// <summary>
        /// 本机的机器码。
        /// </summary>
        public string getMNum()
        {
            using (var md5 = MD5.Create())
            {
                // Hashes the machine name joined to the user name, so the code changes if either
                // one does.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + Environment.UserName));
                // Keeps only the first 8 of the 16 MD5 bytes, each as two uppercase hex digits,
                // giving a 16-character code; a hash starting 0x0A 0xFF gives "0AFF...".
                return string.Concat(hash.Take(8).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// 把注册码和机器码交给注册服务器；服务器确认时返回订单号，否则返回 null。
        /// </summary>
        public string Confirm(string code)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    // Both values are URL-escaped because they travel in a form-encoded body.
                    string answer = client.UploadString(MyModule.UpdateUrl + "reg", "machine=" + Uri.EscapeDataString(getMNum()) + "&code=" + Uri.EscapeDataString(code));
                    // Only a reply starting with "ok:" counts, and the check is case-sensitive;
                    // "ok: 12345 " yields "12345", while "OK:1" or "refused" yields null.
                    return answer.StartsWith("ok:") ? answer.Substring(3).Trim() : null;
                }
            }
            catch (WebException ex)
            {
                // WebClient also raises WebException for HTTP error statuses, so a 403 refusal is
                // logged here and counts as unconfirmed.
                LogHelper.AppendLog(ex);
                return null;
            }
        }

        /// <summary>
        /// 只有保存的注册码经注册服务器确认时才算已注册。
        /// </summary>
        public bool CheckReg()
        {
            using (var key = Key())
            {
                string code = key.GetValue("regcode") as string;
                // With no saved code or no network, the server is never asked and orderid keeps
                // whatever value it had.
                if (string.IsNullOrEmpty(code) || !new MyModule().boolnet()) return false;
                PublicRegVar.orderid = Confirm(code);
                return PublicRegVar.orderid != null;
            }
        }

        /// <summary>
        /// 保存经确认的注册码。
        /// </summary>
        public void SaveReg(string code)
        {
            using (var key = Key())
            {
                key.SetValue("regcode", code);
            }
        }

        /// <summary>
        /// 记下本次试用启动并返回已用次数；超过试用次数时提示并结束程序。
        /// </summary>
        public int tishi()
        {
            int times;
            using (var key = Key())
            {
                // A missing value counts as 0, and the new count is stored before the limit check;
                // a stored 10 becomes 11, which passes TrialTimes and ends the program.
                times = Convert.ToInt32(key.GetValue("times", 0)) + 1;
                key.SetValue("times", times);
            }
            if (times > TrialTimes)
            {
                Frm_msg.show("提示！", "试用次数已用完，请注册后使用！", 1);
                CommonClass.exit = true;
                Environment.Exit(0);
            }
            return times;
        }
    }
}
