/*
 * Builds a mapping or mapplet from its element: each INSTANCE child becomes a clsInfInstance,
 * which finds its ports through this object's folder and the same element, and each CONNECTOR
 * child becomes a clsInfConnector. Connectors keep instance names as written, and their
 * FromInstanceKey and ToInstanceKey upper-case them to match the Instances keys.
 */
using System.Collections.Generic;
using System.Xml;

namespace iValidator.Core.Informatica
{
    /// <summary>
    /// A MAPPING or a MAPPLET of a folder, with its instances and connectors.
    /// </summary>
    public class clsInfMapping
    {
        #region Fields

        private clsInfFolder _folder;
        private string _name;
        private bool _isMapplet;
        private Dictionary<string, clsInfInstance> _instances = new Dictionary<string, clsInfInstance>();
        private List<clsInfConnector> _connectors = new List<clsInfConnector>();

        #endregion Fields

        #region Constructors

        internal clsInfMapping(clsInfFolder folder, XmlElement mappingElement, bool isMapplet)
        {
            // Must be set before the instance loop, since each clsInfInstance constructor reads
            // mapping.Folder.FolderElement.
            _folder = folder;
            _name = mappingElement.GetAttribute("NAME");
            _isMapplet = isMapplet;

            foreach (XmlElement instanceElement in clsInfFolder.ChildElements(mappingElement, "INSTANCE"))
            {
                clsInfInstance instance = new clsInfInstance(this, mappingElement, instanceElement);
                // Names differing only in case share a key, e.g. "exp_a" and "EXP_A" both give
                // "EXP_A"; the first in export order is kept.
                if (!_instances.ContainsKey(instance.Key))
                {
                    _instances.Add(instance.Key, instance);
                }
            }
            // Connectors are not checked against Instances, so one naming an absent instance is
            // still kept.
            foreach (XmlElement connectorElement in clsInfFolder.ChildElements(mappingElement, "CONNECTOR"))
            {
                _connectors.Add(new clsInfConnector(connectorElement));
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>The name upper-cased, the key in Folder.Mappings or Folder.Mapplets.</summary>
        public string Key
        { get { return _name.ToUpper(); } }

        public string Name
        { get { return _name; } }

        /// <summary>True for a MAPPLET, false for a MAPPING.</summary>
        public bool IsMapplet
        { get { return _isMapplet; } }

        /// <summary>
        /// Reached through the folder, as a mapping stores no repository of its own.
        /// </summary>
        public clsInfRepository Repository
        { get { return _folder.Repository; } }

        public clsInfFolder Folder
        { get { return _folder; } }

        /// <summary>Instances by Key, in export order.</summary>
        public Dictionary<string, clsInfInstance> Instances
        { get { return _instances; } }

        /// <summary>Connectors in export order.</summary>
        public List<clsInfConnector> Connectors
        { get { return _connectors; } }

        #endregion Properties
    }
}
