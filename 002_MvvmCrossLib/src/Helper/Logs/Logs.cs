using System;
using Microsoft.Extensions.Logging;
using MvvmCross.IoC;

namespace MvvmCrossLib.Helper.Logs
{
    /// <summary>
    /// Writes through the ILoggerFactory the app registered, or to the error console before that.
    /// </summary>
    public static class Logs
    {
        public static void LogEx(this Exception ex, string message, bool isSendLog = true)
        {
            Write(LogLevel.Error, message, ex);
        }

        public static void LogInfo(string message, bool isSendLog = false)
        {
            Write(LogLevel.Information, message);
        }

        public static void LogWarning(string message, bool isSendLog = false)
        {
            Write(LogLevel.Warning, message);
        }

        public static void LogNavigation(string message, object parameter = null)
        {
            Write(LogLevel.Information, parameter == null ? message : message + ": " + parameter);
        }

        public static void LogStatistic(string title, string message)
        {
            Write(LogLevel.Information, title + Environment.NewLine + message);
        }

        private static void Write(LogLevel level, string message, Exception ex = null)
        {
            var ioc = MvxIoCProvider.Instance;
            if (ioc != null && ioc.CanResolve<ILoggerFactory>())
                ioc.Resolve<ILoggerFactory>().CreateLogger(nameof(Logs)).Log(level, ex, message);
            else
                Console.Error.WriteLine(level + ": " + message + (ex == null ? "" : Environment.NewLine + ex));
        }
    }
}
