namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The floppy drive's dispatch-only source interface. Sinks are called by DispId, so the
    /// numbers follow the order of IVMFloppyDriveEvents_SinkHelper and must not change. The Guid
    /// is the one in IVMFloppyDriveEvents_EventProvider's byte table.
    /// </summary>
    [Guid("A9ED3401-4E09-4177-86EC-A13BF9FA7D4E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface IVMFloppyDriveEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMediaInsert(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string ImagePath);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMediaEject(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string ImagePath);
    }
    
    /// <summary>
    /// Delegate types for the floppy media events, for managed subscribers only; each mirrors its
    /// event method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVMFloppyDriveEvents_OnMediaInsertEventHandler(
        [In()]
        [MarshalAs(UnmanagedType.BStr)]
        string ImagePath);
    
    [ComVisible(false)]
    public delegate void IVMFloppyDriveEvents_OnMediaEjectEventHandler(
        [In()]
        [MarshalAs(UnmanagedType.BStr)]
        string ImagePath);
}
