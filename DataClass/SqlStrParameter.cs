namespace DataClass
{
    /// <summary>
    /// 一条 SQL 语句及其参数 @0、@1 …
    /// </summary>
    public class SqlStrParameter
    {
        public string strsql { get; set; }
        public object[] pram { get; set; }
    }
}
