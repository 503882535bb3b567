namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The other half of IVMVirtualPCEvents_EventProvider: the IVMVirtualPCEvents_Event events,
    /// each served by the add_ and remove_ methods of the first half, and the cleanup that its
    /// Dispose calls.
    /// </summary>
    internal sealed partial class IVMVirtualPCEvents_EventProvider {
        
        event IVMVirtualPCEvents_OnServiceEventEventHandler IVMVirtualPCEvents_Event.OnServiceEvent {
            add {
                this.add_OnServiceEvent(value);
            }
            remove {
                this.remove_OnServiceEvent(value);
            }
        }
        
        event IVMVirtualPCEvents_OnVMStateChangeEventHandler IVMVirtualPCEvents_Event.OnVMStateChange {
            add {
                this.add_OnVMStateChange(value);
            }
            remove {
                this.remove_OnVMStateChange(value);
            }
        }
        
        event IVMVirtualPCEvents_OnEventLoggedEventHandler IVMVirtualPCEvents_Event.OnEventLogged {
            add {
                this.add_OnEventLogged(value);
            }
            remove {
                this.remove_OnEventLogged(value);
            }
        }
        
        event IVMVirtualPCEvents_OnHeartbeatStoppedEventHandler IVMVirtualPCEvents_Event.OnHeartbeatStopped {
            add {
                this.add_OnHeartbeatStopped(value);
            }
            remove {
                this.remove_OnHeartbeatStopped(value);
            }
        }
        
        /// <summary>
        /// Dispose calls this by name. It unadvises every sink still held and releases the
        /// connection point, as the last remove does, so the host keeps no sink of a disposed
        /// provider and a later add starts again with Init. It is a plain method, not a destructor.
        /// </summary>
#pragma warning disable 465
        private void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    foreach (IVMVirtualPCEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
#pragma warning restore 465
    }
}
