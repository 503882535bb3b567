namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Only the hidden ID accessor is declared here.
    /// </summary>
    [Guid("431CB7A1-2469-4563-B94E-38B987ADCA63")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IVMVirtualNetwork {
        
        /// <summary>
        /// TypeLibFunc marks this as hidden. The ID is returned through an out VARIANT instead
        /// of as a return value.
        /// </summary>
        [DispId(0x60020000)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _ID(
            [MarshalAs(UnmanagedType.Struct)]
            out object virtualNetworkID);
    }
}
