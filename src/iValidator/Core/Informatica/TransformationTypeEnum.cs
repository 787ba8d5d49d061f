namespace iValidator.Core.Informatica
{
    /// <summary>
    /// Kind of a mapping instance. The port rules of frmSelectPort and the fill colours of the
    /// diagram are written against these values.
    /// </summary>
    /// <remarks>
    /// The reader gives an instance one of: SourceDefinition, Target, Mapplet, Source_Qualifier,
    /// ExpressionTransformation, SortTransformation, LookupTransformation, SqlTransformation,
    /// NormalizerTransformation1, RankTransformation, AggregatorTransformation,
    /// FilterTransformation, UnionTransformation, JavaTransformation or UnknownTransformType.
    /// No export type is given Source, SqlQuery, SourceQualifier, Normalizer, Target_Definition,
    /// NormalizerTransformation, MaplettInstance or Rank; they are kept because the callers name
    /// them.
    /// </remarks>
    public enum TransformationTypeEnum
    {
        /// <summary>"Source Definition".</summary>
        SourceDefinition,
        /// <summary>"Source Qualifier".</summary>
        Source_Qualifier,
        /// <summary>No export type is given this value.</summary>
        Normalizer,
        /// <summary>No export type is given this value ("Target Definition" is Target).</summary>
        Target_Definition,
        /// <summary>"Mapplet" (an instance of a mapplet inside a mapping).</summary>
        Mapplet,
        /// <summary>"Target Definition".</summary>
        Target,
        /// <summary>No export type is given this value.</summary>
        Source,
        /// <summary>No export type is given this value.</summary>
        SqlQuery,
        /// <summary>No export type is given this value.</summary>
        SourceQualifier,
        /// <summary>"Custom Transformation" built on the union template.</summary>
        UnionTransformation,
        /// <summary>"Java", or a "Custom Transformation" built on the Java template.</summary>
        JavaTransformation,
        /// <summary>No export type is given this value.</summary>
        NormalizerTransformation,
        /// <summary>No export type is given this value.</summary>
        MaplettInstance,
        /// <summary>Any export type not listed here, e.g. "Router", "Joiner".</summary>
        UnknownTransformType,
        /// <summary>"Lookup Procedure".</summary>
        LookupTransformation,
        /// <summary>"Expression".</summary>
        ExpressionTransformation,
        /// <summary>"Sorter".</summary>
        SortTransformation,
        /// <summary>"SQL", or a "Custom Transformation" built on the SQL template.</summary>
        SqlTransformation,
        /// <summary>"Normalizer".</summary>
        NormalizerTransformation1,
        /// <summary>No export type is given this value ("Rank" is RankTransformation).</summary>
        Rank,
        /// <summary>"Rank".</summary>
        RankTransformation,
        /// <summary>"Aggregator".</summary>
        AggregatorTransformation,
        /// <summary>"Filter".</summary>
        FilterTransformation
    }
}
