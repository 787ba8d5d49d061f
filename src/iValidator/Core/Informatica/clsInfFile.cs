using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace iValidator.Core.Informatica
{
    /// <summary>
    /// An export file read into repositories, folders, mappings, mapplets, instances, ports and
    /// connectors. The DOCTYPE of an export names powrmart.dtd, which is neither fetched nor
    /// validated against.
    /// </summary>
    public class clsInfFile
    {
        #region Fields

        private string _file;
        private Dictionary<string, clsInfRepository> _repositories = new Dictionary<string, clsInfRepository>();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Reads an export file, in the encoding its XML declaration names.
        /// </summary>
        public clsInfFile(string file)
        {
            _file = file;
            using (XmlReader reader = XmlReader.Create(file, usrReaderSettings()))
            {
                usrLoad(reader);
            }
        }

        /// <summary>
        /// Reads export text, e.g. the header and POWERMART element a diagram stored. File is
        /// empty. The encoding in the text's XML declaration plays no part, the text being read
        /// as characters.
        /// </summary>
        public clsInfFile(StringBuilder xml)
        {
            _file = string.Empty;
            using (XmlReader reader = XmlReader.Create(new StringReader(xml.ToString()), usrReaderSettings()))
            {
                usrLoad(reader);
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>The path given to the constructor.</summary>
        public string File
        { get { return _file; } }

        /// <summary>Repositories by Key.</summary>
        public Dictionary<string, clsInfRepository> Repositories
        { get { return _repositories; } }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The DOCTYPE is skipped, so the DTD is neither fetched nor validated against.
        /// </summary>
        private static XmlReaderSettings usrReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            return settings;
        }

        private void usrLoad(XmlReader reader)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(reader);

            XmlElement powermart = document.DocumentElement;
            string exportDate = powermart.GetAttribute("CREATION_DATE");
            foreach (XmlElement repositoryElement in clsInfFolder.ChildElements(powermart, "REPOSITORY"))
            {
                clsInfRepository repository = new clsInfRepository(repositoryElement, exportDate);
                if (!_repositories.ContainsKey(repository.Key))
                {
                    _repositories.Add(repository.Key, repository);
                }
            }
        }

        #endregion Methods
    }
}
