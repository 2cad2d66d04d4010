/*
 * Appends timestamped lines to log.txt in the startup folder, each prefixed by the static softname
 * and orderid. A field left null prints as empty.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DataClass.Utils
{
    /// <summary>
    /// 把带日期的一行追加到启动目录下的日志文件。
    /// </summary>
    public static class LogHelper
    {
        public static string softname;
        public static string orderid;

        public static void AppendLog(Exception ex)
        {
            // ToString includes the exception type, message and stack trace.
            AppendLog(ex.ToString());
        }

        public static void AppendLog(string msg)
        {
            File.AppendAllText(Path.Combine(Application.StartupPath, "log.txt"),
                string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}{4}", DateTime.Now, softname, orderid, msg, Environment.NewLine));
        }
    }
}
