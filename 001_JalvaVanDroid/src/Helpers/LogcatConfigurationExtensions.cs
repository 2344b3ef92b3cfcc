/*
 * Adds a Logcat sink to Serilog. Both extension overloads register a LogcatSink; the first builds
 * a MessageTemplateTextFormatter from an output template, and the second takes a formatter that is
 * already built. The sink drops events below its minimum level, formats each remaining event into
 * a string, and writes it to Android's log under the given tag, with the Android call chosen by
 * level.
 */
using System;
using System.IO;
using Android.Util;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Formatting.Display;
using Log = Android.Util.Log;

namespace JalvaVan.Droid.Helpers
{
    public static class LogcatConfigurationExtensions
    {
        /// <summary>
        /// Renders the message with the :lj format (strings as literals, structured values as
        /// JSON), followed by a new line and any exception.
        /// </summary>
        const string DefaultConsoleOutputTemplate =
            "{Message:lj}{NewLine}{Exception}";

        public static LoggerConfiguration Logcat(
            this LoggerSinkConfiguration sinkConfiguration,
            string tag,
            LogEventLevel restrictedToMinimumLevel = LogEventLevel.Verbose,
            string outputTemplate = DefaultConsoleOutputTemplate,
            IFormatProvider formatProvider = null)
        {
            if (sinkConfiguration == null) throw new ArgumentNullException(nameof(sinkConfiguration));
            if (outputTemplate == null) throw new ArgumentNullException(nameof(outputTemplate));

            var formatter = new MessageTemplateTextFormatter(outputTemplate, formatProvider);
            // The sink is registered at Verbose, so every event reaches LogcatSink and its own
            // restrictedToMinimumLevel does the filtering.
            return sinkConfiguration.Sink(new LogcatSink(tag, formatter, restrictedToMinimumLevel), LogEventLevel.Verbose);
        }

        /// <summary>
        /// Takes a ready-made formatter; syncRoot is accepted but not passed to the sink.
        /// </summary>
        public static LoggerConfiguration Logcat(
            this LoggerSinkConfiguration sinkConfiguration,
            string tag,
            ITextFormatter formatter,
            LogEventLevel restrictedToMinimumLevel = LogEventLevel.Verbose,
            object syncRoot = null
        )
        {
            if (sinkConfiguration == null) throw new ArgumentNullException(nameof(sinkConfiguration));
            if (formatter == null) throw new ArgumentNullException(nameof(formatter));

            return sinkConfiguration.Sink(new LogcatSink(tag, formatter, restrictedToMinimumLevel), LogEventLevel.Verbose);
        }
    }

    class LogcatSink : ILogEventSink
    {
        private readonly string _tag;
        private readonly ITextFormatter _formatter;
        private readonly LogEventLevel _restrictedToMinimumLevel;

        public LogcatSink(
            string tag,
            ITextFormatter formatter,
            LogEventLevel restrictedToMinimumLevel)
        {
            // A null tag throws here; the formatter is not checked in this constructor, but both
            // extension methods reject null before constructing the sink.
            _tag = tag ?? throw new ArgumentNullException(nameof(tag));
            _formatter = formatter;
            _restrictedToMinimumLevel = restrictedToMinimumLevel;
        }

        public void Emit(LogEvent logEvent)
        {
            // For example, with Information as the minimum, a Debug event returns here without
            // being formatted.
            if (logEvent.Level < _restrictedToMinimumLevel)
                return;

            using (var writer = new StringWriter())
            {
                _formatter.Format(logEvent, writer);
                var message = writer.ToString();

                // Each Serilog level maps to the Android log call of the same severity.
                switch (logEvent.Level)
                {
                    case LogEventLevel.Verbose:
                        Log.Verbose(_tag, message);
                        break;
                    case LogEventLevel.Debug:
                        Log.Debug(_tag, message);
                        break;
                    case LogEventLevel.Information:
                        Log.Info(_tag, message);
                        break;
                    case LogEventLevel.Warning:
                        Log.Warn(_tag, message);
                        break;
                    case LogEventLevel.Error:
                        Log.Error(_tag, message);
                        break;
                    // Fatal has no separate case of its own and is written with Log.Error, like
                    // Error.
                    case LogEventLevel.Fatal:
                        Log.Error(_tag, message);
                        break;
                }
            }
        }
    }
}
