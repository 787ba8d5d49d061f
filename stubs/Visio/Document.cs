// Stand-in for Visio: a drawing or stencil document and its pages.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// Pages, masters, print settings and named solution XML of one document.
    /// </summary>
    public class Document
    {
        private readonly Application _application;
        private readonly Pages _pages;
        private readonly Masters _masters = new Masters();
        private readonly List<KeyValuePair<string, string>> _solutionXml = new List<KeyValuePair<string, string>>();
        private string _fullName;

        internal Document(Application application, string fullName)
        {
            _application = application;
            _fullName = fullName;
            _pages = new Pages(this);
            PrintPagesAcross = 1;
            PrintPagesDown = 1;
        }

        public Pages Pages
        {
            get { return _pages; }
        }

        public Masters Masters
        {
            get { return _masters; }
        }

        public bool PrintLandscape { get; set; }
        public bool PrintFitOnPages { get; set; }
        public int PrintPagesAcross { get; set; }
        public int PrintPagesDown { get; set; }

        /// <summary>
        /// Keeps the XML text under the name, replacing any earlier element of that name.
        /// </summary>
        public void set_SolutionXMLElement(string ElementName, string SolutionXML)
        {
            int index = _solutionXml.FindIndex(pair => pair.Key == ElementName);
            KeyValuePair<string, string> element = new KeyValuePair<string, string>(ElementName, SolutionXML);
            if (index < 0) { _solutionXml.Add(element); }
            else { _solutionXml[index] = element; }
        }

        /// <summary>
        /// The XML text kept under the name; throws when there is none.
        /// </summary>
        public string get_SolutionXMLElement(string ElementName)
        {
            int index = _solutionXml.FindIndex(pair => pair.Key == ElementName);
            if (index < 0) { throw new KeyNotFoundException(ElementName); }
            return _solutionXml[index].Value;
        }

        public bool get_SolutionXMLElementExists(string ElementName)
        {
            return _solutionXml.Exists(pair => pair.Key == ElementName);
        }

        /// <summary>
        /// Writes the whole document to the file in the stand-in's XML form.
        /// </summary>
        public void SaveAs(string FileName)
        {
            DocumentFile.Write(this, FileName);
            _fullName = FileName;
        }

        public void Close()
        {
            _application.Documents.Remove(this);
            _application.OnChanged();
        }

        internal Application Application
        {
            get { return _application; }
        }

        internal string FullName
        {
            get { return _fullName; }
        }

        internal IEnumerable<KeyValuePair<string, string>> SolutionXmlElements
        {
            get { return _solutionXml; }
        }
    }

    /// <summary>
    /// The pages of a document, 1-based.
    /// </summary>
    public class Pages
    {
        private readonly Document _document;
        private readonly List<Page> _pages = new List<Page>();

        internal Pages(Document document)
        {
            _document = document;
        }

        public int Count
        {
            get { return _pages.Count; }
        }

        public Page this[int Index]
        {
            get { return _pages[Index - 1]; }
        }

        internal IEnumerable<Page> Items
        {
            get { return _pages; }
        }

        /// <summary>
        /// Adds an empty 8.5 x 11 inch page.
        /// </summary>
        internal Page AddEmptyPage()
        {
            Page page = new Page(_document, string.Format("Page-{0}", _pages.Count + 1));
            _pages.Add(page);
            return page;
        }

        internal void Remove(Page page)
        {
            _pages.Remove(page);
        }
    }
}
