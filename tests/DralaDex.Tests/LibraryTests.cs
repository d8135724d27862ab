using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DralaDex.Classes;
using Xunit;

public class LibraryTests
{
    // Posts through UploadFiles to a listener on this machine that answers "Okay"; gives what it received.
    private static (string contentType, string body, string reply) Post(List<UploadFile> files, NameValueCollection values)
    {
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        string prefix = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
        port.Stop();
        using (var listener = new HttpListener())
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            var received = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes("Okay\n");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                return (context.Request.HttpMethod + " " + context.Request.ContentType, body);
            });
            byte[] reply = UploadFile.UploadFiles(prefix + "submit.php", files, values);
            Assert.True(received.Wait(10000));
            return (received.Result.Item1, received.Result.Item2, Encoding.UTF8.GetString(reply));
        }
    }

    private static NameValueCollection Fields()
    {
        return new NameValueCollection { { "email", "me@example.test" }, { "category", "bug" } };
    }

    [Fact]
    public void UploadFilesPostsFieldsAndFileAsMultipartAndReturnsTheReply()
    {
        var file = new UploadFile
        {
            Name = "at",
            Filename = "log.txt",
            ContentType = "application/octet-stream",
            Stream = new MemoryStream(Encoding.UTF8.GetBytes("file content"))
        };

        var (contentType, body, reply) = Post(new List<UploadFile> { file }, Fields());

        Assert.StartsWith("POST multipart/form-data; boundary=", contentType);
        string boundary = "--" + contentType.Substring(contentType.IndexOf('=') + 1);
        Assert.Equal(
            boundary + "\r\nContent-Disposition: form-data; name=\"email\"\r\n\r\nme@example.test\r\n" +
            boundary + "\r\nContent-Disposition: form-data; name=\"category\"\r\n\r\nbug\r\n" +
            boundary + "\r\nContent-Disposition: form-data; name=\"at\"; filename=\"log.txt\"\r\n" +
            "Content-Type: application/octet-stream\r\n\r\nfile content\r\n" +
            boundary + "--\r\n", body);
        Assert.Equal("Okay\n", reply);
    }

    [Fact]
    public void UploadFilesWithoutFileSendsOnlyTheFields()
    {
        var (_, body, reply) = Post(new List<UploadFile>(), Fields());

        Assert.Contains("name=\"category\"\r\n\r\nbug\r\n", body);
        Assert.DoesNotContain("filename=", body);
        Assert.Equal("Okay\n", reply);
    }

    [Fact]
    public void L10nReadsItsStringsFromTheEmbeddedResources()
    {
        Assert.Equal("Apply", DralaDex.L10n.L10n.CreateEdges_Buttons_Apply);
    }
}
