// Replacement of the company's file server (not available here): serves a folder of this machine
// on loopback over HTTP, for HttpClientDownloadWithProgress and HttpClientUploadWithProgress.
//   FileServer.exe <folder> <port>
// GET  /sam/filetransfer/download/{escaped name}?path={folder}  -> the file, name in header "filename"
// POST multipart form data with fields "path" (escaped) and "file"  -> stores {folder}/{path}/{name}
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace FileServer
{
    public class FileServer
    {
        private readonly string root;
        private readonly HttpListener listener = new HttpListener();

        public FileServer(string root, int port)
        {
            this.root = root;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                try { Handle(context); }
                catch (Exception e) { Answer(context.Response, 500, e.Message); }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod == "POST")
            {
                var content = new StreamContent(request.InputStream);
                content.Headers.TryAddWithoutValidation("Content-Type", request.ContentType);
                var parts = content.ReadAsMultipartAsync().Result.Contents;
                var pathPart = parts.First(p => p.Headers.ContentDisposition.Name.Trim('"') == "path");
                var filePart = parts.First(p => p.Headers.ContentDisposition.Name.Trim('"') == "file");
                string folder = Path.Combine(root, Uri.UnescapeDataString(pathPart.ReadAsStringAsync().Result));
                string name = Uri.UnescapeDataString(filePart.Headers.ContentDisposition.FileName.Trim('"'));
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, name), filePart.ReadAsByteArrayAsync().Result);
                Answer(context.Response, 200, "uploaded " + name);
                return;
            }

            // The client's url may hold a doubled slash after the port.
            string[] pathAndQuery = request.RawUrl.Split(new[] { '?' }, 2);
            string path = pathAndQuery[0].TrimStart('/');
            const string prefix = "sam/filetransfer/download/";
            string file = null;
            if (path.StartsWith(prefix))
            {
                string query = pathAndQuery.Length > 1 ? pathAndQuery[1] : "";
                string folder = query.Split('&').Where(q => q.StartsWith("path=")).Select(q => Uri.UnescapeDataString(q.Substring(5))).FirstOrDefault() ?? "";
                file = Path.Combine(root, folder, Uri.UnescapeDataString(path.Substring(prefix.Length)));
            }
            if (file == null || !File.Exists(file))
            {
                Answer(context.Response, 404, "not found");
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            context.Response.Headers.Add("filename", Convert.ToBase64String(Encoding.UTF8.GetBytes(Path.GetFileName(file))));
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        private static void Answer(HttpListenerResponse response, int status, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }

        public static void Main(string[] args)
        {
            var server = new FileServer(args[0], int.Parse(args[1]));
            server.Start();
            Console.WriteLine("Serving " + args[0] + " on 127.0.0.1:" + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
