// Stand-in for the object classes of the commercial ABCpdf 10 library
// (WebSupergoo.ABCpdf10.Objects): the document catalog's embedded files (the /Names /EmbeddedFiles
// name tree), read through PDFsharp.
using System.Collections.Generic;
using PdfSharp.Pdf;

namespace WebSupergoo.ABCpdf10.Objects
{
    public class ObjectSoup
    {
        private readonly Doc _doc;

        internal ObjectSoup(Doc doc)
        {
            _doc = doc;
        }

        public Catalog Catalog
        {
            get { return new Catalog(_doc.Pdf.Internals.Catalog); }
        }
    }

    public class Catalog
    {
        private readonly PdfDictionary _catalog;

        internal Catalog(PdfDictionary catalog)
        {
            _catalog = catalog;
        }

        /// <summary>The embedded files by their name in the name tree; null when the catalog has none.</summary>
        public Dictionary<string, FileSpecification> GetEmbeddedFiles()
        {
            var tree = _catalog.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/EmbeddedFiles");
            if (tree == null)
            {
                return null;
            }
            var files = new Dictionary<string, FileSpecification>();
            AddNames(tree, files);
            return files;
        }

        private static void AddNames(PdfDictionary node, Dictionary<string, FileSpecification> files)
        {
            var names = node.Elements.GetArray("/Names");
            for (int i = 0; names != null && i + 1 < names.Elements.Count; i += 2)
            {
                var fileSpec = names.Elements.GetDictionary(i + 1);
                if (fileSpec != null)
                {
                    files[names.Elements.GetString(i)] = new FileSpecification(fileSpec);
                }
            }
            var kids = node.Elements.GetArray("/Kids");
            for (int i = 0; kids != null && i < kids.Elements.Count; i++)
            {
                AddNames(kids.Elements.GetDictionary(i), files);
            }
        }
    }

    public class FileSpecification
    {
        private readonly PdfDictionary _fileSpec;

        internal FileSpecification(PdfDictionary fileSpec)
        {
            _fileSpec = fileSpec;
        }

        /// <summary>The file name (/F).</summary>
        public string Uri
        {
            get { return _fileSpec.Elements.GetString("/F"); }
        }

        /// <summary>The embedded file stream (/EF /F), or null.</summary>
        public EmbeddedFile EmbeddedFile
        {
            get
            {
                var stream = _fileSpec.Elements.GetDictionary("/EF")?.Elements.GetDictionary("/F");
                return stream?.Stream == null ? null : new EmbeddedFile(stream);
            }
        }
    }

    public class EmbeddedFile
    {
        private readonly PdfDictionary _stream;

        internal EmbeddedFile(PdfDictionary stream)
        {
            _stream = stream;
        }

        /// <summary>The MIME type (/Subtype) without the leading slash.</summary>
        public string Subtype
        {
            get { return _stream.Elements.GetName("/Subtype").TrimStart('/'); }
        }

        /// <summary>Decodes the stream in place; false when its filter is not Flate or LZW.</summary>
        public bool Decompress()
        {
            return !_stream.Elements.ContainsKey("/Filter") || _stream.Stream.TryUncompress();
        }

        public byte[] GetData()
        {
            return _stream.Stream.Value;
        }
    }
}
