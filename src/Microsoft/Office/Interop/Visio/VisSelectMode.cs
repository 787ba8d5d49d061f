/*
 * Lists the iteration modes that CreateSelection accepts, each one a distinct single bit.
 */
namespace Microsoft.Office.Interop.Visio
{
    [System.Runtime.InteropServices.Guid("000D0C2F-0000-0000-C000-000000000046"), System.Runtime.InteropServices.TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.VisSelectMode")]
    public enum VisSelectMode
    {
        /// <summary>
        /// The default IterationMode when CreateSelection's argument is omitted.
        /// </summary>
        visSelModeSkipSuper = 256,
        visSelModeOnlySuper = 512,
        visSelModeSkipSub = 1024,
        visSelModeOnlySub = 2048
    }
}
