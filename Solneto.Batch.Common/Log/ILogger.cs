/*
 * A logging abstraction over a concrete logging library. Setup is called with the batch settings
 * and a minimum level, Info by default. Error and Warning accept a message, an exception, both, or
 * a format with arguments. Log takes the level as an argument, so the level can be chosen at run
 * time.
 */
using System;

using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Common.Log
{
    /// <summary>
    ///     Provides logging methods for client to implement in a way which is suits to
    ///     the required logging library or for testing purposes.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        ///     Performs basic logger setup using the specified batch settings.
        /// </summary>
        /// <param name="settings">
        ///     Represents an instance of <see cref="BatchSettings"/> filled with various application settings.
        /// </param>
        /// <param name="minLogLevel">
        ///     Provides description of what information that each log level trace
        /// </param>
        void Setup(BatchSettings settings, LogLevel minLogLevel = LogLevel.Info);

        void Error(string message);
        void Error(Exception exception);

        /// <summary>
        /// A call with a string and an Exception binds to this overload, not the params one,
        /// because an exact parameter match beats params expansion.
        /// </summary>
        void Error(string message, Exception exception);

        /// <summary>
        /// A call with a single string picks Error(string message) instead of this overload.
        /// </summary>
        void Error(string format, params object[] args);

        void Warning(string message);
        void Warning(Exception exception);

        void Warning(string message, Exception exception);

        void Warning(string format, params object[] args);

        /// <summary>
        /// Info, Trace and Debug have no exception overloads; use Log with a level to record an
        /// exception at these levels.
        /// </summary>
        void Info(string message);

        void Info(string format, params object[] args);

        void Trace(string message);

        void Trace(string format, params object[] args);

        void Debug(string message);

        void Debug(string format, params object[] args);

        /// <summary>
        ///     Logs the message using the specified log level.
        /// </summary>
        void Log(LogLevel level, string message);

        /// <summary>
        ///     Logs the exception using the specified log level.
        /// </summary>
        void Log(LogLevel level, Exception exception);

        /// <summary>
        ///     Logs the message and exception using the specified log level.
        /// </summary>
        void Log(LogLevel level, string message, Exception exception);

        /// <summary>
        ///     Logs the formatted message using the specified log level.
        /// </summary>
        void Log(LogLevel level, string format, params object[] args);
    }
}
