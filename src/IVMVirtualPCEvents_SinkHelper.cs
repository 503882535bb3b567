/*
 * Receives the host's IVMVirtualPCEvents calls as an advised sink and passes each one on to the
 * matching delegate field, if one is set. The fields are public so that code outside the class can
 * fill them in. m_dwCookie holds the cookie the provider's Finalize passes to Unadvise for this
 * helper.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    
    
    /// <summary>IVMVirtualPCEvents_SinkHelper</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IVMVirtualPCEvents_SinkHelper : IVMVirtualPCEvents {
        
        /// <summary>IVMVirtualPCEvents_OnServiceEventEventHandler</summary>
        public IVMVirtualPCEvents_OnServiceEventEventHandler m_OnServiceEventDelegate;
        
        /// <summary>IVMVirtualPCEvents_OnVMStateChangeEventHandler</summary>
        public IVMVirtualPCEvents_OnVMStateChangeEventHandler m_OnVMStateChangeDelegate;
        
        /// <summary>IVMVirtualPCEvents_OnEventLoggedEventHandler</summary>
        public IVMVirtualPCEvents_OnEventLoggedEventHandler m_OnEventLoggedDelegate;
        
        /// <summary>IVMVirtualPCEvents_OnHeartbeatStoppedEventHandler</summary>
        public IVMVirtualPCEvents_OnHeartbeatStoppedEventHandler m_OnHeartbeatStoppedDelegate;
        
        /// <summary>int</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnServiceEvent
        ///</summary>
        public void OnServiceEvent(int Arg) {
            // Without this check, a call for an event whose delegate is still null would throw
            // NullReferenceException back into the host's raise loop.
            if ((this.m_OnServiceEventDelegate != null)) {
                this.m_OnServiceEventDelegate(Arg);
            }
        }
        
        /// <summary>
        ///OnVMStateChange
        ///</summary>
        public void OnVMStateChange(string VMName, VMVMState NewState) {
            if ((this.m_OnVMStateChangeDelegate != null)) {
                this.m_OnVMStateChangeDelegate(VMName, NewState);
            }
        }
        
        /// <summary>
        ///OnEventLogged
        ///</summary>
        public void OnEventLogged(int Arg) {
            if ((this.m_OnEventLoggedDelegate != null)) {
                this.m_OnEventLoggedDelegate(Arg);
            }
        }
        
        /// <summary>
        ///OnHeartbeatStopped
        ///</summary>
        public void OnHeartbeatStopped(string VMName) {
            if ((this.m_OnHeartbeatStoppedDelegate != null)) {
                this.m_OnHeartbeatStoppedDelegate(VMName);
            }
        }

        /// <summary>
        /// Being internal, only code in this assembly can create a helper. The cookie starts at 0
        /// and all delegates start unset, so an unassigned helper ignores every call.
        /// </summary>
        internal IVMVirtualPCEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnServiceEventDelegate = null;
            this.m_OnVMStateChangeDelegate = null;
            this.m_OnEventLoggedDelegate = null;
            this.m_OnHeartbeatStoppedDelegate = null;
        }
    }
}
