/*
 * Builds a QR code image for the update address, with a name and an ID as query values.
 */
using System;
using System.Drawing;
using DataClass;
using QRCoder;

namespace MyProject
{
    public static class MakeQRClass
    {
        /// <summary>
        /// 生成指向厂商网站的二维码，名称和编号作为查询参数。
        /// </summary>
        public static Image MakeQr(string name, string id)
        {
            // Escaping keeps spaces, & or = in the values from breaking the query string.
            string url = MyModule.UpdateUrl + "?name=" + Uri.EscapeDataString(name) + "&id=" + Uri.EscapeDataString(id);
            // Uses error correction level Q and 5 pixels per module.
            return new QRCode(new QRCodeGenerator().CreateQrCode(url, QRCodeGenerator.ECCLevel.Q)).GetGraphic(5);
        }
    }
}
