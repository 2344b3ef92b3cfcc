/*
 * Describes one request field: its name, a value, and for file parts a path, a kind and a stream.
 * ExtHttpClient reads these when it builds form-urlencoded or multipart bodies. GetFileTypeString
 * maps the file kind to a MIME type.
 */
using System;
using System.IO;

namespace MvvmCrossLib.Net.HttpClient
{
    public class HttpContent : IDisposable
    {
        public string ContentName { get; set; }
        public string ContentValue { get; set; }
        public string FilePath { get; set; }
        public ContentFileType FileType { get; set; }
        public Stream Stream { get; set; }

        /// <summary>
        /// filePath defaults to "" and fileType to NONE, so a two-argument call makes a plain text
        /// field.
        /// </summary>
        public HttpContent(string contentName, string contentValue, string filePath = "",
            ContentFileType fileType = ContentFileType.NONE)
        {
            ContentName = contentName;
            ContentValue = contentValue;
            FilePath = filePath;
            FileType = fileType;
        }

        /// <summary>
        /// IMAGE gives image/png, VIDEO video/mp4, TXT text/plain and AUDIO audio/wav. Any other
        /// kind, NONE and STREAM included, gives an empty string.
        /// </summary>
        public string GetFileTypeString()
        {
            if (FileType == ContentFileType.IMAGE)
            {
                return "image/png";
            }
            else if (FileType == ContentFileType.VIDEO)
            {
                return "video/mp4";
            }
            else if (FileType == ContentFileType.TXT)
            {
                return "text/plain";
            }
            else if (FileType == ContentFileType.AUDIO)
            {
                return "audio/wav";
            }

            return "";
        }

        /// <summary>
        /// ExtHttpClient.DisposeFields calls this for each field; it only writes a console line.
        /// </summary>
        public void Dispose()
        {
            Console.WriteLine("HttpContent Dispose!!!!");
        }
    }
}
