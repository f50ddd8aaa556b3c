/*
 * Answers a folder request from the file system. An empty path lists the logical drives, and any
 * other path lists the names of its direct subdirectories. The result is a response FolderAction
 * carrying the folder names. On any exception, a warning is logged and an error FolderAction with
 * the exception message is returned instead. Path and Operation are copied from the request in
 * both cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using NLog;

using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Common.Folders
{
    /// <summary>
    ///     Provides methods to work with batch file system <see cref="FolderAction"/> request.
    /// </summary>
    public static class FoldersHelper
    {
        /// <summary>
        /// Kept as a string so it can be passed to EndsWith(string).
        /// </summary>
        private static readonly string DirectorySeparator = Convert.ToString(Path.DirectorySeparatorChar);

        /// <summary>
        ///     Gets successful or error response of the specified request. 
        /// </summary>
        public static FolderAction GetFolders(FolderAction request, ILogger logger)
        {
            try
            {
                // ToArray runs the lazy iterator inside the try, so errors from the Directory
                // calls reach the catch instead of surfacing later at the caller.
                var subFolders = GetFolders(request.Path)
                    .ToArray();

                return CreateSuccessfulFolderAction(request, subFolders);
            }
            catch (Exception ex)
            {
                logger.Warn("[FoldersHelper] Error occurred on getting '{0}' subfolders. Details: {1}", request.Path, ex);

                return CreateErrorFolderAction(request, ex.Message);
            }
        }

        private static FolderAction CreateSuccessfulFolderAction(FolderAction request, string[] folders)
        {
            return new FolderAction
                   {
                       Type = "response",
                       Path = request.Path,
                       Operation = request.Operation,
                       Folders = folders
                   };
        }

        private static FolderAction CreateErrorFolderAction(FolderAction request, string errorMessage)
        {
            return new FolderAction
                   {
                       Type = "error",
                       Path = request.Path,
                       Operation = request.Operation,
                       Message = errorMessage
                   };
        }

        private static IEnumerable<string> GetFolders(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                var drives = Directory.GetLogicalDrives();

                for (var i = 0; i < drives.Length; i++)
                {
                    var drive = drives[i];
                    // Drops the trailing separator; for example, C:\ becomes C:.
                    yield return drive.Substring(0, drive.Length - 1);
                }

                yield break;
            }

            // A bare drive such as C: means the current directory on that drive, so the separator
            // is appended to list the drive's root: C: becomes C:\.
            if (!path.EndsWith(DirectorySeparator))
                path += DirectorySeparator;

            var directories = Directory.GetDirectories(path);

            for (var i = 0; i < directories.Length; i++)
            {
                var folder = directories[i];

                // Keeps only the last path segment; for example, C:\Data\Reports gives Reports.
                yield return folder.Substring(folder.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }
        }
    }
}
