using System.Collections.Generic;
using System.Xml;

namespace iValidator.Core.Informatica
{
    /// <summary>
    /// A REPOSITORY of an export, with its folders.
    /// </summary>
    public class clsInfRepository
    {
        #region Fields

        private string _name;
        private string _exportDate;
        private Dictionary<string, clsInfFolder> _folders = new Dictionary<string, clsInfFolder>();

        #endregion Fields

        #region Constructors

        internal clsInfRepository(XmlElement repositoryElement, string exportDate)
        {
            _name = repositoryElement.GetAttribute("NAME");
            _exportDate = exportDate;

            foreach (XmlElement folderElement in clsInfFolder.ChildElements(repositoryElement, "FOLDER"))
            {
                clsInfFolder folder = new clsInfFolder(this, folderElement);
                if (!_folders.ContainsKey(folder.Key))
                {
                    _folders.Add(folder.Key, folder);
                }
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>The name upper-cased, the key in File.Repositories.</summary>
        public string Key
        { get { return _name.ToUpper(); } }

        public string Name
        { get { return _name; } }

        /// <summary>CREATION_DATE of the POWERMART element, as the export writes it.</summary>
        public string ExportDate
        { get { return _exportDate; } }

        /// <summary>Folders by Key.</summary>
        public Dictionary<string, clsInfFolder> Folders
        { get { return _folders; } }

        #endregion Properties
    }
}
