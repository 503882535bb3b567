/*
 * Links managed handlers for floppy drive media events to the drive's COM connection point. Init
 * runs on the first add, or on the first add after the last remove. It looks up the connection
 * point and starts an empty helper list. Each add advises one new sink helper that holds the
 * delegate and the cookie. Each remove unadvises the first helper whose delegate of that kind
 * matches, and it releases the connection point when the list becomes empty. A lock on the
 * provider orders these steps between callers.
 */
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>IVMFloppyDriveEvents_EventProvider</summary>
    internal sealed partial class IVMFloppyDriveEvents_EventProvider : IVMFloppyDriveEvents_Event, IDisposable {
        
        /// <summary>IConnectionPointContainer</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>list</summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>IConnectionPoint</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init depends on m_ConnectionPointContainer having been set by the constructor, and it is
        /// only called when m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The fixed byte table gives the iid passed to FindConnectionPoint.
            System.Guid iid = new System.Guid(new System.Byte[] {
                1, 52, 237, 169,
                9, 78, 119, 65,
                134, 236, 161, 59,
                249, 250, 125, 78});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void add_OnMediaInsert(IVMFloppyDriveEvents_OnMediaInsertEventHandler value) {
            // Every add and remove takes this lock, so no remove can run between Init and the
            // first Advise.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper per add means one Advise connection per handler. A delegate added
                // twice gets two connections and is called twice per event.
                IVMFloppyDriveEvents_SinkHelper sinkHelper = new IVMFloppyDriveEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The helper keeps the cookie so that a later remove can unadvise exactly this
                // connection.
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
        public void remove_OnMediaInsert(IVMFloppyDriveEvents_OnMediaInsertEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means that no helper is live, so nothing is removed.
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is read once. The loop exits right after its single RemoveAt, so
                    // this count is never used against the shortened list.
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMFloppyDriveEvents_SinkHelper sinkHelper = ((IVMFloppyDriveEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The check ignores helpers made by add_OnMediaEject, whose insert
                            // field is null, and then needs a delegate equal to the one that was
                            // added.
                            if (((sinkHelper.m_OnMediaInsertDelegate != null) 
                                        && sinkHelper.m_OnMediaInsertDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: after adding one insert handler and one eject handler,
                                // removing the insert handler sees a count of 2 and breaks here,
                                // keeping the connection point. Removing the eject handler
                                // afterwards sees 1, so the connection point is released.
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Clearing both fields makes the next add call Init again and
                                // makes later removes return at once.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // If no helper matches, every entry is checked and the list is left
                            // unchanged.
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
        public void add_OnMediaEject(IVMFloppyDriveEvents_OnMediaEjectEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMFloppyDriveEvents_SinkHelper sinkHelper = new IVMFloppyDriveEvents_SinkHelper();
                int cookie = 0;
                // The eject handlers are advised in the same way as the insert handlers; only the
                // field that holds the delegate differs.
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
        public void remove_OnMediaEject(IVMFloppyDriveEvents_OnMediaEjectEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMFloppyDriveEvents_SinkHelper sinkHelper = ((IVMFloppyDriveEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only helpers made by add_OnMediaEject have this field set, so they
                            // are the only candidates here.
                            if (((sinkHelper.m_OnMediaEjectDelegate != null) 
                                        && sinkHelper.m_OnMediaEjectDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // As for insert: a count of 1 before the removal means the last
                                // helper is gone, so the connection point is released.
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
        /// A container that lacks IConnectionPointContainer makes this cast throw
        /// InvalidCastException. The connection point itself is found later, on the first add.
        /// </summary>
        public IVMFloppyDriveEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Runs the private Finalize method and then calls GC.SuppressFinalize on the provider.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
