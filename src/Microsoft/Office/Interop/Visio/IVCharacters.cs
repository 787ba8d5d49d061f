namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// Local COM interop copy of the Visio characters interface; the Guid must match the Visio type
    /// library or casts from the COM object fail.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("000D0702-0000-0000-C000-000000000046"), System.Runtime.InteropServices.TypeIdentifier]
    public interface IVCharacters
    {
        /// <summary>
        /// DispIds are the late-bound contract with Visio; renumbering any of them calls a
        /// different member at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        int Begin { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// Sets one character property cell across the Begin to End range. It is declared as the
        /// accessor method, because C# refuses to call a set-only indexer as set_CharProps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(21)]
        void set_CharProps([System.Runtime.InteropServices.In] short CellIndex, [System.Runtime.InteropServices.In] short value);

        /// <summary>
        /// End pairs with Begin to mark the text range that Text and set_CharProps act on.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        int End { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)] [param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// Text is marshalled as a VARIANT, so callers get an object back and must convert it
        /// themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        object Text { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.DispId(0)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
    }
}
