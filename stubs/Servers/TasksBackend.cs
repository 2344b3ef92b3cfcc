// Part of the remote APIs' stand-in: the app's own backend (tasks-backend.example). Every call is a form post
// to /task/web/index.php/ naming its route in ?r=...; the answers are the backend's envelope
// {"success": ..., "data": ...}. Routes is the table of the routes served: a route's handler may live in a
// file of its own (a part of this class) and is added here with one line.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Servers
{
    public static partial class TasksBackend
    {
        static readonly Dictionary<string, Func<HttpContext, IFormCollection, Task>> Routes = new Dictionary<string, Func<HttpContext, IFormCollection, Task>>
        {
            ["getDistanceHotels"] = GetDistanceHotels,
            ["getHotel"] = GetHotel,
            ["createSearchTask"] = CreateSearchTask,
            ["changeTaskState"] = ChangeTaskState,
        };

        [Host("tasks-backend.example")]
        public static async Task Serve(HttpContext context)
        {
            var request = context.Request;
            if (request.Path.Value?.TrimEnd('/') != "/task/web/index.php" || !HttpMethods.IsPost(request.Method)
                || !Routes.TryGetValue(request.Query["r"].ToString(), out var route))
            {
                await Reply.Status(context, 404);
                return;
            }
            var form = await Reply.Form(context);
            if (string.IsNullOrEmpty(form["phoneId"]))
            {
                await Failure(context);
                return;
            }
            await route(context, form);
        }

        /// <summary>The envelope of an answer.</summary>
        static Task Success(HttpContext context, object data) => Reply.Json(context, new { success = true, data });

        static Task Failure(HttpContext context) => Reply.Json(context, new { success = false, data = (object)null });
    }
}
