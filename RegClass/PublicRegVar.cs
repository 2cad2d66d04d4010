/*
 * Static registration state shared across the program; apart from the preset brand info, these
 * fields stay null or false until assigned.
 */
namespace RegClass
{
    /// <summary>
    /// 注册相关的全局变量。
    /// </summary>
    public static class PublicRegVar
    {
        /// <summary>品牌（替换软件名的前两个字）与软件作者。</summary>
        public static ProInfo proinfo = new ProInfo { brand = "顶伯", worker = "上海顶伯软件科技有限公司" };
        /// <summary>
        /// Names the registry key that SoftReg uses.
        /// </summary>
        public static string SoftName;
        public static bool boolreg;
        public static string orderid;
        public static bool BoolNet;
    }

    public class ProInfo
    {
        public string brand;
        public string worker;
    }
}
