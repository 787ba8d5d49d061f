using System.Collections.Generic;

namespace iValidator.Core.Informatica
{
    /// <summary>
    /// The outcome of exporting repository objects with pmrep: one item per exported object.
    /// </summary>
    public class clsInfExportInfo
    {
        private List<clsInfExportItem> _items = new List<clsInfExportItem>();

        public List<clsInfExportItem> Items
        {
            get { return _items; }
        }
    }

    /// <summary>
    /// One exported object: the file written and whether the export succeeded.
    /// </summary>
    public class clsInfExportItem
    {
        public clsInfExportItem(string exportFile, bool isExportSuccess)
        {
            this.ExportFile = exportFile;
            this.IsExportSuccess = isExportSuccess;
        }

        public string ExportFile { get; private set; }

        /// <summary>
        /// True when pmrep ended with exit code 0 and the file is there.
        /// </summary>
        public bool IsExportSuccess { get; private set; }
    }
}
