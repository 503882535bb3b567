/*
 * Links managed handlers to a COM DVD drive's connection point. The first add calls Init, which
 * finds the connection point for the drive's event interface and creates the list of sinks. Each
 * add then advises a new sink helper that carries one delegate, and stores the cookie that Advise
 * returns. A remove unadvises the first helper whose delegate equals the one given; once the last
 * helper is gone it releases the connection point and clears both fields, so the next add runs
 * Init again. Every add and remove runs under a lock on the provider.
 */
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>IVMDVDDriveEvents_EventProvider</summary>
    internal sealed partial class IVMDVDDriveEvents_EventProvider : IVMDVDDriveEvents_Event, IDisposable {
        
        /// <summary>IConnectionPointContainer</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>list</summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>IConnectionPoint</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only while m_ConnectionPoint is null. It needs m_ConnectionPointContainer, which
        /// the constructor has set.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The iid is built from a fixed byte table and names the event interface whose
            // connection point is requested.
            System.Guid iid = new System.Guid(new System.Byte[] {
                233, 216, 167,
                194, 108, 231, 184,
                78, 148, 247, 113,
                165, 18, 45, 36,
                155});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // A new, empty list replaces any earlier one, so it only holds helpers advised on this
            // connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void add_OnMediaInsert(IVMDVDDriveEvents_OnMediaInsertEventHandler value) {
            // Locking on the provider keeps the connection point, the list and Init from being
            // changed by two callers at once.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each add makes its own helper and its own Advise connection. Adding the same
                // delegate twice gives two helpers, and the handler then runs twice per event
                // until it has been removed twice.
                IVMDVDDriveEvents_SinkHelper sinkHelper = new IVMDVDDriveEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is the only handle that Unadvise accepts, so it is stored on the
                // helper that it names.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMediaInsertDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void remove_OnMediaInsert(IVMDVDDriveEvents_OnMediaInsertEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means that nothing was ever added, or that every helper has been
                // removed, so the remove does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is read before the loop. The loop breaks immediately after its
                    // only RemoveAt, so it never reads the shifted list with this count.
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMDVDDriveEvents_SinkHelper sinkHelper = ((IVMDVDDriveEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only helpers made by add_OnMediaInsert carry an insert delegate, so
                            // eject helpers are skipped. Delegate Equals compares the target and
                            // the method, so the caller must pass an equal delegate, not just a
                            // lambda with the same body.
                            if (((sinkHelper.m_OnMediaInsertDelegate != null) 
                                        && sinkHelper.m_OnMediaInsertDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // unadviseCount is the count before the removal. Example: with an
                                // insert helper and an eject helper, removing the insert handler
                                // gives 2, which is more than 1, so the code stops here. Removing
                                // the eject handler next gives 1, so the connection point is
                                // released.
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Both fields are cleared together: a null connection point makes
                                // the next add run Init, and a null list makes further removes
                                // return early.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // When no helper matches, the loop ends after checking every entry and
                            // changes nothing.
                            index = (index + 1);
                        }
                        while ((index < unadviseCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///OnMediaEject
        ///</summary>
        public void add_OnMediaEject(IVMDVDDriveEvents_OnMediaEjectEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // The eject handlers follow the same add path as the insert handlers, but the
                // delegate is stored in the eject field.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMDVDDriveEvents_SinkHelper sinkHelper = new IVMDVDDriveEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnMediaEjectDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///OnMediaEject
        ///</summary>
        public void remove_OnMediaEject(IVMDVDDriveEvents_OnMediaEjectEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMDVDDriveEvents_SinkHelper sinkHelper = ((IVMDVDDriveEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The match is on the eject delegate, so this removes only helpers
                            // made by add_OnMediaEject.
                            if (((sinkHelper.m_OnMediaEjectDelegate != null) 
                                        && sinkHelper.m_OnMediaEjectDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The rule is the same as in remove_OnMediaInsert: a pre-removal
                                // count of 1 means the list is now empty, so the connection point
                                // is released.
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < unadviseCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the container does not implement
        /// IConnectionPointContainer. No connection point is looked up until the first add.
        /// </summary>
        public IVMDVDDriveEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Finalize here is the private cleanup method, which unadvises and releases.
        /// SuppressFinalize then drops any finalization for the provider.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
