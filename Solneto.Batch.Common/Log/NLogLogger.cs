namespace Solneto.Batch.Common.Log
{
    using System;
    using System.IO;
    using System.Threading;
    using NLog;
    using NLog.Config;
    using NLog.Targets;
    using Solneto.Batch.Common.Models;

    /// <summary>Defines the logger object.</summary>
    public class NLogLogger : ILogger
    {
        private const string FileTargetName = "File";

        private string? _logDirectory;
        /// <summary>
        /// Volatile so a change made by Setup on one thread is seen by logging calls on other
        /// threads; logging starts on before any Setup.
        /// </summary>
        private volatile bool _loggerIsOn = true;

        /// <summary>Initializes a new instance of the <see cref="NLogLogger" /> class.</summary>
        public NLogLogger()
        {
            // A virtual CreateLogger is called from the constructor, so an override runs before
            // the subclass constructor body.
            _logger = CreateLogger();
        }

        /// <summary>
        /// Gets the name of the logger used by NLog.
        /// </summary>
        protected virtual string LoggerName => "FileLogger";

        /// <summary>
        /// Setups the log service with the specified setting argument.
        /// </summary>
        /// <param name="settings">Instance of <see cref="BatchSettings" />.</param>
        /// <param name="minLogLevel">The minimum log level.</param>
        /// <exception cref="ArgumentNullException">The specified settings argument.</exception>
        public void Setup(BatchSettings settings, LogLevel minLogLevel = LogLevel.Info)
        {
            Guard.ThrowOnNull(settings, nameof(settings));
            SetupImpl(settings, minLogLevel);
        }

        private readonly NLog.ILogger _logger;

        /// <summary>Logs a message at the error level.</summary>
        /// <param name="message">The message.</param>
        public void Error(string message)
        {
            Log(LogLevel.Error, message);
        }

        /// <summary>Logs the specified exception is level error.</summary>
        /// <param name="exception">The exception.</param>
        public void Error(Exception exception)
        {
            Log(LogLevel.Error, exception);
        }

        /// <summary>Logs a message and exception object at error level.</summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public void Error(string message, Exception exception)
        {
            Log(LogLevel.Error, message, exception);
        }

        /// <summary>Logs a message at error level.</summary>
        /// <param name="format">The format argument.</param>
        /// <param name="args">The args.</param>
        public void Error(string format, params object?[] args)
        {
            Log(LogLevel.Error, format, args);
        }

        /// <summary>Logs a message at warning level..</summary>
        /// <param name="message">The message.</param>
        public void Warning(string message)
        {
            Log(LogLevel.Warning, message);
        }

        /// <summary>Logs the specified exception at warning level..</summary>
        /// <param name="exception">The exception.</param>
        public void Warning(Exception exception)
        {
            Log(LogLevel.Warning, exception);
        }

        /// <summary>Logs a message and exception at warning level..</summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public void Warning(string message, Exception exception)
        {
            Log(LogLevel.Warning, message, exception);
        }

        /// <summary>Logs a message at warning level.</summary>
        /// <param name="format">The format argument.</param>
        /// <param name="args">The args.</param>
        public void Warning(string format, params object?[] args)
        {
            Log(LogLevel.Warning, format, args);
        }

        /// <summary>Logs a message at info level.</summary>
        /// <param name="message">The message.</param>
        public void Info(string message)
        {
            Log(LogLevel.Info, message);
        }

        /// <summary>Logs a message at info level.</summary>
        /// <param name="format">The format argument.</param>
        /// <param name="args">The args.</param>
        public void Info(string format, params object?[] args)
        {
            Log(LogLevel.Info, format, args);
        }

        /// <summary>Logs a message at trace level.</summary>
        /// <param name="message">The message.</param>
        public void Trace(string message)
        {
            Log(LogLevel.Trace, message);
        }

        /// <summary>Logs a message at trace level.</summary>
        /// <param name="format">The format argument.</param>
        /// <param name="args">The args.</param>
        public void Trace(string format, params object?[] args)
        {
            Log(LogLevel.Trace, format, args);
        }

        /// <summary>Logs a message at debug level.</summary>
        /// <param name="message">The message.</param>
        public void Debug(string message)
        {
            Log(LogLevel.Debug, message);
        }

        /// <summary>Logs a message at debug level.</summary>
        /// <param name="format">The format argument.</param>
        /// <param name="args">The args</param>
        public void Debug(string format, params object?[] args)
        {
            Log(LogLevel.Debug, format, args);
        }

        /// <summary>
        /// Logs a message at the specified level.
        /// </summary>
        /// <param name="level">The log level.</param>
        /// <param name="message">The message.</param>
        public void Log(LogLevel level, string message)
        {
            if (_loggerIsOn)
            {
                _logger.Log(Transform(level), message);
            }
        }

        /// <summary>
        /// Logs the specified exception at the specified level.
        /// </summary>
        /// <param name="level">The log level.</param>
        /// <param name="exception">The exception.</param>
        public void Log(LogLevel level, Exception exception)
        {
            if (_loggerIsOn)
            {
                _logger.Log<Exception>(Transform(level), exception);
            }
        }

        /// <summary>
        /// Logs a message and exception at the specified level.
        /// </summary>
        /// <param name="level">The log level.</param>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        public void Log(LogLevel level, string message, Exception exception)
        {
            if (_loggerIsOn)
            {
                _logger.Log(Transform(level), exception, message);
            }
        }

        /// <summary>
        /// Logs a message at the specified level.
        /// </summary>
        /// <param name="level">The log level.</param>
        /// <param name="format">The format argument.</param>
        /// <param name="args">The args.</param>
        public void Log(LogLevel level, string format, params object?[] args)
        {
            if (_loggerIsOn)
            {
                _logger.Log(Transform(level), format, args);
            }
        }

        /// <summary>Setups the log service with the specified setting argument.</summary>
        /// <param name="settings">Instance of <see cref="BatchSettings" />.</param>
        /// <param name="minLogLevel">The minimum log level.</param>
        /// <exception cref="ArgumentNullException">The specified settings argument.</exception>
        protected virtual void SetupImpl(BatchSettings settings, LogLevel minLogLevel)
        {
            // The on/off flag is updated before the early return below, so disabling takes effect
            // even when the directory is unchanged.
            _loggerIsOn = settings.EnableLogging;

            //// If the settings don't allow logging or if the log file directory
            //// has not been changed, do not proceed:
            if (!settings.EnableLogging ||
                string.Equals(Interlocked.Exchange(ref _logDirectory, settings.LogDirectory), settings.LogDirectory))
            {
                return;
            }

            //// Configures NLog logging object
            var logDirectory = settings.LogDirectory!;

            // A bare drive such as "C:" gets a separator appended, giving "C:\", so Path.Combine
            // builds a root path instead of one relative to that drive.
            if (logDirectory.EndsWith(Path.VolumeSeparatorChar.ToString()))
            {
                logDirectory = logDirectory + Path.DirectorySeparatorChar;
            }

            // An existing configuration is reused so targets set up elsewhere are kept; a new one
            // is created only if none exists.
            var logConfig = LogManager.Configuration ?? new LoggingConfiguration();
            var fileTarget = logConfig.FindTargetByName<FileTarget>(FileTargetName);

            // The target and its rule are created only once, so later Setup calls change only the
            // file paths and size and never the minimum level.
            if (fileTarget is null)
            {
                ConfigurationItemFactory.Default = new ConfigurationItemFactory(typeof(NLog.ILogger).Assembly);

                fileTarget = new FileTarget
                {
                    CreateDirs = true,
                    MaxArchiveFiles = 10,
                    ConcurrentWrites = true,
                    Layout = "[${longdate} | ${level:uppercase=true}] ${message} ${onexception:EXCEPTION OCCURRED\\:${exception:format=tostring}}"
                };

                logConfig.AddTarget(FileTargetName, fileTarget);
                logConfig.LoggingRules.Add(new LoggingRule("*", Transform(minLogLevel), fileTarget));
            }

            fileTarget.FileName = Path.Combine(logDirectory, "BatchEngine.txt");
            fileTarget.ArchiveFileName = Path.Combine(logDirectory, "BatchEngine.arc_{##}.txt");
            // With no maximum size set, -1 is used, which turns off size-based archiving.
            fileTarget.ArchiveAboveSize = settings.MaxLogSize ?? -1;

            // A newly built configuration is installed here; an existing one was changed in place.
            if (LogManager.Configuration is null)
            {
                LogManager.Configuration = logConfig;
            }

            if (!Directory.Exists(logDirectory))
            {
                Directory.CreateDirectory(logDirectory);
            }

            // Loggers that already exist, including the one made in the constructor, pick up the
            // new target only after this call.
            LogManager.ReconfigExistingLoggers();
        }

        /// <summary>Creates the logger.</summary>
        /// <returns>The logger instance to use</returns>
        protected virtual NLog.ILogger CreateLogger()
        {
            return LogManager.GetLogger(LoggerName);
        }

        private static NLog.LogLevel Transform(LogLevel level)
        {
            return level switch
            {
                LogLevel.Debug => NLog.LogLevel.Debug,
                LogLevel.Trace => NLog.LogLevel.Trace,
                LogLevel.Info => NLog.LogLevel.Info,
                LogLevel.Warning => NLog.LogLevel.Warn,
                LogLevel.Error => NLog.LogLevel.Error,
                _ => NLog.LogLevel.Off,
            };
        }
    }
}
