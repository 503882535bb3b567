namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// One event per handler delegate of the host application's IVMVirtualPCEvents source.
    /// ComEventInterface names the provider that the COM runtime creates, with the COM object as
    /// its connection point container, when a caller first adds a handler.
    /// </summary>
    [ComEventInterface(typeof(IVMVirtualPCEvents), typeof(IVMVirtualPCEvents_EventProvider))]
    [ComVisible(false)]
    public interface IVMVirtualPCEvents_Event {
        
        event IVMVirtualPCEvents_OnServiceEventEventHandler OnServiceEvent;
        
        event IVMVirtualPCEvents_OnVMStateChangeEventHandler OnVMStateChange;
        
        event IVMVirtualPCEvents_OnEventLoggedEventHandler OnEventLogged;
        
        event IVMVirtualPCEvents_OnHeartbeatStoppedEventHandler OnHeartbeatStopped;
    }
}
