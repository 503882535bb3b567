/*
 * Declares the COM collection of virtual machines. It exposes a Count, an indexer and an
 * enumerator, so managed code can use foreach over it and late-bound clients can index or
 * enumerate it. DispId 0 makes the indexer the default member, and DispId -4 is the standard
 * new-enumerator identifier.
 */
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("59F31786-2A3D-4FBF-9896-D85338CA0DA1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IVMVirtualMachineCollection : IEnumerable {
        
        [DispId(0x60020000)]
        int Count {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
        }
        
        [DispId(0)]
        VMVirtualMachine this[
            [In()]
            int index] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// EnumeratorToEnumVariantMarshaler turns the returned IEnumVARIANT into an IEnumerator.
        /// Because new hides IEnumerable.GetEnumerator, foreach binds to this method.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7" +
            "f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
