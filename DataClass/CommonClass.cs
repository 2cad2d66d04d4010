/*
 * Static fields shared across the forms: the subject that filters question and record queries, the
 * ordering clause appended to exam queries, the exam type stored with each result, and an exit
 * flag.
 */
namespace DataClass
{
    /// <summary>
    /// 全局共享的运行状态。
    /// </summary>
    public static class CommonClass
    {
        /// <summary>随机出题的排序子句，由主窗体每次启动时生成。</summary>
        public static string TitleRandom = "";
        public static string UserType = "";
        /// <summary>当前科目。</summary>
        public static string kemu = "";
        /// <summary>考试类型，写入考试记录的“类型”。</summary>
        public static string ExamType = "";
        /// <summary>为 true 时关闭主窗体不再询问。</summary>
        public static bool exit = false;
    }
}
