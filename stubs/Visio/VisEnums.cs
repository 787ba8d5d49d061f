// Stand-in for Visio: the enumerations the port trace passes to the Visio object model.
namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// Flags for Documents.OpenEx; they can be added together.
    /// </summary>
    public enum VisOpenSaveArgs
    {
        visOpenRO = 2,
        visOpenHidden = 64
    }

    /// <summary>
    /// Commands for Application.DoCmd; the stand-in's own values.
    /// </summary>
    public enum VisUICmds
    {
        visCmdFullPage = 1,
        visCtrlKeyZoomIn = 2,
        visCtrlKeyZoomOut = 3
    }

    /// <summary>
    /// Cell indices for Characters.set_CharProps.
    /// </summary>
    public enum VisCellIndices
    {
        visCharacterStyle = 2
    }

    /// <summary>
    /// Cell values; visSelModeSkipSuper in a group's SelectMode cell lets clicks reach its
    /// sub-shapes.
    /// </summary>
    public enum VisCellVals
    {
        visSelModeSkipSuper = 256
    }
}
