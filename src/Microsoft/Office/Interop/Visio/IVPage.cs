/*
 * Declares the Visio page interface that managed code calls through COM interop: reading the
 * page's document, shapes, connections and page sheet, renaming it, dropping objects onto it,
 * laying it out, deleting it and creating selections. Every member is an InternalCall stub, so the
 * runtime forwards each call to the live COM object and marshals arguments and results as the
 * attributes state. CreateSelection takes the two selection enums declared beside it.
 */
namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// ComImport with this Guid makes the runtime query the COM object for that interface ID.
    /// TypeIdentifier makes this local declaration type-equivalent to any other declaration with
    /// the same Guid. DefaultMember names Name as the default member for late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Reflection.DefaultMember("Name"), System.Runtime.InteropServices.Guid("000D0709-0000-0000-C000-000000000046"), System.Runtime.InteropServices.TypeIdentifier]
    public interface IVPage
    {
        /// <summary>
        /// Document, Shapes and Connects are get-only, like PageSheet, and each comes back as a COM
        /// interface pointer that the runtime wraps.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        Document Document { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(13)] get; }

        /// <summary>
        /// DispId 0 makes Name the default dispatch member, which matches the DefaultMember
        /// attribute; it is marshalled as a BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DispId(0)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

        [System.Runtime.InteropServices.DispId(5)]
        Shapes Shapes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(5)] get; }

        /// <summary>
        /// ObjectToDrop crosses as an IUnknown pointer and xPos and yPos pass as doubles; the
        /// result comes back through the Shape interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(9)]
        Shape Drop([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object ObjectToDrop, [System.Runtime.InteropServices.In] double xPos, [System.Runtime.InteropServices.In] double yPos);
        /// <summary>
        /// PageSheet is typed as Shape, so callers work with the page's sheet through the Shape
        /// members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        Shape PageSheet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(20)] get; }

        /// <summary>
        /// fRenumberPages is a 16-bit integer rather than a bool, so a C# bool has to be converted
        /// before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(21)]
        void Delete([System.Runtime.InteropServices.In] short fRenumberPages);
        [System.Runtime.InteropServices.DispId(36)]
        Connects Connects { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(36)] get; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(38)]
        void Layout();
        /// <summary>
        /// When IterationMode is omitted it defaults to visSelModeSkipSuper (256). Data is optional
        /// and marshalled as a VARIANT, so a call may pass only SelType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.DispId(1610743868)]
        Selection CreateSelection([System.Runtime.InteropServices.In] Microsoft.Office.Interop.Visio.VisSelectionTypes SelType, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(Microsoft.Office.Interop.Visio.VisSelectMode.visSelModeSkipSuper), System.Runtime.InteropServices.In] Microsoft.Office.Interop.Visio.VisSelectMode IterationMode, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In] object Data);
    }
}
