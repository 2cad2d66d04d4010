/*
 * Serializes the subject's questions to XML with schema and posts them to the upload address. It
 * then shows a QR code built from the returned ID in a Frm_tishi over the owner window.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DataClass;
using DataClass.Utils;

namespace MyProject
{
    /// <summary>
    /// 小程序刷题：把当前科目的题目上传到厂商网站，显示返回编号的二维码。
    /// </summary>
    public static class MiniProgramPracticeEntry
    {
        public static async Task UploadCurrentSubjectAsync(Form owner, string kemu)
        {
            DataTable dt = new MyModule().getDataTable("select 题型,题目,答案 from 题库 where 科目=@0", kemu);
            if (dt == null || dt.Rows.Count == 0)
            {
                DialogUtil.Tip("当前科目没有题目，无法上传！");
                return;
            }
            // WriteXml needs a table name to write the table.
            dt.TableName = "题库";
            var xml = new StringWriter();
            dt.WriteXml(xml, XmlWriteMode.WriteSchema);
            string id;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // The trimmed response body is used as the ID. Network errors surface at the
                // caller's await.
                id = (await client.UploadStringTaskAsync(MyModule.UpdateUrl + "upload", xml.ToString())).Trim();
            }
            var tishi = new Frm_tishi(owner.Location, owner.Size, new List<Image> { MakeQRClass.MakeQr(kemu, id) }, "微信扫描二维码，在小程序中刷题");
            // Modal, so the method completes only after the dialog is closed.
            tishi.ShowDialog(owner);
        }
    }
}
