using System.Xml;

namespace iValidator.Core.Informatica
{
    /// <summary>
    /// One port of an instance, read from a SOURCEFIELD, TARGETFIELD or TRANSFORMFIELD. No
    /// property is ever null: a value the export does not have is empty.
    /// </summary>
    public class clsInfField
    {
        #region Fields

        private string _name;
        private string _portType;
        private string _fullDataType;
        private string _expression;
        private string _refField;
        private string _refSourceField;
        private string _outputGroup;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Reads a port element; portType is "SOURCE" or "TARGET" for source and target fields,
        /// "INPUT" or "OUTPUT" for mapplet ports, else the element's PORTTYPE.
        /// </summary>
        internal clsInfField(XmlElement fieldElement, string portType)
        {
            _name = fieldElement.GetAttribute("NAME");
            _portType = portType;
            _expression = fieldElement.GetAttribute("EXPRESSION");
            _refField = fieldElement.GetAttribute("REF_FIELD");
            _refSourceField = fieldElement.GetAttribute("REF_SOURCE_FIELD");
            _outputGroup = fieldElement.GetAttribute("GROUP");

            // e.g. "decimal" 10 2 gives "decimal(10,2)", "string" 20 0 gives "string(20)"
            string precision = fieldElement.GetAttribute("PRECISION");
            string scale = fieldElement.GetAttribute("SCALE");
            _fullDataType = fieldElement.GetAttribute("DATATYPE");
            if (precision.Length > 0 && precision != "0")
            {
                if (scale.Length > 0 && scale != "0")
                {
                    _fullDataType = string.Format("{0}({1},{2})", _fullDataType, precision, scale);
                }
                else
                {
                    _fullDataType = string.Format("{0}({1})", _fullDataType, precision);
                }
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>The port name upper-cased, the key in Instance.Fields.</summary>
        public string Key
        { get { return _name.ToUpper(); } }

        public string Name
        { get { return _name; } }

        /// <summary>The name after its group's name ("GROUP.NAME") when the port has a GROUP.</summary>
        public string FullName
        {
            get
            {
                if (_outputGroup.Length > 0)
                {
                    return string.Format("{0}.{1}", _outputGroup, _name);
                }
                return _name;
            }
        }

        /// <summary>e.g. "INPUT", "OUTPUT", "INPUT/OUTPUT", "VARIABLE", "LOOKUP", "SOURCE", "TARGET".</summary>
        public string PortType
        { get { return _portType; } }

        /// <summary>Datatype with precision and scale, e.g. "decimal(10,2)", "string(20)".</summary>
        public string FullDataType
        { get { return _fullDataType; } }

        /// <summary>The port's EXPRESSION.</summary>
        public string Expression
        { get { return _expression; } }

        /// <summary>
        /// The expression as the diagram shows it under the field: empty when it only names the
        /// port itself.
        /// </summary>
        public string DiagramExpression
        {
            get
            {
                if (_expression.Trim().ToUpper() == _name.ToUpper())
                {
                    return string.Empty;
                }
                return _expression;
            }
        }

        /// <summary>The port's REF_FIELD.</summary>
        public string RefField
        { get { return _refField; } }

        /// <summary>The port's REF_SOURCE_FIELD.</summary>
        public string RefSourceField
        { get { return _refSourceField; } }

        /// <summary>The port's GROUP.</summary>
        public string OutputGroup
        { get { return _outputGroup; } }

        #endregion Properties
    }
}
