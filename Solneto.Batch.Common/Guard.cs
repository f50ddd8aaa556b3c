namespace Solneto.Batch.Common
{
    using System;

    /// <summary>Guards arguments for invalid values.</summary>
    public static class Guard
    {
        /// <summary>
        /// Throws an "ArgumentNullException" if the specified argument is null, otherwise does nothing.
        /// </summary>
        /// <typeparam name="T">The type of the specified value.</typeparam>
        /// <param name="argument">The argument instance to check.</param>
        /// <param name="argumentName">Name of the argument.</param>
        public static void ThrowOnNull<T>(T argument, string argumentName)
            where T : class
        {
            // Reference check only, so a value type with a default value never reaches this test;
            // the class constraint keeps T a reference type.
            if (argument is null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        /// <summary>
        /// Throws an "ArgumentNullException" or "ArgumentException" if the specified argument is null or empty, otherwise does nothing.
        /// </summary>
        /// <param name="argument">The text argument to check.</param>
        /// <param name="argumentName">Name of the argument.</param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static void ThrowOnStringNullOrEmpty(string argument, string argumentName)
        {
            // The null case is split out so callers get ArgumentNullException for null and
            // ArgumentException only for an empty string.
            if (argument is null)
            {
                throw new ArgumentNullException(argumentName);
            }

            // Whitespace-only text passes this check; only a zero-length string is rejected.
            if (string.IsNullOrEmpty(argument))
            {
                throw new ArgumentException("The specified argument is an empty string.", argumentName);
            }
        }
    }
}
