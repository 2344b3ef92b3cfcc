/*
 * Collects Android device facts (OS, screen, memory, telephony, identifier) into a DeviceInfo. It
 * also exposes the model name, the Android ID and the process-wide HTTP connection limit.
 * GetDeviceInfo fills the fields in order inside one try block that catches only Java exceptions.
 * A failure there stops the filling and returns a partly filled object, while .NET exceptions
 * still propagate. The runtime memory reads have their own try, so a failure there still lets the
 * identifier be set.
 */
using System;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Android.Util;
using MvvmCrossLib.Helper;
using MvvmCrossLib.Helper.Logs;

namespace MvvmCrossLib.Droid.Helper {
    public class DeviceHelper : IDeviceHelper {
        public string DeviceName() {
            return Android.OS.Build.Model;
        }

        public DeviceInfo GetDeviceInfo() {
            DeviceInfo deviceInfo = new DeviceInfo();
            try {
                deviceInfo.OsVersion = Android.OS.Build.VERSION.Release;
                deviceInfo.TimeZone = Java.Util.TimeZone.Default.ID;
                deviceInfo.DeviceName = Build.Model;
                deviceInfo.Manufacturer = Build.Manufacturer;

                // The display metrics come from the application context, so they describe the
                // app's current display configuration.
                DisplayMetrics des = Android.App.Application.Context.Resources.DisplayMetrics;
                deviceInfo.WidthPixels = des.WidthPixels;
                deviceInfo.HeightPixels = des.HeightPixels;
                // Density-independent size is pixels divided by density. For example, 1080 px at
                // density 3.0 gives 360.
                deviceInfo.ScreenWidth = des.WidthPixels / des.Density;
                deviceInfo.ScreenHeight = des.HeightPixels / des.Density;
                deviceInfo.Scale = des.Density;
                // Physical size is pixels divided by the dots per inch on that axis. For example,
                // 1080 px at 420 dpi gives about 2.57 in.
                deviceInfo.WidthInches = deviceInfo.WidthPixels / des.Xdpi;
                deviceInfo.HeightInches = deviceInfo.HeightPixels / des.Ydpi;
                // The diagonal follows from Pythagoras. Widths of 2.57 in and 5.49 in give about
                // 6.06 in.
                deviceInfo.DiagonalInches = Math.Sqrt((deviceInfo.WidthInches * deviceInfo.WidthInches) + (deviceInfo.HeightInches * deviceInfo.HeightInches));
                deviceInfo.XDpi = des.Xdpi;
                deviceInfo.YDpi = des.Ydpi;
                // If the ActivityManager cannot be obtained, the two memory fields below receive
                // the values of a freshly constructed MemoryInfo.
                ActivityManager.MemoryInfo mi = new ActivityManager.MemoryInfo();
                ActivityManager activityManager = Android.App.Application.Context.GetSystemService(Context.ActivityService) as ActivityManager;
                if (activityManager != null) {
                    activityManager.GetMemoryInfo(mi);
                }
                // TotalMem is the device's total RAM, and AvailMem is the memory the system
                // reports as available. Both are in bytes.
                deviceInfo.TotalDeviceMemory = mi.TotalMem;
                deviceInfo.FreeAppMemory = mi.AvailMem;
                TelephonyManager telephonyManager = (TelephonyManager)Android.App.Application.Context.GetSystemService(Context.TelephonyService);
                deviceInfo.PhoneType = telephonyManager.PhoneType.ToString();
                deviceInfo.Operator = telephonyManager.NetworkOperatorName;
                deviceInfo.Brand = Build.Brand;
                deviceInfo.SoftwareVersion = "Android";

                try {
                    // These are the current and maximum heap sizes of this process's Java runtime.
                    // They are separate from the device-wide figures above.
                    Java.Lang.Runtime runtime = Java.Lang.Runtime.GetRuntime();

                    deviceInfo.TotalAppMemory = runtime.TotalMemory();
                    deviceInfo.MaxAppMemory = runtime.MaxMemory();
                } catch (Java.Lang.Exception ex) {
                    Logs.LogEx(ex, "DeviceHelper GetDeviceInfo GetRuntime is failed", false);
                }

                deviceInfo.Identifier = GetDeviceIdentifier();
            } catch (Java.Lang.Exception ex) {
                Logs.LogEx(ex, "DeviceHelper GetDeviceInfo is failed", false);
            }
            return deviceInfo;
        }
        /// <summary>
        /// DefaultConnectionLimit is process-wide and applies to all HTTP endpoints.
        /// </summary>
        public int GetConnectionLimit() {
            return ServicePointManager.DefaultConnectionLimit;
        }

        /// <summary>
        /// The new limit affects only connection points that are created after this call.
        /// </summary>
        public void SetConnectionLimit(int connectionLimit) {
            ServicePointManager.DefaultConnectionLimit = connectionLimit;
        }

        /// <summary>
        /// Returns the Settings.Secure ANDROID_ID, read through the application's ContentResolver,
        /// or an empty string when there is no application context.
        /// </summary>
        public string GetDeviceIdentifier() {
            if (Android.App.Application.Context != null) {
                return Android.Provider.Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
            } else {
                return "";
            }
        }

        public string GetTimeZone() {
            return "";
        }
    }
}
