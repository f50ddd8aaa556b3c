using System.Drawing.Printing;

namespace Solneto.Batch.Core.Helpers
{
  /// <summary>
  /// Source: http://support.microsoft.com/kb/322091/
  /// </summary>
  public interface IPrintHelper
  {
    /// <summary>
    /// Sends the file to printer.
    /// </summary>
    /// <param name="settings">The settings.</param>
    /// <param name="fileName">Name of the file.</param>
    void SendFileToPrinter(PrinterSettings settings, string fileName);
  }
}
