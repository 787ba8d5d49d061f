// Stand-in for Visio: the collection of open documents.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// The open documents, found by the path they were opened with.
    /// </summary>
    public class Documents
    {
        private readonly Application _application;
        private readonly List<Document> _documents = new List<Document>();

        internal Documents(Application application)
        {
            _application = application;
        }

        public int Count
        {
            get { return _documents.Count; }
        }

        /// <summary>
        /// The open document whose path is the same string it was opened or saved with.
        /// </summary>
        public Document this[string NameOrIndex]
        {
            get
            {
                foreach (Document document in _documents)
                {
                    if (string.Equals(document.FullName, NameOrIndex, StringComparison.OrdinalIgnoreCase)) { return document; }
                }
                throw new COMException("Invalid document name.");
            }
        }

        /// <summary>
        /// Opens a stencil or drawing file; the stand-in ignores the flags (hidden, read-only).
        /// </summary>
        public Document OpenEx(string FileName, short Flags)
        {
            Document document = DocumentFile.Read(_application, FileName);
            _documents.Add(document);
            return document;
        }

        /// <summary>
        /// Reads a file written by Document.SaveAs into a new document of this collection.
        /// </summary>
        internal Document Load(string path)
        {
            Document document = OpenEx(path, 0);
            _application.OnChanged();
            return document;
        }

        internal void Add(Document document)
        {
            _documents.Add(document);
        }

        internal void Remove(Document document)
        {
            _documents.Remove(document);
        }
    }
}
