/*
 * Builds HttpClient instances over Android's native handler and performs multipart/form-data POST
 * uploads through a Java HttpURLConnection on a background task. CreateClient stores the client it
 * returns in _httpClient, and the HTTPS upload path reads that client's default Authorization
 * header, so CreateClient has to run before an HTTPS upload. UploadFile opens the connection and
 * writes each HttpContent as one part: text fields go through UploadFileTypeNone, audio through
 * UploadFileTypeAudio, and other files are written inline in chunks. It then closes the body,
 * reads the status and response text, and reports start, progress and finish to the optional
 * listener.
 */
using MvvmCrossLib.Net.HttpClient;
using MvvmCross;
using MvvmCrossLib.IO;
using Javax.Net.Ssl;
using Java.IO;
using System.Net;
using System.Text;
using Xamarin.Android.Net;
using HttpClient = System.Net.Http.HttpClient;
using Java.Net;
using MvvmCrossLib.Helper.Logs;
using System;
using Android.Util;
using System.Threading.Tasks;
using MvvmCrossLib.EventFirer;
using Javax.Net;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCrossLib.Droid.Net.HttpClient
{
    public class HttpHelper : IHttpHelper
    {
        /// <summary>
        /// Set by CreateClient and read by CreateHttpsConnection; each CreateClient call replaces
        /// it with a new client.
        /// </summary>
        System.Net.Http.HttpClient _httpClient;
        public System.Net.Http.HttpClient CreateClient(System.Net.ICredentials credentials = null)
        {
            // The handler is null if its construction failed, and it is then passed as is to the
            // HttpClient constructor.
            System.Net.Http.HttpClientHandler handler = GetHttpClientHandler(credentials);
            _httpClient = new System.Net.Http.HttpClient(handler);
            return _httpClient;
        }

        public System.Net.Http.HttpClientHandler GetHttpClientHandler(System.Net.ICredentials credentials = null)
        {
            // Returns null, after logging, when creating or configuring the AndroidClientHandler
            // throws; otherwise the given credentials, possibly null, are set on it.
            AndroidClientHandler handler = null;
            try
            {
                handler = new AndroidClientHandler();
                handler.Credentials = credentials;
            }
            catch (Exception e)
            {
                Logs.LogEx(e, $"MvvmCrossLib.Droid.Net.HttpClient GetHttpClientHandler is failed");
            }
            return handler;

        }

        /// <summary>
        /// Returns an HttpResponse instead of throwing: each failure is logged and recorded as
        /// BadRequest with the exception message in Error. Status becomes OK only on a 200 answer;
        /// other codes leave Status as HttpResponse initialized it, and Response falls back to the
        /// server's status message.
        /// </summary>
        public async Task<HttpResponse> UploadFile(string requestUri, List<HttpContent> fields, IHttpHelperListener listener = null)
        {
            HttpResponse httpResponse = new HttpResponse();
            try
            {
                if (listener != null)
                {
                    listener.OnStart();
                }
                string urlServer = requestUri;


                Java.Net.HttpURLConnection connection;
                string lineEnd = "\r\n";
                string twoHyphens = "--";
                // The boundary is ten hyphens plus the current tick count in hex, so it varies per
                // call; each part opens with "--" + boundary + CRLF and the body ends with "--" +
                // boundary + "--".
                string boundary = "----------" + System.DateTime.Now.Ticks.ToString("x");
                // 2048 bytes is used as the chunk size for chunked streaming, as the file read
                // buffer and as the response read buffer.
                int maxBufferSize = 1024 * 2;
                // Reset for each inline file, so the value logged in KB at the end covers only the
                // last such file.
                long writeCnt = 0;
                Java.IO.DataOutputStream outputStream;
                // The Java stream I/O runs on a thread-pool task; the lambda's bool result is
                // discarded, and its own catch turns errors into BadRequest so the await below
                // normally sees no exception.
                await Task.Run(() =>
                {
                    try
                    {
                        Java.Net.URL url = new Java.Net.URL(urlServer);
                        // Protocol is compared exactly with "https"; any other value, "http"
                        // included, goes through the plain connection builder.
                        if (url.Protocol == "https")
                        {
                            connection = CreateHttpsConnection(url, boundary, maxBufferSize);
                        }
                        else
                        {
                            connection = CreateHttpConnection(url, boundary, maxBufferSize);
                        }

                        // totalLength grows as each file part is reached, so the total passed to
                        // OnProgress covers only the files seen so far, while text-field bytes add
                        // to progress but not to the total. For files of 3000 and 5000 bytes the
                        // total is 3000 during the first and 8000 during the second.
                        long totalLength = 0;
                        long progress = 0;

                        // With chunked streaming set, the body is sent as it is written, without a
                        // Content-Length header.
                        using (outputStream = new Java.IO.DataOutputStream(connection.OutputStream))
                        {

                            // A null field list still yields a body that holds only the closing
                            // boundary.
                            if (fields != null)
                            {
                                foreach (var item in fields)
                                {
                                    if (item.FileType == ContentFileType.None)
                                    {
                                        progress = UploadFileTypeNone(listener, outputStream, lineEnd, twoHyphens, boundary, progress, totalLength, item);
                                    }
                                    else if (item.FileType == ContentFileType.Audio)
                                    {
                                        string pathToOurFile;
                                        int bytesRead, bytesAvailable;
                                        byte[] buffer;
                                        // The audio part adds its size to totalLength but does not
                                        // advance progress or raise uploadFileProgress events.
                                        totalLength = UploadFileTypeAudio(outputStream, out pathToOurFile, lineEnd, twoHyphens, boundary, out bytesRead, out bytesAvailable, out buffer, maxBufferSize, totalLength, item);
                                    }
                                    else
                                    {
                                        string pathToOurFile = item.FilePath;

                                        FileInputStream fileInputStream;
                                        // The file is read in full here only to get its length; if
                                        // the ?. chain yields null, reading Length throws and the
                                        // catch at the end of the task marks the upload
                                        // BadRequest.
                                        var your_array_from_file = Mvx.IoCProvider?.Resolve<IFileManager>()?.GetBytesFromPath(pathToOurFile);
                                        int length = your_array_from_file.Length;
                                        if (length > 0)
                                        {
                                            totalLength += length;
                                        }
                                        using (fileInputStream = new Java.IO.FileInputStream(new Java.IO.File(item.FilePath)))
                                        {
                                            outputStream.WriteBytes(twoHyphens + boundary + lineEnd);
                                            outputStream.WriteBytes($"Content-Disposition: form-data; name=\"{item.ContentName}\";filename=\"{item.ContentValue}\"" + lineEnd);
                                            // The blank line after Content-Type ends the part
                                            // headers; the raw file bytes follow.
                                            outputStream.WriteBytes($"Content-Type: {item.GetFileTypeString()}" + lineEnd + lineEnd);


                                            // Available on a file stream gives the bytes left, so
                                            // the loop reads chunks of at most maxBufferSize until
                                            // Available is 0 and a zero-length Read returns 0. For
                                            // a 5000-byte file the reads are 2048, 2048, 904, then
                                            // 0.
                                            int bytesAvailable = fileInputStream.Available();

                                            int MaxSize = bytesAvailable;
                                            int bufferSize = Math.Min(bytesAvailable, maxBufferSize);
                                            var buffer = new byte[bufferSize];
                                            writeCnt = 0;
                                            int bytesRead = fileInputStream.Read(buffer, 0, bufferSize);

                                            MessageUploadFileProgress uploadFileProgress = new MessageUploadFileProgress()
                                            {
                                                TotalBytes = MaxSize,
                                            };
                                            // BytesUploadded adds the requested chunk size for
                                            // each read, this first one here and the rest after
                                            // every later read; for 5000 bytes that is 2048 + 2048
                                            // + 904 + 0, ending equal to TotalBytes.
                                            uploadFileProgress.BytesUploadded += bufferSize;

                                            try
                                            {
                                                while (bytesRead > 0)
                                                {
                                                    try
                                                    {
                                                        outputStream.Write(buffer, 0, bytesRead);
                                                        writeCnt += bytesRead;
                                                        progress += bytesRead;
                                                        if (listener != null)
                                                        {
                                                            listener.OnProgress(totalLength, progress);
                                                        }
                                                    }
                                                    catch (Exception error)
                                                    {
                                                        // A failed write is logged and ends this file's
                                                        // loop, but the part is still closed with CRLF and
                                                        // the upload moves on to the next field.
                                                        Logs.LogEx(error, $"UploadFile is failed 1");
                                                        break;
                                                    }
                                                    bytesAvailable = fileInputStream.Available();
                                                    bufferSize = Math.Min(bytesAvailable, maxBufferSize);
                                                    bytesRead = fileInputStream.Read(buffer, 0, bufferSize);

                                                    uploadFileProgress.BytesUploadded += bufferSize;
                                                    // The TotalBytes < 100 test is evaluated first, so
                                                    // for small files the division by TotalBytes / 100
                                                    // is never reached and the event is raised on every
                                                    // chunk.
                                                    if (uploadFileProgress.TotalBytes < 100 || uploadFileProgress.BytesUploadded / (uploadFileProgress.TotalBytes / 100) % 1 == 0)
                                                        SafePartnerEventFirer.Instance.RaiseEvent("uploadFileProgress", uploadFileProgress);
                                                }
                                            }
                                            catch (Exception e)
                                            {

                                                // A failure while reading the file aborts the whole
                                                // upload: the streams are closed, and returning
                                                // false skips the remaining fields, the closing
                                                // boundary, the response read and Disconnect.
                                                httpResponse.Status = HttpStatusCode.BadRequest;
                                                httpResponse.Error = e.Message;
                                                Logs.LogEx(e, $"UploadFile is failed 2");
                                                fileInputStream.Close();
                                                outputStream.Flush();
                                                outputStream.Close();
                                                outputStream = null;
                                                return false;

                                            }
                                            outputStream.WriteBytes(lineEnd);
                                            fileInputStream.Close();
                                        }
                                    }
                                }
                            }
                            // "--" + boundary + "--" marks the end of the multipart body.
                            outputStream.WriteBytes(twoHyphens + boundary + twoHyphens + lineEnd);
                            // Reading ResponseCode completes the request and blocks until the
                            // server's status line arrives.
                            HttpStatus resultCode = connection.ResponseCode;
                            if (resultCode == HttpStatus.Ok)
                            {
                                httpResponse.Status = HttpStatusCode.OK;
                                try
                                {
                                    string outStr = string.Empty;
                                    using (var dataInputStream = new Java.IO.BufferedInputStream(connection.InputStream))
                                    {
                                        var buffer = new byte[maxBufferSize];
                                        int readCount;
                                        while ((readCount = dataInputStream.Read(buffer, 0, maxBufferSize)) != -1)
                                        {
                                            // Each chunk is decoded as UTF-8 and appended until
                                            // Read returns -1 at the end of the stream.
                                            outStr += Encoding.UTF8.GetString(buffer, 0, readCount);
                                        }
                                        dataInputStream.Close();
                                    }
                                    httpResponse.Response = outStr;
                                    
                                }
                                catch (Exception e)
                                {
                                    // A failed response read keeps Status as OK and leaves
                                    // Response to the fallback below.
                                    Logs.LogEx(e, $"UploadFile is failed 3");
                                }
                            }
                            // For non-200 answers, or an empty or unreadable body, Response takes
                            // the HTTP reason phrase instead.
                            if (String.IsNullOrEmpty(httpResponse.Response))
                            {
                                httpResponse.Response = connection.ResponseMessage;
                            }

                            outputStream.Flush();
                            outputStream.Close();
                            outputStream = null;
                        }
                        connection.Disconnect();
                        Logs.LogInfo($"HttpHelper UploadFile End. Buffer:{maxBufferSize}, writeCnt:{writeCnt/1024}Kb");
                    }
                    catch (Exception e)
                    {
                        httpResponse.Status = HttpStatusCode.BadRequest;
                        httpResponse.Error = e.Message;
                        Logs.LogEx(e, $"UploadFile is failed 4");
                    }
                    return true;
                });
            }
            catch (Exception e)
            {
                // Reached only for exceptions outside the task's own handler, such as one thrown
                // by listener.OnStart.
                httpResponse.Status = HttpStatusCode.BadRequest;
                httpResponse.Error = e.Message;
                Logs.LogEx(e, $"UploadFile is failed 5");
            }
            finally
            {
                // OnFinish runs on the success and the failure paths alike, with the final status.
                if (listener != null)
                {
                    listener.OnFinish(httpResponse.Status);
                }
            }
            return httpResponse;
        }

        /// <summary>
        /// Writes an audio file as one part from a single read of all available bytes, with only a
        /// Content-Disposition header line, and returns totalLength plus the file's length when
        /// that length is positive. The out parameters receive the path, the byte count and the
        /// buffer used.
        /// </summary>
        private long UploadFileTypeAudio(Java.IO.DataOutputStream outputStream, out string pathToOurFile, string lineEnd, string twoHyphens, string boundary, out int bytesRead, out int bytesAvailable, out byte[] buffer, int maxBufferSize, long totalLength, HttpContent item)
        {
            pathToOurFile = item.FilePath;
            var audioBytes = Mvx.IoCProvider?.Resolve<IFileManager>()?.GetBytesFromPath(pathToOurFile);
            int length = audioBytes.Length;
            if (length > 0)
            {
                totalLength += length;
            }


            FileInputStream fileInputStream;
            using (fileInputStream = new Java.IO.FileInputStream(new Java.IO.File(item.FilePath)))
            {

                outputStream.WriteBytes(twoHyphens + boundary + lineEnd);
                outputStream.WriteBytes($"Content-Disposition: form-data; name=\"{item.ContentName}\";filename=\"{item.ContentValue}\"" + lineEnd);



                bytesAvailable = fileInputStream.Available();

                // The buffer is sized to the whole file, so memory use grows with the audio file's
                // size.
                buffer = new byte[bytesAvailable];

                bytesRead = fileInputStream.Read(buffer, 0, bytesAvailable);
                outputStream.Write(buffer, 0, bytesRead);

                outputStream.WriteBytes(lineEnd);

                fileInputStream.Close();
            }

            return totalLength;
        }

        /// <summary>
        /// Writes one text field as a part and returns progress advanced by the value's UTF-8 byte
        /// count; a null or empty value gives an empty part body and leaves progress unchanged.
        /// </summary>
        private long UploadFileTypeNone(IHttpHelperListener listener, Java.IO.DataOutputStream outputStream, string lineEnd, string twoHyphens, string boundary, long progress, long totalLength, HttpContent item)
        {
            outputStream.WriteBytes(twoHyphens + boundary + lineEnd);

            outputStream.WriteBytes($"Content-Disposition: form-data;name=\"{item.ContentName}\"" + lineEnd + lineEnd);


            // An exception while writing the value is swallowed, so the closing CRLF is still
            // written and the returned progress may leave this value out.
            try
            {
                if (!string.IsNullOrEmpty(item.ContentValue))
                {
                    // The value is written as UTF-8 bytes.
                    var v = System.Text.Encoding.UTF8.GetBytes(item.ContentValue);
                    outputStream.Write(v);
                    progress += v.Length;
                    if (listener != null)
                    {
                        listener.OnProgress(totalLength, progress);
                    }
                }
            }
            catch (Exception)
            {

            }
            outputStream.WriteBytes(lineEnd);

            return progress;
        }

        /// <summary>
        /// Sets up a POST with input and output enabled, caching off and chunked streaming at
        /// maxBufferSize, and copies the Authorization header from _httpClient's default headers
        /// when one is set. _httpClient must already exist; if it is null, the
        /// NullReferenceException is caught in UploadFile and reported as BadRequest.
        /// </summary>
        private Javax.Net.Ssl.HttpsURLConnection CreateHttpsConnection(Java.Net.URL url, string boundary, int maxBufferSize)
        {
            var connection = (Javax.Net.Ssl.HttpsURLConnection)url.OpenConnection();

            connection.DoInput = true;
            connection.DoOutput = true;
            connection.UseCaches = false;
            // Chunked mode has to be set before the output stream is opened.
            connection.SetChunkedStreamingMode(maxBufferSize);

            connection.RequestMethod = "POST";
            connection.SetRequestProperty("Connection", "Keep-Alive");
            connection.SetRequestProperty("Content-Type", "multipart/form-data;boundary=" + boundary);

            System.Net.Http.Headers.HttpRequestHeaders hRequestHeaders = _httpClient.DefaultRequestHeaders;
            if (hRequestHeaders.Authorization != null)
            {
                // The header is rebuilt as scheme, space, parameter, for example "Basic xyz" from
                // scheme Basic and parameter xyz.
                connection.SetRequestProperty("Authorization", $"{hRequestHeaders.Authorization.Scheme} {hRequestHeaders.Authorization.Parameter}");
            }

            return connection;
        }

        /// <summary>
        /// Same setup as CreateHttpsConnection except that no Authorization header is copied, so it
        /// does not depend on _httpClient.
        /// </summary>
        private Java.Net.HttpURLConnection CreateHttpConnection(Java.Net.URL url, string boundary, int maxBufferSize)
        {

            var connection = (Java.Net.HttpURLConnection)url.OpenConnection();

            connection.DoInput = true;
            connection.DoOutput = true;
            connection.UseCaches = false;
            connection.SetChunkedStreamingMode(maxBufferSize);

            connection.RequestMethod = "POST";
            connection.SetRequestProperty("Connection", "Keep-Alive");
            connection.SetRequestProperty("Content-Type", "multipart/form-data;boundary=" + boundary);

            return connection;
        }
    }
}
