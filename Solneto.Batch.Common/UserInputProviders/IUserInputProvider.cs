/*
 * Asks the user for a save location or printer settings for a named file.
 */
using System.Drawing.Printing;

namespace Solneto.Batch.Common.UserInputProviders
{
    public interface IUserInputProvider
    {
        string PromptForLocation(string fileName);

        PrinterSettings PromptForPrint(string fileName);
    }
}
