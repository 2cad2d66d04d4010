/*
 * Checks whether the address in MyModule.UpdateUrl answers an HTTP request within three seconds.
 */
using System;
using System.Net;

namespace DataClass
{
    public class Myclass
    {
        /// <summary>
        /// 厂商网站 MyModule.UpdateUrl 是否在短时间内应答。
        /// </summary>
        public static bool boolConnect()
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(MyModule.UpdateUrl);
                // In milliseconds. A request that times out ends in the general catch and returns
                // false.
                request.Timeout = 3000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // 网站已应答，只是该地址没有内容。
                ex.Response.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Only failures with no response at all, such as timeouts or unresolved hosts, are
                // logged.
                Utils.LogHelper.AppendLog(ex);
                return false;
            }
        }
    }
}
