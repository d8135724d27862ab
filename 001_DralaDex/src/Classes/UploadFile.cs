/*
 * One file of a multipart form upload, and the upload itself: a single multipart/form-data POST
 * holding each value as a field and each file as a part under its Name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace DralaDex.Classes
{
    public class UploadFile
    {
        public string Name { get; set; }
        public string Filename { get; set; }
        public string ContentType { get; set; }
        public Stream Stream { get; set; }

        /// <summary>
        /// Sends the values and files in one POST to address and returns the reply's bytes; each
        /// file's stream is read to its end and closed.
        /// </summary>
        public static byte[] UploadFiles(string address, IEnumerable<UploadFile> files, NameValueCollection values)
        {
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            var request = WebRequest.Create(address);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;

            using (Stream requestStream = request.GetRequestStream())
            {
                foreach (string name in values.Keys)
                {
                    Write(requestStream, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n"
                        + values[name] + "\r\n");
                }
                foreach (UploadFile file in files)
                {
                    Write(requestStream, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Name
                        + "\"; filename=\"" + file.Filename + "\"\r\nContent-Type: " + file.ContentType + "\r\n\r\n");
                    using (file.Stream)
                    {
                        file.Stream.CopyTo(requestStream);
                    }
                    Write(requestStream, "\r\n");
                }
                Write(requestStream, "--" + boundary + "--\r\n");
            }

            using (WebResponse response = request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (var reply = new MemoryStream())
            {
                responseStream.CopyTo(reply);
                return reply.ToArray();
            }
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
