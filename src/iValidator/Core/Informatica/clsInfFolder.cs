using System.Collections.Generic;
using System.Xml;

namespace iValidator.Core.Informatica
{
    /// <summary>
    /// A FOLDER of a repository, with its mappings and mapplets.
    /// </summary>
    public class clsInfFolder
    {
        #region Fields

        private clsInfRepository _repository;
        private XmlElement _folderElement;
        private string _name;
        private Dictionary<string, clsInfMapping> _mappings = new Dictionary<string, clsInfMapping>();
        private Dictionary<string, clsInfMapping> _mapplets = new Dictionary<string, clsInfMapping>();

        #endregion Fields

        #region Constructors

        internal clsInfFolder(clsInfRepository repository, XmlElement folderElement)
        {
            _repository = repository;
            _folderElement = folderElement;
            _name = folderElement.GetAttribute("NAME");

            foreach (XmlElement mappletElement in ChildElements(folderElement, "MAPPLET"))
            {
                clsInfMapping mapplet = new clsInfMapping(this, mappletElement, true);
                if (!_mapplets.ContainsKey(mapplet.Key))
                {
                    _mapplets.Add(mapplet.Key, mapplet);
                }
            }
            foreach (XmlElement mappingElement in ChildElements(folderElement, "MAPPING"))
            {
                clsInfMapping mapping = new clsInfMapping(this, mappingElement, false);
                if (!_mappings.ContainsKey(mapping.Key))
                {
                    _mappings.Add(mapping.Key, mapping);
                }
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>The name upper-cased, the key in Repository.Folders.</summary>
        public string Key
        { get { return _name.ToUpper(); } }

        public string Name
        { get { return _name; } }

        public clsInfRepository Repository
        { get { return _repository; } }

        /// <summary>Mappings by Key.</summary>
        public Dictionary<string, clsInfMapping> Mappings
        { get { return _mappings; } }

        /// <summary>Mapplets by Key.</summary>
        public Dictionary<string, clsInfMapping> Mapplets
        { get { return _mapplets; } }

        /// <summary>The FOLDER element, where instances find their sources, targets and mapplets.</summary>
        internal XmlElement FolderElement
        { get { return _folderElement; } }

        #endregion Properties

        #region Methods

        /// <summary>The child elements of parent with the given element name, in export order.</summary>
        internal static IEnumerable<XmlElement> ChildElements(XmlElement parent, string elementName)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.Name == elementName)
                {
                    yield return (XmlElement)node;
                }
            }
        }

        /// <summary>The first child element of parent with the given element name and NAME, or null.</summary>
        internal static XmlElement FindChild(XmlElement parent, string elementName, string name)
        {
            foreach (XmlElement child in ChildElements(parent, elementName))
            {
                if (child.GetAttribute("NAME") == name) { return child; }
            }
            return null;
        }

        #endregion Methods
    }
}
