using System;
using System.IO;
using Solneto.Batch.Common.Log;

namespace Solneto.Batch.Core.Helpers
{
    /// <summary>
    /// File operations that log failures instead of throwing them.
    /// </summary>
    internal static class FileHelper
    {
        /// <summary>
        /// Gets the size of the file in bytes; 0 when it cannot be read.
        /// </summary>
        internal static long GetFileSize(string path, ILogger logger)
        {
            try
            {
                return new FileInfo(path).Length;
            }
            catch (Exception e)
            {
                logger?.Warning("[GetFileSize] Can't get the size of the '{0}' file. Details: {1}", path, e);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the file if it exists.
        /// </summary>
        internal static void SafeFileRemove(string path, ILogger logger)
        {
            try
            {
                if (File.Exists(path))
                    File.Delete(path);
            }
            catch (Exception e)
            {
                logger?.Warning("[SafeFileRemove] Can't remove the '{0}' file. Details: {1}", path, e);
            }
        }
    }
}
