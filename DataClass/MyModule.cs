/*
 * Opens the question bank info.exe in the startup folder as a SQLite database and creates its four
 * tables the first time. It runs queries and transactional writes against it with positional @0,
 * @1 parameters. Each database call opens and disposes its own connection, so no state carries
 * between calls except the static URL and version fields. A custom rnd() SQL function is
 * registered once per process for random ordering. Failures inside a query or a transaction are
 * logged through LogHelper and reported as null or false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace DataClass
{
    /// <summary>
    /// 题库 info.exe 的访问。Windows 上它是 Access 文件，这里以 SQLite 代替，文件名不变。
    /// </summary>
    public class MyModule
    {
        public static string softversion;
        public static string DownLoadUrl;
        /// <summary>
        /// Used as a base address with paths such as "version.txt" and "upload" appended directly,
        /// so it needs its trailing separator.
        /// </summary>
        public static string UpdateUrl;

        static MyModule()
        {
            // Runs once before the class is first used, so rnd exists on every connection this
            // class opens.
            SqliteFunction.RegisterFunction(typeof(Rnd));
        }

        /// <summary>
        /// Access 的 rnd(x)：由 x 决定的 [0,1) 之间的数。
        /// </summary>
        [SqliteFunction(Name = "rnd", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Rnd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                // The argument seeds a new Random, so equal arguments always give the same number:
                // rnd(7) returns one fixed value on every call.
                return new Random(Convert.ToInt32(args[0])).NextDouble();
            }
        }

        private static SqliteConnection Open()
        {
            string path = Application.StartupPath + "/info.exe";
            // Checked before opening because opening a SQLite connection creates a missing file.
            // The tables are created only for a new file.
            bool create = !File.Exists(path);
            var conn = new SqliteConnection("Data Source=" + path);
            conn.Open();
            if (create)
            {
                using (var cmd = conn.CreateCommand())
                {
                    // 错题 is keyed by question ID, so each question can be listed there at most
                    // once.
                    cmd.CommandText = "create table 科目 (ID integer primary key, 科目 text);"
                        + "create table 题库 (ID integer primary key, 科目 text, 题型 text, 题目 text, 答案 text);"
                        + "create table 考试记录 (ID integer primary key, 科目 text, 类型 text, 时间 text, 题数 integer, 得分 integer);"
                        + "create table 错题 (题目ID integer primary key);";
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] pram)
        {
            var cmd = new SqliteCommand(sql, conn);
            // Parameter i is named @i, so the first value binds to @0. A null array adds no
            // parameters.
            for (int i = 0; pram != null && i < pram.Length; i++)
            {
                cmd.Parameters.AddWithValue("@" + i, pram[i]);
            }
            return cmd;
        }

        /// <summary>
        /// 把查询结果的一列填入下拉框并选中第一项。
        /// </summary>
        public void KemuInfo(ComboBox cmb, string sql, string column)
        {
            DataTable dt = getDataTable(sql);
            // Cleared before the null check, so a failed query leaves the box empty.
            cmb.Items.Clear();
            if (dt == null) return;
            cmb.Items.AddRange(dt.Rows.Cast<DataRow>().Select(r => (object)r[column].ToString()).ToArray());
            if (cmb.Items.Count > 0)
            {
                cmb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 查询；失败时记录日志并返回 null。
        /// </summary>
        public DataTable getDataTable(string sql, params object[] pram)
        {
            try
            {
                using (var conn = Open())
                using (var adapter = new SqliteDataAdapter(Command(conn, sql, pram)))
                {
                    var dt = new DataTable();
                    adapter.Fill(dt);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                Utils.LogHelper.AppendLog(ex);
                return null;
            }
        }

        /// <summary>
        /// 在一个事务中执行全部语句；失败时回滚、记录日志并返回 false。
        /// </summary>
        public bool getsqlcom(List<SqlStrParameter> list)
        {
            // Opening the connection and starting the transaction happen outside the try, so an
            // exception there reaches the caller instead of returning false.
            using (var conn = Open())
            using (var tran = conn.BeginTransaction())
            {
                try
                {
                    // All statements share one transaction. An empty list commits nothing and
                    // returns true.
                    foreach (var item in list)
                    {
                        using (var cmd = Command(conn, item.strsql, item.pram))
                        {
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    // Undoes every statement already run in this batch, so the list is applied
                    // fully or not at all.
                    tran.Rollback();
                    Utils.LogHelper.AppendLog(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否有可用的网络连接。
        /// </summary>
        public bool boolnet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// n 位随机字母和数字。
        /// </summary>
        public string GenerateCheckCode(int n)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var random = new Random();
            // Each character is drawn independently from the 36 letters and digits. An n of 0
            // gives an empty string.
            return new string(Enumerable.Range(0, n).Select(i => chars[random.Next(chars.Length)]).ToArray());
        }
    }
}
