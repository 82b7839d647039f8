// Stand-in for the ThingWorx server: not the real server, only a plain replacement so that
// IoT Control Center can run and be tested here. It listens on http://127.0.0.1:<port>/ and,
// for each POST to /Thingworx/Things/<Thing>/Services/<Service>, prints "<Thing>/<Service> <body>"
// and answers with the JSON in <folder>/<Thing>.json (read again on every request), or {}.
// Usage: ThingWorxServer.exe [port, default 8080] [folder, default .]
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ThingWorxServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string folder = args.Length > 1 ? args[1] : ".";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port.ToString() + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                // "", "Thingworx", "Things", <Thing>, "Services", <Service>
                string[] parts = request.Url.AbsolutePath.Split('/');
                string reply = "";
                if (request.HttpMethod == "POST" && parts.Length == 6 && parts[1] == "Thingworx"
                    && parts[2] == "Things" && parts[4] == "Services")
                {
                    Console.WriteLine(parts[3] + "/" + parts[5] + " " + body);
                    string file = Path.Combine(folder, parts[3] + ".json");
                    reply = File.Exists(file) ? File.ReadAllText(file) : "{}";
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                byte[] data = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }
    }
}
