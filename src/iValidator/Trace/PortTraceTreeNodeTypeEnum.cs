namespace iValidator.Trace
{
    // The tree node types
    public enum PortTraceTreeNodeTypeEnum
    {
        /// <summary>
        /// Order matters if values are stored or compared numerically: Instance is 0 and Field is
        /// 1.
        /// </summary>
        Instance,
        Field
    }
}
