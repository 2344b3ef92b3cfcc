// Part of the remote APIs' stand-in: small helpers the handlers answer with.
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace Servers
{
    public static class Reply
    {
        public static Task Json(HttpContext context, object value, int status = 200)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(JsonConvert.SerializeObject(value));
        }

        public static Task Status(HttpContext context, int status)
        {
            context.Response.StatusCode = status;
            return Task.CompletedTask;
        }

        /// <summary>The posted form (empty when the body is not a form).</summary>
        public static async Task<IFormCollection> Form(HttpContext context) =>
            context.Request.HasFormContentType ? await context.Request.ReadFormAsync() : FormCollection.Empty;

        /// <summary>A query or form value as a number, or <paramref name="fallback"/> when it is missing or not one.</summary>
        public static int Number(string value, int fallback) =>
            int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : fallback;
    }
}
