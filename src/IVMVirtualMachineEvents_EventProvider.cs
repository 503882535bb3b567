/*
 * Exposes the virtual machine's twelve IVMVirtualMachineEvents_Event events through explicit
 * interface implementation. Each add and remove accessor passes the handler to the add_ or remove_
 * method of the same event name. Finalize takes the lock on the provider and tears down
 * m_ConnectionPoint and m_aEventSinkHelpers.
 */
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The other half of IVMVirtualMachineEvents_EventProvider: the IVMVirtualMachineEvents_Event
    /// events, each served by the add_ and remove_ methods of the first half, and the cleanup that
    /// its Dispose calls.
    /// </summary>
    internal sealed partial class IVMVirtualMachineEvents_EventProvider {
        
        /// <summary>
        /// Because the implementation is explicit, the event is reached only through an
        /// IVMVirtualMachineEvents_Event reference. On the class itself, only add_OnStateChange and
        /// remove_OnStateChange can be called.
        /// </summary>
        event IVMVirtualMachineEvents_OnStateChangeEventHandler IVMVirtualMachineEvents_Event.OnStateChange {
            add {
                this.add_OnStateChange(value);
            }
            remove {
                this.remove_OnStateChange(value);
            }
        }
        
        /// <summary>
        /// Same one-line forwarding as OnStateChange; any locking and sink handling happen inside
        /// the called methods.
        /// </summary>
        event IVMVirtualMachineEvents_OnRequestShutdownEventHandler IVMVirtualMachineEvents_Event.OnRequestShutdown {
            add {
                this.add_OnRequestShutdown(value);
            }
            remove {
                this.remove_OnRequestShutdown(value);
            }
        }
        
        event IVMVirtualMachineEvents_OnResetEventHandler IVMVirtualMachineEvents_Event.OnReset {
            add {
                this.add_OnReset(value);
            }
            remove {
                this.remove_OnReset(value);
            }
        }
        
        event IVMVirtualMachineEvents_OnTripleFaultEventHandler IVMVirtualMachineEvents_Event.OnTripleFault {
            add {
                this.add_OnTripleFault(value);
            }
            remove {
                this.remove_OnTripleFault(value);
            }
        }
        
        event IVMVirtualMachineEvents_OnHeartbeatStoppedEventHandler IVMVirtualMachineEvents_Event.OnHeartbeatStopped {
            add {
                this.add_OnHeartbeatStopped(value);
            }
            remove {
                this.remove_OnHeartbeatStopped(value);
            }
        }
        
        /// <summary>
        /// The handler keeps its two-argument signature of name and value all the way to the sink.
        /// </summary>
        event IVMVirtualMachineEvents_OnConfigurationChangedEventHandler IVMVirtualMachineEvents_Event.OnConfigurationChanged {
            add {
                this.add_OnConfigurationChanged(value);
            }
            remove {
                this.remove_OnConfigurationChanged(value);
            }
        }
        
        event IVMVirtualMachineEvents_OnEnhancedVideoModeChangedEventHandler IVMVirtualMachineEvents_Event.OnEnhancedVideoModeChanged {
            add {
                this.add_OnEnhancedVideoModeChanged(value);
            }
            remove {
                this.remove_OnEnhancedVideoModeChanged(value);
            }
        }
        
        event IVMVirtualMachineEvents_OnAdditionsUninstalledEventHandler IVMVirtualMachineEvents_Event.OnAdditionsUninstalled {
            add {
                this.add_OnAdditionsUninstalled(value);
            }
            remove {
                this.remove_OnAdditionsUninstalled(value);
            }
        }
        
        event IVMVirtualMachineEvents_OnAdditionsAvailableEventHandler IVMVirtualMachineEvents_Event.OnAdditionsAvailable {
            add {
                this.add_OnAdditionsAvailable(value);
            }
            remove {
                this.remove_OnAdditionsAvailable(value);
            }
        }
        
        event IVMVirtualMachineEvents_OnGuestShutdownEventHandler IVMVirtualMachineEvents_Event.OnGuestShutdown {
            add {
                this.add_OnGuestShutdown(value);
            }
            remove {
                this.remove_OnGuestShutdown(value);
            }
        }
        
        event IVMVirtualMachineEvents_OnGuestLogoffEventHandler IVMVirtualMachineEvents_Event.OnGuestLogoff {
            add {
                this.add_OnGuestLogoff(value);
            }
            remove {
                this.remove_OnGuestLogoff(value);
            }
        }
        
        /// <summary>
        /// Last of the twelve events, forwarded the same way as the others.
        /// </summary>
        event IVMVirtualMachineEvents_OnDiskOutOfSpaceEventHandler IVMVirtualMachineEvents_Event.OnDiskOutOfSpace {
            add {
                this.add_OnDiskOutOfSpace(value);
            }
            remove {
                this.remove_OnDiskOutOfSpace(value);
            }
        }
        
        /// <summary>
        /// Dispose calls this by name. It unadvises every sink still held and releases the
        /// connection point, as the last remove does, so the host keeps no sink of a disposed
        /// provider and a later add starts again with Init. It is a plain method, not a destructor.
        /// </summary>
#pragma warning disable 465
        private void Finalize() {
            // Locks on the provider object itself, so teardown cannot interleave with other code
            // that locks the same object. The finally releases the lock even when Unadvise or
            // ReleaseComObject throws.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point leaves nothing to undo. After one run it is null, so a
                // second Dispose does nothing.
                if ((this.m_ConnectionPoint != null)) {
                    // Each held sink is detached by its stored cookie: with three sinks the host
                    // gets three Unadvise calls before the release.
                    foreach (IVMVirtualMachineEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // ReleaseComObject drops the runtime's reference to the connection point.
                    // Clearing both fields afterwards lets a later add see a null connection point
                    // and set up again.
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
