using System.IO;
using System.Linq;

namespace Solneto.Batch.Core.Helpers
{
    /// <summary>
    /// Makes document names usable as file names.
    /// </summary>
    internal static class PathHelper
    {
        /// <summary>
        /// The platform's path length limit (MAX_PATH, including the terminating null).
        /// </summary>
        private const int MaxPath = 260;

        /// <summary>
        /// Removes the characters that are not allowed in a file name.
        /// </summary>
        internal static string RemoveInvalidFileNameChars(string fileName)
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            return new string((fileName ?? string.Empty).Where(c => !invalidChars.Contains(c)).ToArray());
        }

        /// <summary>
        /// Shortens the name, keeping its extension, so that the folder and the name together
        /// stay within the path length limit.
        /// </summary>
        internal static string TruncateTooLongFileName(string folder, string fileName)
        {
            var maxLength = MaxPath - Path.Combine(folder, "_").Length;
            if (fileName.Length <= maxLength)
                return fileName;

            var extension = Path.GetExtension(fileName);
            if (maxLength <= extension.Length)
                return fileName;

            return Path.GetFileNameWithoutExtension(fileName).Substring(0, maxLength - extension.Length) + extension;
        }
    }
}
