/*
 * Contract for printing a named file with simple printer settings.
 */
using Solneto.Batch.Common.Models;

namespace Solneto.Workspace.BatchService.UserInteraction.Printer
{
    public interface IPrintService
    {
        void Print(SimplePrinterSettings simplePrinterSettings, string fileName);
    }
}
