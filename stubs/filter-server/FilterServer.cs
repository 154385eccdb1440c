// Stand-in for the online filter service http://api.info.baidu.com/rest/htmlfilter/1.0/filter, which
// cannot be reached from here. A small HTTP server on 127.0.0.1 (port: first argument, default 8765)
// that the program reaches through its http_proxy setting. It takes the posted form, decodes the
// image in the field "text" (URL-encoded Base64), recognises its text with the OCR stand-in and
// answers one <content>…</content> a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

/// <summary>
/// Serves one connection at a time: reads header lines up to the blank one, keeping only
/// Content-Length; reads that many body bytes; splits them into form fields; runs OCR on the Base64
/// image in "text"; and answers each recognised line, HTML-encoded, inside one result element.
/// </summary>
public static class FilterServer
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("filter-server: 127.0.0.1:" + port);
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                try
                {
                    Serve(client.GetStream());
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("filter-server: " + ex.Message);
                }
            }
        }
    }

    private static void Serve(NetworkStream stream)
    {
        int length = 0;
        string line;
        while ((line = ReadLine(stream)).Length > 0)
        {
            if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
            {
                length = int.Parse(line.Substring(15).Trim());
            }
        }
        byte[] body = new byte[length];
        int read = 0;
        while (read < length)
        {
            int n = stream.Read(body, read, length - read);
            if (n <= 0)
            {
                break;
            }
            read += n;
        }
        var form = new Dictionary<string, string>();
        foreach (string pair in Encoding.UTF8.GetString(body, 0, read).Split('&'))
        {
            int equals = pair.IndexOf('=');
            if (equals > 0)
            {
                form[pair.Substring(0, equals)] = pair.Substring(equals + 1);
            }
        }
        var reply = new StringBuilder("<result>");
        string text;
        if (form.TryGetValue("text", out text))
        {
            byte[] image = Convert.FromBase64String(HttpUtility.UrlDecode(text));
            JObject result = new Baidu.Aip.Ocr.Ocr(string.Empty, string.Empty).GeneralBasic(image);
            foreach (JToken words in result["words_result"])
            {
                reply.Append("<content>").Append(HttpUtility.HtmlEncode(words["words"].ToString())).Append("</content>\n");
            }
        }
        reply.Append("</result>");
        byte[] data = Encoding.UTF8.GetBytes(reply.ToString());
        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: "
            + data.Length + "\r\nConnection: close\r\n\r\n");
        stream.Write(head, 0, head.Length);
        stream.Write(data, 0, data.Length);
    }

    private static string ReadLine(Stream stream)
    {
        var line = new StringBuilder();
        int b;
        while ((b = stream.ReadByte()) >= 0 && b != '\n')
        {
            if (b != '\r')
            {
                line.Append((char)b);
            }
        }
        return line.ToString();
    }
}
