namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The host application's dispatch-only source interface. Sinks are called by DispId, so the
    /// numbers 1 to 4 follow the order of IVMVirtualPCEvents_SinkHelper and must not change. The
    /// Guid is the one in IVMVirtualPCEvents_EventProvider's byte table.
    /// </summary>
    [Guid("EFED1EF1-3C09-41F7-A9C2-7E29FA286C9D")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface IVMVirtualPCEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnServiceEvent(
            [In()]
            int Arg);
        
        /// <summary>
        /// Names the machine, since one host sink hears the state changes of every machine.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnVMStateChange(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string VMName, 
            [In()]
            [ComAliasName("Microsoft.VirtualPC.Interop.VMVMState")]
            VMVMState NewState);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnEventLogged(
            [In()]
            int Arg);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnHeartbeatStopped(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string VMName);
    }
    
    /// <summary>
    /// Delegate types for the host-wide events, for managed subscribers only; each mirrors its
    /// event method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVMVirtualPCEvents_OnServiceEventEventHandler(
        [In()]
        int Arg);
    
    [ComVisible(false)]
    public delegate void IVMVirtualPCEvents_OnVMStateChangeEventHandler(
        [In()]
        [MarshalAs(UnmanagedType.BStr)]
        string VMName, 
        [In()]
        [ComAliasName("Microsoft.VirtualPC.Interop.VMVMState")]
        VMVMState NewState);
    
    [ComVisible(false)]
    public delegate void IVMVirtualPCEvents_OnEventLoggedEventHandler(
        [In()]
        int Arg);
    
    [ComVisible(false)]
    public delegate void IVMVirtualPCEvents_OnHeartbeatStoppedEventHandler(
        [In()]
        [MarshalAs(UnmanagedType.BStr)]
        string VMName);
}
