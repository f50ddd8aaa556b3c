namespace Solneto.Batch.Common.Log
{
    /// <summary>
    ///     Provides description of what information that each log level trace.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        ///     Off (maximum logging level)
        /// </summary>
        None = 0,

        /// <summary>
        ///     General information (only recommended in Debug)
        /// </summary>
        Info = 1,

        /// <summary>
        ///     Warnings (recommended for Production)
        /// </summary>
        Warning = 2,

        /// <summary>
        ///     Error condition which is not errors/fatal (recommended for Production)
        /// </summary>
        Error = 3,

        /// <summary>
        ///     Non critical messages to trace problems (not recommended for Production)
        /// </summary>
        Debug = 4,

        /// <summary>
        ///     Highly detailed messages (not recommended for Production)
        /// </summary>
        Trace = 5
    }
}
