/*
 * Forwards print jobs to the user interaction service's Print request. That request sends the file
 * path with serializable printer settings and throws if the other program answers with an error,
 * reports it closed, or does not confirm.
 */
using System.Drawing.Printing;
using Solneto.Batch.Common;
using Solneto.Batch.Core.UserInteraction;

namespace Solneto.Batch.Core.Helpers
{
    /// <summary>
    /// Sends files to the user's printer through the user interaction program.
    /// </summary>
    public sealed class PrintHelper : IPrintHelper
    {
        private readonly IUserInteractionService _userInteractionService;

        public PrintHelper(IUserInteractionService userInteractionService)
        {
            Guard.ThrowOnNull(userInteractionService, nameof(userInteractionService));
            _userInteractionService = userInteractionService;
        }

        public void SendFileToPrinter(PrinterSettings settings, string fileName)
        {
            _userInteractionService.Print(fileName, settings);
        }
    }
}
