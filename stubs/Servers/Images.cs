// Part of the remote APIs' stand-in: the image hosts (the assets', the car images' and the hotel photos'). Any
// path answers HEAD and GET with one small placeholder PNG, as the app's cache manager downloads it.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Servers
{
    public static class Images
    {
        /// <summary>A 1x1 grey PNG.</summary>
        public static readonly byte[] Placeholder = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNoAAAAggCBd81ytgAAAABJRU5ErkJggg==");

        [Host("dev.assets.example")]
        [Host("ak-secure.hotwirestatic.com")]
        [Host("photo.hotellook.com")]
        public static Task Serve(HttpContext context)
        {
            if (!HttpMethods.IsGet(context.Request.Method) && !HttpMethods.IsHead(context.Request.Method))
                return Reply.Status(context, 405);
            context.Response.ContentType = "image/png";
            context.Response.ContentLength = Placeholder.Length;
            return HttpMethods.IsHead(context.Request.Method) ? Task.CompletedTask : context.Response.Body.WriteAsync(Placeholder, 0, Placeholder.Length);
        }
    }
}
