/*
 * Downloads a file from a URL into the file manager's storage directory, unless a file of that
 * name is already there, in which case its path is returned with no network call. The file manager
 * is resolved from the MvvmCross IoC container on each use. A HEAD request with redirects turned
 * off detects a 301, 302 or 308 answer and follows one Location hop by hand before the body is
 * copied to disk. All work, network included, runs synchronously on the calling thread, and the
 * returned task is already completed.
 */
using System;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.IO;
using MvvmCrossLib.Net.Cache;

namespace MvvmCrossLib.Droid.Net.Cache
{
    /// <summary>
    /// Downloads a URL into the cache directory once and returns the local path, or an empty string
    /// when the URL is empty, the final response is not 200 or the download fails.
    /// </summary>
    public class CacheManager : ICacheManager
    {
        /// <summary>
        /// 308 is compared as a plain int, next to the HttpStatus values used for 301 and 302.
        /// </summary>
        private const int HttpPermanentRedirect = 308;

        public Task<string> GetPathFileFromUrl(string url, string fileName = "")
        {
            if (string.IsNullOrEmpty(url))
            {
                return Task.FromResult("");
            }
            var pathToFile = "";
            Java.Net.HttpURLConnection httpConnection = null;
            Java.IO.InputStream stream = null;
            Java.IO.FileOutputStream outputStream = null;
            try
            {
                // A non-empty result means the file is already stored, and it is returned as is.
                // With an empty fileName the path is the directory itself, which is not a file, so
                // this lookup never hits.
                pathToFile = GetPath(fileName);
                if (string.IsNullOrEmpty(pathToFile))
                {
                    pathToFile = Mvx.IoCProvider.Resolve<IFileManager>().GetCacheFilePath(fileName);
                    Java.Net.URL myFileUrl = new Java.Net.URL(url);
                    if (string.IsNullOrEmpty(fileName))
                    {
                        fileName = myFileUrl.ToString().Substring(url.LastIndexOf('/') + 1);
                    }
                    httpConnection = (Java.Net.HttpURLConnection)myFileUrl.OpenConnection();
                    //-------------------
                    httpConnection.InstanceFollowRedirects = false; //need for Java!!! Dropbox
                    // Java's HttpURLConnection does not follow a redirect that changes protocol,
                    // such as http to https. For that reason redirects are turned off here, and a
                    // HEAD request reads only the status and headers.
                    httpConnection.RequestMethod = "HEAD";
                    httpConnection.SetRequestProperty("User-Agent", "ZXing (Android)");
                    httpConnection.Connect();

                    bool isRedirected = false;
                    if ((int)httpConnection.ResponseCode == HttpPermanentRedirect || httpConnection.ResponseCode == Java.Net.HttpStatus.MovedPerm || httpConnection.ResponseCode == Java.Net.HttpStatus.MovedTemp)
                    {
                        isRedirected = true;
                        string newUrl = httpConnection.GetHeaderField("Location");      

                        // A relative Location makes ToURL throw, which the catch turns into an
                        // empty result. The new connection keeps the default GET method, so its
                        // body is the file itself.
                        Java.Net.URI uri = new Java.Net.URI(newUrl);

                        Java.Net.URL newRealUrl = uri.ToURL(); 

                        httpConnection = (Java.Net.HttpURLConnection)newRealUrl.OpenConnection();
                        httpConnection.Connect();
                    }

                    // A non-200 answer returns before any file is created, and the finally still
                    // closes the streams and the connection.
                    if (httpConnection.ResponseCode != Java.Net.HttpStatus.Ok)
                    {
                        return Task.FromResult("");
                    }

                    // The path is computed again because fileName may just have been derived from
                    // the URL.
                    pathToFile = Mvx.IoCProvider.Resolve<IFileManager>().GetCacheFilePath(fileName);
                    var pathCheck = new Java.IO.File(pathToFile);
                    if (!pathCheck.Exists())
                    {
                        pathCheck.ParentFile.Mkdirs();
                        pathCheck.CreateNewFile();
                    }

                    //------------------
                    // An answer without a length (a chunked one) gives -1, and the stream then takes
                    // Java's default buffer.
                    var imageLength = httpConnection.ContentLength;
                    if (imageLength <= 0)
                        imageLength = 8192;
                    // The HEAD answer has no body. Without a redirect, a second request to the
                    // original URL is opened to read the data; after a redirect, the GET
                    // connection already holds it.
                    if (isRedirected)
                    {
                        stream = new Java.IO.BufferedInputStream(httpConnection.InputStream, imageLength);
                    }
                    else
                    {
                        stream = new Java.IO.BufferedInputStream(myFileUrl.OpenStream(), imageLength);
                    }
                    //-------------------
                    byte[] data = new byte[1024];
                    outputStream = new Java.IO.FileOutputStream(pathToFile);

                    // Copies up to 1024 bytes at a time until Read returns -1 at the end of the
                    // stream.
                    while (true)
                    {
                        int length = stream.Read(data);

                        if (length <= 0)
                            break;

                        outputStream.Write(data, 0, length);
                    }

                    Console.WriteLine("DownloadFile name:" + fileName + " url:" + url);
                    outputStream.Flush();
                }

            }
            catch (Exception e)
            {
                // A failed download gives an empty string, as a failed answer does, and leaves no
                // empty or partial file to be taken for the cached one.
                Logs.LogEx(e, $"GetPathFileFromUrl android is failed - {url}");
                var file = new Java.IO.File(pathToFile);
                if (file.IsFile)
                    file.Delete();
                pathToFile = "";
            }
            finally
            {
                outputStream?.Close();
                stream?.Close();
                httpConnection?.Disconnect();
            }
            return Task.FromResult(pathToFile);
            
        }

        /// <summary>
        /// Gives the stored path when a file of that name exists, or an empty string so that the
        /// caller downloads it.
        /// </summary>
        private string GetPath(string fileName)
        {
            if (!Mvx.IoCProvider.Resolve<IFileManager>().IsExistsFileFromName(fileName))
            {
                return "";
            }

            return Mvx.IoCProvider.Resolve<IFileManager>().GetCacheFilePath(fileName);
        }
    }
}
