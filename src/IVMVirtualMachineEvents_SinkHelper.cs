/*
 * Acts as the IVMVirtualMachineEvents sink. The host calls one of its twelve methods, and that
 * method passes the arguments unchanged to the delegate field of the same event, or drops the call
 * when the field is null. The fields are public and start null. Whoever advises the sink sets a
 * delegate and m_dwCookie, the value Unadvise later needs.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    
    
    /// <summary>IVMVirtualMachineEvents_SinkHelper</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IVMVirtualMachineEvents_SinkHelper : IVMVirtualMachineEvents {
        
        /// <summary>IVMVirtualMachineEvents_OnStateChangeEventHandler</summary>
        public IVMVirtualMachineEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnRequestShutdownEventHandler</summary>
        public IVMVirtualMachineEvents_OnRequestShutdownEventHandler m_OnRequestShutdownDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnResetEventHandler</summary>
        public IVMVirtualMachineEvents_OnResetEventHandler m_OnResetDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnTripleFaultEventHandler</summary>
        public IVMVirtualMachineEvents_OnTripleFaultEventHandler m_OnTripleFaultDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnHeartbeatStoppedEventHandler</summary>
        public IVMVirtualMachineEvents_OnHeartbeatStoppedEventHandler m_OnHeartbeatStoppedDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnConfigurationChangedEventHandler</summary>
        public IVMVirtualMachineEvents_OnConfigurationChangedEventHandler m_OnConfigurationChangedDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnEnhancedVideoModeChangedEventHandler</summary>
        public IVMVirtualMachineEvents_OnEnhancedVideoModeChangedEventHandler m_OnEnhancedVideoModeChangedDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnAdditionsUninstalledEventHandler</summary>
        public IVMVirtualMachineEvents_OnAdditionsUninstalledEventHandler m_OnAdditionsUninstalledDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnAdditionsAvailableEventHandler</summary>
        public IVMVirtualMachineEvents_OnAdditionsAvailableEventHandler m_OnAdditionsAvailableDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnGuestShutdownEventHandler</summary>
        public IVMVirtualMachineEvents_OnGuestShutdownEventHandler m_OnGuestShutdownDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnGuestLogoffEventHandler</summary>
        public IVMVirtualMachineEvents_OnGuestLogoffEventHandler m_OnGuestLogoffDelegate;
        
        /// <summary>IVMVirtualMachineEvents_OnDiskOutOfSpaceEventHandler</summary>
        public IVMVirtualMachineEvents_OnDiskOutOfSpaceEventHandler m_OnDiskOutOfSpaceDelegate;
        
        /// <summary>int</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnStateChange
        ///</summary>
        public void OnStateChange(VMVMState NewState) {
            // A sink whose state-change delegate was never set ignores this call instead of
            // throwing NullReferenceException.
            if ((this.m_OnStateChangeDelegate != null)) {
                // NewState is passed through unchecked, so a value outside VMVMState's named
                // members still reaches the handler. An exception thrown by the handler is not
                // caught here.
                this.m_OnStateChangeDelegate(NewState);
            }
        }
        
        /// <summary>
        ///OnRequestShutdown
        ///</summary>
        public void OnRequestShutdown() {
            // Events without arguments, like this one, only tell the handler that the event
            // happened.
            if ((this.m_OnRequestShutdownDelegate != null)) {
                this.m_OnRequestShutdownDelegate();
            }
        }
        
        /// <summary>
        ///OnReset
        ///</summary>
        public void OnReset() {
            if ((this.m_OnResetDelegate != null)) {
                this.m_OnResetDelegate();
            }
        }
        
        /// <summary>
        ///OnTripleFault
        ///</summary>
        public void OnTripleFault() {
            // Same null-guarded forwarding as OnReset, with nothing to pass.
            if ((this.m_OnTripleFaultDelegate != null)) {
                this.m_OnTripleFaultDelegate();
            }
        }
        
        /// <summary>
        ///OnHeartbeatStopped
        ///</summary>
        public void OnHeartbeatStopped() {
            if ((this.m_OnHeartbeatStoppedDelegate != null)) {
                this.m_OnHeartbeatStoppedDelegate();
            }
        }
        
        /// <summary>
        ///OnConfigurationChanged
        ///</summary>
        public void OnConfigurationChanged(string Name, object Value) {
            // Name and Value go through as received. Value's runtime type is not fixed by this
            // signature, so a handler gets whatever object the incoming argument became.
            if ((this.m_OnConfigurationChangedDelegate != null)) {
                this.m_OnConfigurationChangedDelegate(Name, Value);
            }
        }
        
        /// <summary>
        ///OnEnhancedVideoModeChanged
        ///</summary>
        public void OnEnhancedVideoModeChanged(bool bNewState) {
            // The new mode arrives as a plain bool and is forwarded without change.
            if ((this.m_OnEnhancedVideoModeChangedDelegate != null)) {
                this.m_OnEnhancedVideoModeChangedDelegate(bNewState);
            }
        }
        
        /// <summary>
        ///OnAdditionsUninstalled
        ///</summary>
        public void OnAdditionsUninstalled() {
            if ((this.m_OnAdditionsUninstalledDelegate != null)) {
                this.m_OnAdditionsUninstalledDelegate();
            }
        }
        
        /// <summary>
        ///OnAdditionsAvailable
        ///</summary>
        public void OnAdditionsAvailable() {
            // A null delegate makes this a silent no-op, as for every method of this sink.
            if ((this.m_OnAdditionsAvailableDelegate != null)) {
                this.m_OnAdditionsAvailableDelegate();
            }
        }
        
        /// <summary>
        ///OnGuestShutdown
        ///</summary>
        public void OnGuestShutdown() {
            if ((this.m_OnGuestShutdownDelegate != null)) {
                this.m_OnGuestShutdownDelegate();
            }
        }
        
        /// <summary>
        ///OnGuestLogoff
        ///</summary>
        public void OnGuestLogoff(VMLogoffType NewType) {
            // An enum value outside VMLogoffType's named members would still be forwarded as is.
            if ((this.m_OnGuestLogoffDelegate != null)) {
                this.m_OnGuestLogoffDelegate(NewType);
            }
        }
        
        /// <summary>
        ///OnDiskOutOfSpace
        ///</summary>
        public void OnDiskOutOfSpace(bool FreeSpaceOnSystemDisk) {
            // The flag is forwarded unchanged; this sink attaches no meaning to true or false.
            if ((this.m_OnDiskOutOfSpaceDelegate != null)) {
                this.m_OnDiskOutOfSpaceDelegate(FreeSpaceOnSystemDisk);
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks. Each one
        /// starts with cookie 0 and all twelve delegates null.
        /// </summary>
        internal IVMVirtualMachineEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnStateChangeDelegate = null;
            this.m_OnRequestShutdownDelegate = null;
            this.m_OnResetDelegate = null;
            this.m_OnTripleFaultDelegate = null;
            this.m_OnHeartbeatStoppedDelegate = null;
            this.m_OnConfigurationChangedDelegate = null;
            this.m_OnEnhancedVideoModeChangedDelegate = null;
            this.m_OnAdditionsUninstalledDelegate = null;
            this.m_OnAdditionsAvailableDelegate = null;
            this.m_OnGuestShutdownDelegate = null;
            this.m_OnGuestLogoffDelegate = null;
            this.m_OnDiskOutOfSpaceDelegate = null;
        }
    }
}
