using Solneto.Batch.Common;
using Solneto.Batch.Common.PDF;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using WebSupergoo.ABCpdf10;
using WebSupergoo.ABCpdf10.Atoms;
using WebSupergoo.ABCpdf10.Objects;

namespace Solneto.Batch.AbcPdfHelper
{
    /// <summary>
    /// Wraps one ABCpdf Doc as an IPdfDoc and owns it: disposing this wrapper disposes the wrapped
    /// Doc.
    /// </summary>
    public sealed class AbcPdfDoc : IPdfDoc, IDisposable
    {
        // Use a string for the license key so it is easier for a 3rd party to replace it 
        private const string SecretLicenseKey = "<ENCRYPTED_LICENSE_KEY_BASE64>";

        /// <summary>
        /// The document data.
        /// </summary>
        public Stream Data
        {
            // The stream comes from the wrapped Doc, so read it before this wrapper is disposed.
            get { return _document.GetStream(); }
        }

        /// <summary>
        /// The number of pages in the PDF document.
        /// </summary>
        public int PageCount
        {
            get { return _document.PageCount; }
        }

        /// <summary>
        /// ABCpdf document being wrapped.
        /// Unfortunately, ABCpdf uses explicit implementation for page access, so we need direct access.
        /// </summary>
        public Doc Document
        {
            get { return _document; }
        }
        
        /// <summary>
        /// ABCpdf document being wrapped.
        /// </summary>
        private readonly Doc _document;

        /// <summary>
        /// Creates an ABCpdf PDF document.
        /// </summary>
        /// <param name="document">The document to wrap.</param>
        public AbcPdfDoc(Doc document)
        {
            Guard.ThrowOnNull(document, "document");
            _document = document;
        }

        /// <summary>
        /// Disposes the wrapped ABCpdf document.
        /// </summary>
        public void Dispose()
        {
            _document.Dispose();
        }

        /// <summary>
        /// Initializes the ABCpdf library, must be called before first use of ABCpdf library.
        /// </summary>
        /// <returns>Whether ABCpdf initialization succeeded or not.</returns>
        public static bool Init()
        {
            // The temp folder is prepared before the license is installed, so both are in place
            // before the first ABCpdf call.
            SafeTempDirectoryCheck();
            return SafeAbcPdfInit();
        }

        /// <summary>
        /// Initializes the ABCpdf library safe temp directory.
        /// ABCpdf will not automatically create this directory when not existing and subsequently fail.
        /// </summary>
        private static void SafeTempDirectoryCheck()
        {
            // Any failure here is swallowed. Init then goes on to install the license, and a temp
            // folder that still does not exist only surfaces later, when ABCpdf uses it.
            try
            {
                var tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Temp", "ABCPdf", "ABCGecko");
                if (!string.IsNullOrEmpty(tempPath) && !Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
            catch { }
        }

        /// <summary>
        /// Initializes the ABCpdf library, decoding the hard-coded license and passing it to ABCpdf.
        /// </summary>
        /// <returns>Whether ABCpdf initialization succeeded or not.</returns>
        private static bool SafeAbcPdfInit()
        {
            // Any failure, such as malformed Base64, a wrong key or IV, bad padding, or a rejected
            // license, is reported as false rather than thrown.
            try
            {
                // Hide license key retrieval (so ILspy, dot Peer, ... can't see the actual license key)
                var decryptor = Aes.Create().CreateDecryptor(
                    Convert.FromBase64String("<AES_KEY_BASE64>"),
                    Convert.FromBase64String("<AES_IV_BASE64>"));

                var encryptedLicenseKeyBytes = Convert.FromBase64String(SecretLicenseKey);
                var decryptedBytes = decryptor.TransformFinalBlock(encryptedLicenseKeyBytes, 0, encryptedLicenseKeyBytes.Length);
                // The decrypted bytes are read as ASCII, so the license text must be plain ASCII.
                var licenseKey = Encoding.ASCII.GetString(decryptedBytes);

                var result = XSettings.InstallLicense(licenseKey);
                return result;
            }
            catch
            {
                return false;
            }
        }
    }
}
