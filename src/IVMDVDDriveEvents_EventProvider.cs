namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The other half of IVMDVDDriveEvents_EventProvider: the IVMDVDDriveEvents_Event events, each
    /// served by the add_ and remove_ methods of the first half, and the cleanup that its Dispose
    /// calls.
    /// </summary>
    internal sealed partial class IVMDVDDriveEvents_EventProvider {
        
        event IVMDVDDriveEvents_OnMediaInsertEventHandler IVMDVDDriveEvents_Event.OnMediaInsert {
            add {
                this.add_OnMediaInsert(value);
            }
            remove {
                this.remove_OnMediaInsert(value);
            }
        }
        
        event IVMDVDDriveEvents_OnMediaEjectEventHandler IVMDVDDriveEvents_Event.OnMediaEject {
            add {
                this.add_OnMediaEject(value);
            }
            remove {
                this.remove_OnMediaEject(value);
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
                    foreach (IVMDVDDriveEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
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
