/*
 * Sends the app's form posts to one task backend: device authorization, linking a Facebook
 * account, registering repeat search tasks and changing their state, the version check, app
 * settings, a VoIP push and hotel data. Each request includes the device identifier as phoneId,
 * read through IDeviceHelper resolved from the MvvmCross IoC container, and is posted through the
 * inherited PostAsync. The methods returning void do the post in the background, so a failed post
 * is only logged and the caller gets no answer. The methods returning a task catch any failure,
 * log it and yield null instead of throwing.
 */
using MvvmCross;
using MvvmCrossLib.Helper;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.Net.HttpClient;
using MvvmCrossLib.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using JalvaVan.Helpers;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.Models.Response;
using JalvaVan.Services.Facebook;

namespace JalvaVan.Services.RequrestService
{
    public class RequrestServerService : BaseHttpService
    {
        private static readonly object SyncRoot = new object();
        private static volatile RequrestServerService _instance;

        /// <summary>
        /// Lazily created single instance. The outer null check avoids the lock once the instance
        /// exists, and the inner check stops two threads that both saw null from creating two
        /// instances.
        /// </summary>
        public static RequrestServerService Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                lock (SyncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new RequrestServerService();
                    }
                }

                return _instance;
            }
        }

        private string GetIdPhone()
        {
            return Mvx.IoCProvider.Resolve<IDeviceHelper>().GetDeviceIdentifier();
        }

        /// <summary>
        /// Time zone as IDeviceHelper reports it, sent with the authorization request and both task
        /// requests.
        /// </summary>
        private string GetTimeZone()
        {
            return Mvx.IoCProvider.Resolve<IDeviceHelper>().GetTimeZone();
        }

        public void SendAuthorization(string pushToken)
        {
            // The whole request runs on the thread pool, so the caller returns at once. A failure
            // in resolving device info, serializing it or posting is logged, not thrown.
            Task.Run(async () =>
            {
                try
                {
                    var deviceInfo = Mvx.IoCProvider.Resolve<IDeviceHelper>().GetDeviceInfo();
                    // Device info goes as a single JSON string field. isFirstLaunch is sent as "1"
                    // or "0" from the first-start setting.
                    var fields = new List<HttpContent>
                    {
                        new HttpContent("phoneId", GetIdPhone()),
                        new HttpContent("timeZone", GetTimeZone()),
                        new HttpContent("deviceInfo", JsonConvert.SerializeObject(deviceInfo)),
                        new HttpContent("pushToken", pushToken),
                        new HttpContent("isFirstLaunch", Settings.IsFirstStartApplication ? "1" : "0")
                    };
                    fields.Add(new HttpContent("build_prod", "1"));

                    var answ = await PostAsync<string>("https://tasks-backend.example/task/web/index.php/?r=authorization", fields);
                    Logs.LogInfo("Authorization phone. Answer: " + answ, true);
                }
                catch (Exception ex)
                {
                    Logs.LogEx(ex, "RequrestServerService SendAuthorization is failed");
                }
            });
        }

        public void SetFacebookAccount(IFacebookService facebookService)
        {
            // The fields are built on the caller's thread, outside the try. The Facebook service
            // is therefore read before the method returns, and an exception from it reaches the
            // caller instead of the log.
            var fields = new List<HttpContent>
                    {
                        new HttpContent("phoneId", GetIdPhone()),
                        new HttpContent("facebookToken", facebookService.GetFacebookToken()),
                        new HttpContent("facebookID", facebookService.GetUserFacebookId()),
                        new HttpContent("facebookUserName", facebookService.GetUserName())
                    };

            Task.Run(async () =>
            {
                try
                {
                    var answ = await PostAsync<string>("https://tasks-backend.example/task/web/index.php/?r=setFacebookAccount", fields);
                    Logs.LogInfo("SetFacebookAccount. Answer: " + answ, true);
                }
                catch (Exception ex)
                {
                    Logs.LogEx(ex, "RequrestServerService SetFacebookAccount is failed");
                }
            });
        }

        /// <summary>
        /// Fire-and-forget registration of a repeat search. The server learns its start time and
        /// repeat period in seconds, the start in the fixed format of the other requests' dates.
        /// </summary>
        public void CreateSearchTask(RepeatedTask task)
        {
            Task.Run(async () =>
            {
                try
                {
                    var fields = new List<HttpContent>
                    {
                        new HttpContent("phoneId", GetIdPhone()),
                        new HttpContent("taskId", task.Id.ToString()),
                        new HttpContent("timeZone", GetTimeZone()),
                        new HttpContent("startDateTime", task.StartDateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
                        new HttpContent("periodStart", task.AlarmPeriodSecond.ToString())
                    };
                    // The server's answer is discarded, and only an exception leaves a trace,
                    // through the log below.
                    await PostAsync<string>("https://tasks-backend.example/task/web/index.php/?r=createSearchTask", fields);
                }
                catch (Exception ex)
                {
                    Logs.LogEx(ex, "RequrestServerService SendStartTask is failed");
                }
            });
        }


        /// <summary>
        /// mode is sent exactly as given, and nothing here checks its value. The answer is
        /// discarded, as in CreateSearchTask.
        /// </summary>
        public void ChangeTaskState(RepeatedTask task, string mode)
        {
            Task.Run(async () =>
            {
                try
                {
                    var fields = new List<HttpContent>
                    {
                        new HttpContent("phoneId", GetIdPhone()),
                        new HttpContent("taskId", task.Id.ToString()),
                        new HttpContent("timeZone", GetTimeZone()),
                        new HttpContent("mode", mode)
                    };
                    await PostAsync<string>("https://tasks-backend.example/task/web/index.php/?r=changeTaskState", fields);
                }
                catch (Exception ex)
                {
                    Logs.LogEx(ex, "RequrestServerService ChangeTaskState is failed");
                }
            });
        }

        public async Task<CheckAppResponce> CheckValidVersionApp()
        {
            return await Task.Run(async () =>
            {
                try
                {
                    // RevisionDate is parsed with the current culture and rewritten in the
                    // invariant yyyy-MM-dd HH:mm:ss form, so the server gets the same layout
                    // whatever the device locale. A parse failure is caught below and gives null.
                    var revisionDate = DateTime.Parse(AboutApp.BuildInfo().RevisionDate);

                    var fields = new List<HttpContent>
                    {
                        new HttpContent("phoneId", GetIdPhone()),
                        new HttpContent("appVersion", AboutApp.BuildInfo().AppVersion),
                        new HttpContent("appBuild", AboutApp.BuildInfo().AppBuild),
                        new HttpContent("revision", AboutApp.BuildInfo().AppVersion + "." + AboutApp.BuildInfo().AppBuild),
                        new HttpContent("revisionDate", revisionDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
                        new HttpContent("language", Settings.Language)
                    };
                    var res = await PostAsync<BaseServerResponce<CheckAppResponce>>("https://tasks-backend.example/task/web/index.php/?r=checkApp", fields);
                    // Data is returned only when the server marks the response as not successful.
                    // A successful response, a missing response or missing data all give null, as
                    // does any exception.
                    if (res != null && res.Data != null)
                    {
                        if (!res.Success)
                        {
                            return res.Data;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logs.LogEx(ex, "RequrestServerService CheckValidVersionApp is failed");
                }

                return null;
            });
        }

        /// <summary>
        /// Unlike the other requests, this one is not wrapped in Task.Run, so it continues in the
        /// caller's async flow, and it passes an extra true argument to PostAsync.
        /// </summary>
        public async Task<SettingsApp> LoadSettingsApp()
        {
            try
            {
                Logs.LogInfo("Start request settings app - https://tasks-backend.example/task/web/index.php/?r=settingsApp");
                var revisionDate = DateTime.Parse(AboutApp.BuildInfo().RevisionDate);

                var fields = new List<HttpContent>
                    {
                        new HttpContent("phoneId", GetIdPhone()),
                        new HttpContent("appVersion", AboutApp.BuildInfo().AppVersion),
                        new HttpContent("appBuild", AboutApp.BuildInfo().AppBuild),
                        new HttpContent("revision", AboutApp.BuildInfo().AppVersion + "." + AboutApp.BuildInfo().AppBuild),
                        new HttpContent("revisionDate", revisionDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
                        new HttpContent("language", Settings.Language)
                    };
                var res = await PostAsync<BaseServerResponce<SettingsApp>>("https://tasks-backend.example/task/web/index.php/?r=settingsApp", fields, true);
                // Settings are returned only for a successful response that carries data.
                // Otherwise the miss is logged and null is returned.
                if (res != null && res.Data != null && res.Success)
                {
                    var data = res.Data;
                    Logs.LogInfo($"Setting: IsSupportAppInnerCall={data.IsSupportAppInnerCall}, IsSupportAppFreeCall={data.IsSupportAppFreeCall}");
                    return res.Data;
                }
                else
                {
                    Logs.LogInfo("Setting is null");
                }
            }
            catch (Exception ex)
            {
                Logs.LogEx(ex, "RequrestServerService LoadSettingsApp is failed");
            }

            return null;
        }

        /// <summary>
        /// As async void, the caller cannot await this method or see a failure. The outer await
        /// only keeps the method running until the post finishes, and errors are caught and logged
        /// inside. The phone number is posted in the facebookID field.
        /// </summary>
        public async void SendVoipPush(string phoneNumber)
        {
            await Task.Run(async () =>
             {
                 try
                 {
                     var revisionDate = DateTime.Parse(AboutApp.BuildInfo().RevisionDate);

                     var fields = new List<HttpContent>
                        {
                            new HttpContent("facebookID", phoneNumber),
                            new HttpContent("phoneId", GetIdPhone()),
                            new HttpContent("appVersion", AboutApp.BuildInfo().AppVersion),
                            new HttpContent("appBuild", AboutApp.BuildInfo().AppBuild),
                            new HttpContent("revision", AboutApp.BuildInfo().AppVersion + "." + AboutApp.BuildInfo().AppBuild),
                            new HttpContent("revisionDate", revisionDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
                            new HttpContent("language", Settings.Language)
                        };
                     var res = await PostAsync<BaseServerResponce<string>>("https://tasks-backend.example/task/web/index.php/?r=voipPush", fields);
                     Logs.LogInfo($"Send Voip Push. Answer: success - {res?.Success}, Data - {res?.Data}");
                 }
                 catch (Exception ex)
                 {
                     Logs.LogEx(ex, "RequrestServerService SendVoipPush is failed");
                 }
             });
        }

        /// <summary>
        /// The response is deserialized into the caller's T. ret stays null when building the
        /// fields or posting throws, so callers must check for null.
        /// </summary>
        public async Task<T> GetHotelInfo<T>(int locationId, int hotelId) where T : class
        {
            return await Task.Run(async () =>
            {
                T ret = null;

                try
                {
                    var fields = new List<HttpContent>
                        {
                            new HttpContent("phoneId", GetIdPhone()),
                            new HttpContent("locationId", locationId.ToString()),
                            new HttpContent("hotelId", hotelId.ToString()),
                            new HttpContent("language", Settings.Language)
                        };
                    ret = await PostAsync<T>("https://tasks-backend.example/task/web/index.php/?r=getHotel", fields);
                }
                catch (Exception ex)
                {
                    Logs.LogEx(ex, "RequrestServerService GetHotelInfo is failed");
                }

                return ret;
            });
        }

        public async Task<T> GetDistanceHotel<T>(List<int> hotelIds) where T : class
        {
            return await Task.Run(async () =>
            {
                T ret = null;

                try
                {
                    // The whole id list goes as one JSON array string, so ids 3 and 7 are sent as
                    // [3,7] in the ids field, and an empty list is sent as [].
                    var hotelCount = JsonConvert.SerializeObject(hotelIds);
                    var fields = new List<HttpContent>
                        {
                            new HttpContent("phoneId", GetIdPhone()),
                            new HttpContent("ids", hotelCount)
                        };
                    ret = await PostAsync<T>("https://tasks-backend.example/task/web/index.php/?r=getDistanceHotels", fields);
                }
                catch (Exception ex)
                {
                    Logs.LogEx(ex, "RequrestServerService GetHotelInfo is failed");
                }

                return ret;
            });
        }
    }
}
