/*
 * Declares the COM collection of virtual networks, with the same shape as the virtual machine
 * collection. Count and the DispId 0 default indexer give late-bound access by position. The
 * DispId -4 enumerator lets managed code use foreach and lets COM clients enumerate through
 * IEnumVARIANT.
 */
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("8ED680BE-4242-4B2A-A21C-1982D8B0F675")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IVMVirtualNetworkCollection : IEnumerable {
        
        [DispId(0x60020000)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
        }
        
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can write collection(i)
        /// without naming the property.
        /// </summary>
        [DispId(0)]
        VMVirtualNetwork this[
            [In()]
            int index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// FRestricted hides this from scripting clients. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator, and new replaces IEnumerable.GetEnumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7" +
            "f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
