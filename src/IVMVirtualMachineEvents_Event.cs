namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// One event per handler delegate of the virtual machine's IVMVirtualMachineEvents source.
    /// ComEventInterface names the provider that the COM runtime creates, with the COM object as
    /// its connection point container, when a caller first adds a handler.
    /// </summary>
    [ComEventInterface(typeof(IVMVirtualMachineEvents), typeof(IVMVirtualMachineEvents_EventProvider))]
    [ComVisible(false)]
    public interface IVMVirtualMachineEvents_Event {
        
        event IVMVirtualMachineEvents_OnStateChangeEventHandler OnStateChange;
        
        event IVMVirtualMachineEvents_OnRequestShutdownEventHandler OnRequestShutdown;
        
        event IVMVirtualMachineEvents_OnResetEventHandler OnReset;
        
        event IVMVirtualMachineEvents_OnTripleFaultEventHandler OnTripleFault;
        
        event IVMVirtualMachineEvents_OnHeartbeatStoppedEventHandler OnHeartbeatStopped;
        
        event IVMVirtualMachineEvents_OnConfigurationChangedEventHandler OnConfigurationChanged;
        
        event IVMVirtualMachineEvents_OnEnhancedVideoModeChangedEventHandler OnEnhancedVideoModeChanged;
        
        event IVMVirtualMachineEvents_OnAdditionsUninstalledEventHandler OnAdditionsUninstalled;
        
        event IVMVirtualMachineEvents_OnAdditionsAvailableEventHandler OnAdditionsAvailable;
        
        event IVMVirtualMachineEvents_OnGuestShutdownEventHandler OnGuestShutdown;
        
        event IVMVirtualMachineEvents_OnGuestLogoffEventHandler OnGuestLogoff;
        
        event IVMVirtualMachineEvents_OnDiskOutOfSpaceEventHandler OnDiskOutOfSpace;
    }
}
