// Stand-in for the vendor's web site, which can't be had: serves www/ on a loopback port; the
// program reaches it through the proxy setting (http_proxy=http://127.0.0.1:PORT).
// GET serves a file under www/; POST .../upload saves the body under a new id and answers the id;
// POST .../reg is the licence server and always refuses.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ExamServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "www");
            var listener = new HttpListener();
            // A proxied request names the site as its host, which only a wildcard prefix accepts.
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("listening on port " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerResponse response = context.Response;
                string path = context.Request.Url.AbsolutePath;
                byte[] body = new byte[0];
                if (context.Request.HttpMethod == "POST" && path.EndsWith("/upload"))
                {
                    string id = Guid.NewGuid().ToString("N");
                    Directory.CreateDirectory(Path.Combine(root, "upload"));
                    using (var file = File.Create(Path.Combine(root, "upload", id + ".xml")))
                    {
                        context.Request.InputStream.CopyTo(file);
                    }
                    body = Encoding.UTF8.GetBytes(id);
                }
                else if (context.Request.HttpMethod == "POST" && path.EndsWith("/reg"))
                {
                    response.StatusCode = 403;
                    body = Encoding.UTF8.GetBytes("refused");
                }
                else if (File.Exists(root + Uri.UnescapeDataString(path)))
                {
                    body = File.ReadAllBytes(root + Uri.UnescapeDataString(path));
                }
                else
                {
                    response.StatusCode = 404;
                }
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url + " " + response.StatusCode);
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }
    }
}
