using System.Collections.Generic;
using System.Xml;

namespace iValidator.Core.Informatica
{
    /// <summary>
    /// One INSTANCE of a mapping or mapplet, with the ports of the object it is an instance of.
    /// </summary>
    public class clsInfInstance
    {
        #region Fields

        private clsInfMapping _mapping;
        private string _name;
        private TransformationTypeEnum _transformationType;
        private string _typeAbbreviation;
        private Dictionary<string, clsInfField> _fields = new Dictionary<string, clsInfField>();

        /// <summary>Short tags by export type, as the port dialog shows them: "(EXP) name".</summary>
        private static readonly Dictionary<string, string> _abbreviations = new Dictionary<string, string>
        {
            { "Source Definition", "SRC" },
            { "Target Definition", "TGT" },
            { "Source Qualifier", "SQ" },
            { "Expression", "EXP" },
            { "Lookup Procedure", "LKP" },
            { "Aggregator", "AGG" },
            { "Filter", "FIL" },
            { "Sorter", "SRT" },
            { "Rank", "RNK" },
            { "Normalizer", "NRM" },
            { "Router", "RTR" },
            { "Joiner", "JNR" },
            { "Sequence", "SEQ" },
            { "Update Strategy", "UPD" },
            { "Stored Procedure", "SP" },
            { "Mapplet", "MPLT" },
            { "Input Transformation", "IN" },
            { "Output Transformation", "OUT" }
        };

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Reads an INSTANCE element and takes its ports from its definition: the folder's SOURCE
        /// or TARGET, the TRANSFORMATION of the mapping (or of the folder when reusable), or the
        /// Input and Output transformations of the folder's MAPPLET.
        /// </summary>
        internal clsInfInstance(clsInfMapping mapping, XmlElement mappingElement, XmlElement instanceElement)
        {
            _mapping = mapping;
            _name = instanceElement.GetAttribute("NAME");

            string definitionName = instanceElement.GetAttribute("TRANSFORMATION_NAME");
            XmlElement definition = null;
            switch (instanceElement.GetAttribute("TYPE"))
            {
                case "SOURCE":
                    // Sources of different databases may share a name, so DBDNAME tells them apart.
                    string dbdName = instanceElement.GetAttribute("DBDNAME");
                    foreach (XmlElement source in clsInfFolder.ChildElements(mapping.Folder.FolderElement, "SOURCE"))
                    {
                        if (source.GetAttribute("NAME") == definitionName &&
                            (dbdName.Length == 0 || source.GetAttribute("DBDNAME") == dbdName))
                        {
                            definition = source;
                            break;
                        }
                    }
                    usrAddFields(definition, "SOURCEFIELD", "SOURCE");
                    break;
                case "TARGET":
                    definition = clsInfFolder.FindChild(mapping.Folder.FolderElement, "TARGET", definitionName);
                    usrAddFields(definition, "TARGETFIELD", "TARGET");
                    break;
                case "TRANSFORMATION":
                    // A reusable transformation is defined in the folder, any other in the mapping.
                    XmlElement first = mappingElement;
                    XmlElement second = mapping.Folder.FolderElement;
                    if (instanceElement.GetAttribute("REUSABLE") == "YES")
                    {
                        first = mapping.Folder.FolderElement;
                        second = mappingElement;
                    }
                    definition = clsInfFolder.FindChild(first, "TRANSFORMATION", definitionName)
                        ?? clsInfFolder.FindChild(second, "TRANSFORMATION", definitionName);
                    usrAddFields(definition, "TRANSFORMFIELD", null);
                    break;
                case "MAPPLET":
                    definition = clsInfFolder.FindChild(mapping.Folder.FolderElement, "MAPPLET", definitionName);
                    if (definition != null)
                    {
                        foreach (XmlElement transformation in clsInfFolder.ChildElements(definition, "TRANSFORMATION"))
                        {
                            if (transformation.GetAttribute("TYPE") == "Input Transformation")
                            {
                                usrAddFields(transformation, "TRANSFORMFIELD", "INPUT");
                            }
                            else if (transformation.GetAttribute("TYPE") == "Output Transformation")
                            {
                                usrAddFields(transformation, "TRANSFORMFIELD", "OUTPUT");
                            }
                        }
                    }
                    break;
            }

            string exportType = instanceElement.GetAttribute("TRANSFORMATION_TYPE");
            string templateName = definition == null ? string.Empty : definition.GetAttribute("TEMPLATENAME");
            _transformationType = usrTransformationType(exportType, templateName);

            switch (_transformationType)
            {
                case TransformationTypeEnum.UnionTransformation:
                    _typeAbbreviation = "UN";
                    break;
                case TransformationTypeEnum.JavaTransformation:
                    _typeAbbreviation = "JTX";
                    break;
                case TransformationTypeEnum.SqlTransformation:
                    _typeAbbreviation = "SQL";
                    break;
                default:
                    if (!_abbreviations.TryGetValue(exportType, out _typeAbbreviation))
                    {
                        // Other types are tagged with their initials, e.g. "Transaction Control" "TC".
                        _typeAbbreviation = string.Empty;
                        foreach (string word in exportType.Split(' '))
                        {
                            if (word.Length > 0) { _typeAbbreviation += char.ToUpper(word[0]); }
                        }
                    }
                    break;
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>The instance name upper-cased, the key in Mapping.Instances.</summary>
        public string Key
        { get { return _name.ToUpper(); } }

        public string Name
        { get { return _name; } }

        public TransformationTypeEnum TransformationType
        { get { return _transformationType; } }

        /// <summary>Short type tag, e.g. "SQ", "EXP", "LKP", "MPLT".</summary>
        public string TypeAbbreviation
        { get { return _typeAbbreviation; } }

        public clsInfRepository Repository
        { get { return _mapping.Repository; } }

        public clsInfFolder Folder
        { get { return _mapping.Folder; } }

        public clsInfMapping Mapping
        { get { return _mapping; } }

        /// <summary>Ports by field Key, in export order.</summary>
        public Dictionary<string, clsInfField> Fields
        { get { return _fields; } }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds the port elements of a definition; portType null takes each port's PORTTYPE. A
        /// missing definition adds nothing, and a name already present keeps its first port.
        /// </summary>
        private void usrAddFields(XmlElement definition, string fieldElementName, string portType)
        {
            if (definition == null) { return; }
            foreach (XmlElement fieldElement in clsInfFolder.ChildElements(definition, fieldElementName))
            {
                clsInfField field = new clsInfField(fieldElement, portType ?? fieldElement.GetAttribute("PORTTYPE"));
                if (!_fields.ContainsKey(field.Key))
                {
                    _fields.Add(field.Key, field);
                }
            }
        }

        /// <summary>
        /// Maps the export's TRANSFORMATION_TYPE (and, for a custom transformation, its template)
        /// to the value the port rules and diagram colours are written for.
        /// </summary>
        private static TransformationTypeEnum usrTransformationType(string exportType, string templateName)
        {
            switch (exportType)
            {
                case "Source Definition": return TransformationTypeEnum.SourceDefinition;
                case "Target Definition": return TransformationTypeEnum.Target;
                case "Mapplet": return TransformationTypeEnum.Mapplet;
                case "Source Qualifier": return TransformationTypeEnum.Source_Qualifier;
                case "Expression": return TransformationTypeEnum.ExpressionTransformation;
                case "Sorter": return TransformationTypeEnum.SortTransformation;
                case "Lookup Procedure": return TransformationTypeEnum.LookupTransformation;
                case "SQL": return TransformationTypeEnum.SqlTransformation;
                case "Normalizer": return TransformationTypeEnum.NormalizerTransformation1;
                case "Rank": return TransformationTypeEnum.RankTransformation;
                case "Aggregator": return TransformationTypeEnum.AggregatorTransformation;
                case "Filter": return TransformationTypeEnum.FilterTransformation;
                case "Java": return TransformationTypeEnum.JavaTransformation;
                case "Custom Transformation":
                    // Union, Java and SQL transformations are custom transformations told apart by
                    // their template, e.g. TEMPLATENAME "Union Transformation".
                    string template = templateName.ToUpper();
                    if (template.Contains("UNION")) { return TransformationTypeEnum.UnionTransformation; }
                    if (template.Contains("JAVA")) { return TransformationTypeEnum.JavaTransformation; }
                    if (template.Contains("SQL")) { return TransformationTypeEnum.SqlTransformation; }
                    return TransformationTypeEnum.UnknownTransformType;
                default: return TransformationTypeEnum.UnknownTransformType;
            }
        }

        #endregion Methods
    }
}
