using System.Xml;

namespace iValidator.Core.Informatica
{
    /// <summary>
    /// One CONNECTOR of a mapping or mapplet: a link from a port of one instance to a port of
    /// another.
    /// </summary>
    public class clsInfConnector
    {
        #region Fields

        private string _fromInstance;
        private string _fromField;
        private string _toInstance;
        private string _toField;

        #endregion Fields

        #region Constructors

        internal clsInfConnector(XmlElement connectorElement)
        {
            _fromInstance = connectorElement.GetAttribute("FROMINSTANCE");
            _fromField = connectorElement.GetAttribute("FROMFIELD");
            _toInstance = connectorElement.GetAttribute("TOINSTANCE");
            _toField = connectorElement.GetAttribute("TOFIELD");
        }

        #endregion Constructors

        #region Properties

        /// <summary>Instance name the link starts from, as in the export.</summary>
        public string FromInstance
        { get { return _fromInstance; } }

        /// <summary>Port name the link starts from, as in the export.</summary>
        public string FromField
        { get { return _fromField; } }

        /// <summary>Instance name the link ends at, as in the export.</summary>
        public string ToInstance
        { get { return _toInstance; } }

        /// <summary>Port name the link ends at, as in the export.</summary>
        public string ToField
        { get { return _toField; } }

        /// <summary>Key of the starting instance in Mapping.Instances.</summary>
        public string FromInstanceKey
        { get { return _fromInstance.ToUpper(); } }

        /// <summary>Key of the ending instance in Mapping.Instances.</summary>
        public string ToInstanceKey
        { get { return _toInstance.ToUpper(); } }

        #endregion Properties
    }
}
