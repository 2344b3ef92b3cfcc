// Part of the remote APIs' stand-in: an upload host (uploads.example) that takes a multipart form posted to
// /readings (as the library's HttpHelper uploads), stores its files and answers with what it stored and the
// form's other fields.
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Servers
{
    public static class Uploads
    {
        /// <summary>The files stored, by file name (the last one posted under each name).</summary>
        public static readonly ConcurrentDictionary<string, byte[]> Stored = new ConcurrentDictionary<string, byte[]>();

        [Host("uploads.example")]
        public static async Task Serve(HttpContext context)
        {
            if (!HttpMethods.IsPost(context.Request.Method) || context.Request.Path != "/readings")
            {
                await Reply.Status(context, 404);
                return;
            }
            var form = await Reply.Form(context);
            if (form.Files.Count == 0)
            {
                await Reply.Json(context, new { error = "no file" }, 400);
                return;
            }
            foreach (var file in form.Files)
            {
                using var content = new MemoryStream();
                await file.CopyToAsync(content);
                Stored[file.FileName] = content.ToArray();
            }
            await Reply.Json(context, new
            {
                stored = form.Files.Select(f => new { file = f.FileName, bytes = f.Length }),
                fields = form.Keys.ToDictionary(k => k, k => form[k].ToString()),
            });
        }
    }
}
