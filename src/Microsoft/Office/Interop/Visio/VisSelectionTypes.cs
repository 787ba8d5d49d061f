/*
 * Lists the selection kinds for CreateSelection's SelType argument.
 */
namespace Microsoft.Office.Interop.Visio
{
    [System.Runtime.InteropServices.Guid("000D0C41-0000-0000-C000-000000000046"), System.Runtime.InteropServices.TypeIdentifier("00021a98-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Visio.VisSelectionTypes")]
    public enum VisSelectionTypes
    {
        /// <summary>
        /// Values are implicit, 0 through 7 in declaration order, so reordering or inserting
        /// members changes the numbers sent through COM.
        /// </summary>
        visSelTypeEmpty,
        visSelTypeAll,
        visSelTypeSingle,
        visSelTypeByLayer,
        visSelTypeByType,
        visSelTypeByMaster,
        visSelTypeByDataGraphic,
        visSelTypeByRole
    }
}
