namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>IVMDVDDriveEvents_SinkHelper</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IVMDVDDriveEvents_SinkHelper : IVMDVDDriveEvents {
        
        /// <summary>IVMDVDDriveEvents_OnMediaInsertEventHandler</summary>
        public IVMDVDDriveEvents_OnMediaInsertEventHandler m_OnMediaInsertDelegate;
        
        /// <summary>IVMDVDDriveEvents_OnMediaEjectEventHandler</summary>
        public IVMDVDDriveEvents_OnMediaEjectEventHandler m_OnMediaEjectDelegate;
        
        /// <summary>int</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void OnMediaInsert(string ImagePath) {
            // A sink serves one event only. Its other delegate stays null, so this check also
            // ignores callbacks meant for other subscriptions.
            if ((this.m_OnMediaInsertDelegate != null)) {
                this.m_OnMediaInsertDelegate(ImagePath);
            }
        }
        
        /// <summary>
        ///OnMediaEject
        ///</summary>
        public void OnMediaEject(string ImagePath) {
            // Null for sinks created by add_OnMediaInsert, so those sinks ignore eject callbacks.
            if ((this.m_OnMediaEjectDelegate != null)) {
                this.m_OnMediaEjectDelegate(ImagePath);
            }
        }

        /// <summary>
        /// Internal, so only the providers create sinks. The cookie stays 0 until Advise fills it
        /// in.
        /// </summary>
        internal IVMDVDDriveEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnMediaInsertDelegate = null;
            this.m_OnMediaEjectDelegate = null;
        }
    }
    
    /// <summary>IVMDVDDriveEvents_EventProvider</summary>
    internal sealed partial class IVMDVDDriveEvents_EventProvider : IVMDVDDriveEvents_Event, IDisposable {
        
        /// <summary>IConnectionPointContainer</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>list</summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>IConnectionPoint</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Interface id of the DVD drive event source, passed to FindConnectionPoint.
            System.Guid iid = new System.Guid(new System.Byte[] {
                (System.Byte)233, (System.Byte)216, (System.Byte)167, 
                (System.Byte)194, (System.Byte)108, (System.Byte)231, (System.Byte)184, 
                (System.Byte)78, (System.Byte)148, (System.Byte)247, (System.Byte)113, 
                (System.Byte)165, (System.Byte)18, (System.Byte)45, (System.Byte)36, 
                (System.Byte)155});
            // The container returns the connection point for that interface. If it has none, the
            // call throws and the fields stay unchanged.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmp));
            // The list is created only here, so after Init a non-null list always comes with a
            // non-null connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void add_OnMediaInsert(IVMDVDDriveEvents_OnMediaInsertEventHandler value) {
            // Locks on this, so adds, removes and the lazy Init never interleave. Outside code
            // locking the same provider also blocks them.
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point and the list are created lazily on the first add. After a
                // final remove they are created again here.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each subscription gets its own sink and its own advise cookie. One connection
                // point can therefore hold many sinks, each carrying a single delegate.
                IVMDVDDriveEvents_SinkHelper sinkHelper = new IVMDVDDriveEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored. If it throws, nothing is added to the
                // list. The cookie it returns is the only key Unadvise accepts later.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate is set after Advise returns. A callback that arrives in between
                // finds null and is dropped by the sink's null check.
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
                if ((this.m_aEventSinkHelpers != null)) {
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        // Removes only the first sink whose delegate equals the handler, so a
                        // handler added twice needs two removals. A handler that matches no sink
                        // leaves everything unchanged.
                        do  {
                            IVMDVDDriveEvents_SinkHelper sinkHelper = ((IVMDVDDriveEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate Equals compares target and method, so a new delegate built
                            // from the same method removes an earlier subscription. Sinks made for
                            // the other event hold null here and are skipped.
                            if (((sinkHelper.m_OnMediaInsertDelegate != null) 
                                        && sinkHelper.m_OnMediaInsertDelegate.Equals(value))) {
                                // The helper leaves the list before Unadvise is called. If
                                // Unadvise throws, the sink is no longer tracked and cannot be
                                // removed again.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // unadviseCount is the count from before the removal. Above 1,
                                // other sinks remain, so the shared connection point stays open.
                                if ((unadviseCount > 1)) {
                                    // Leaves the loop right after RemoveAt, so the shifted indexes
                                    // and the old count are never read again.
                                    break;
                                }
                                // The last sink is gone, so the connection point is released. With
                                // it set to null, the next add calls Init again and gets a fresh
                                // one.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // The list is set to null together with the connection point. A
                                // later remove then skips the loop until an add calls Init again.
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
        ///OnMediaEject
        ///</summary>
        public void add_OnMediaEject(IVMDVDDriveEvents_OnMediaEjectEventHandler value) {
            // Serialized with every other add and remove on this provider.
            System.Threading.Monitor.Enter(this);
            try {
                // Same lazy setup as for insert. Insert and eject sinks share one connection point
                // and one list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMDVDDriveEvents_SinkHelper sinkHelper = new IVMDVDDriveEvents_SinkHelper();
                int cookie = 0;
                // Advise comes first, so a failure leaves the list untouched. The cookie is kept
                // for Unadvise.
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
                        // Matches only eject delegates. Only the first equal one is removed.
                        do  {
                            IVMDVDDriveEvents_SinkHelper sinkHelper = ((IVMDVDDriveEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnMediaEjectDelegate != null) 
                                        && sinkHelper.m_OnMediaEjectDelegate.Equals(value))) {
                                // Removed from the list before Unadvise, as for insert.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                // Only reached when this was the last sink of either kind.
                                // Releasing here makes the next add re-run Init.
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
        /// The cast throws InvalidCastException unless the object implements
        /// IConnectionPointContainer. No connection is made until the first add.
        /// </summary>
        public IVMDVDDriveEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Runs the finalizer logic directly, then keeps the collector from running it again.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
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
            // Each sink carries exactly one of the four delegates. The null check drops the other
            // three kinds of callback.
            if ((this.m_OnServiceEventDelegate != null)) {
                this.m_OnServiceEventDelegate(Arg);
            }
        }
        
        /// <summary>
        ///OnVMStateChange
        ///</summary>
        public void OnVMStateChange(string VMName, VMVMState NewState) {
            // Null unless this sink was made by add_OnVMStateChange.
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
        /// The cookie stays 0 until Advise fills it in. All delegates start null, so a sink ignores
        /// every callback until one is set.
        /// </summary>
        internal IVMVirtualPCEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnServiceEventDelegate = null;
            this.m_OnVMStateChangeDelegate = null;
            this.m_OnEventLoggedDelegate = null;
            this.m_OnHeartbeatStoppedDelegate = null;
        }
    }
    
    /// <summary>IVMVirtualPCEvents_EventProvider</summary>
    internal sealed partial class IVMVirtualPCEvents_EventProvider : IVMVirtualPCEvents_Event, IDisposable {
        
        /// <summary>IConnectionPointContainer</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>list</summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>IConnectionPoint</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Interface id of the Virtual PC event source, passed to FindConnectionPoint.
            System.Guid iid = new System.Guid(new System.Byte[] {
                (System.Byte)241, (System.Byte)30, (System.Byte)237, (System.Byte)239, 
                (System.Byte)9, (System.Byte)60, (System.Byte)247, (System.Byte)65, 
                (System.Byte)169, (System.Byte)194, (System.Byte)126, (System.Byte)41, 
                (System.Byte)250, (System.Byte)40, (System.Byte)108, (System.Byte)157});
            // Throws if the container offers no such connection point.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmp));
            // The list exists exactly when the connection point does.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        ///OnServiceEvent
        ///</summary>
        public void add_OnServiceEvent(IVMVirtualPCEvents_OnServiceEventEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // All four events share this one lazily created connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMVirtualPCEvents_SinkHelper sinkHelper = new IVMVirtualPCEvents_SinkHelper();
                int cookie = 0;
                // Nothing is stored if Advise throws. The cookie is needed to unadvise this sink.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set after Advise, so an early callback is dropped by the null check in the sink.
                sinkHelper.m_OnServiceEventDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///OnServiceEvent
        ///</summary>
        public void remove_OnServiceEvent(IVMVirtualPCEvents_OnServiceEventEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMVirtualPCEvents_SinkHelper sinkHelper = ((IVMVirtualPCEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only sinks holding a service-event delegate can match. Only the
                            // first equal one is removed.
                            if (((sinkHelper.m_OnServiceEventDelegate != null) 
                                        && sinkHelper.m_OnServiceEventDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The count was taken before RemoveAt. Above 1, sinks for any of
                                // the four events remain.
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                // The last sink is gone, so the connection point is released and
                                // the next add re-runs Init.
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
        ///OnVMStateChange
        ///</summary>
        public void add_OnVMStateChange(IVMVirtualPCEvents_OnVMStateChangeEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMVirtualPCEvents_SinkHelper sinkHelper = new IVMVirtualPCEvents_SinkHelper();
                int cookie = 0;
                // One sink per subscription, with one cookie each.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnVMStateChangeDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///OnVMStateChange
        ///</summary>
        public void remove_OnVMStateChange(IVMVirtualPCEvents_OnVMStateChangeEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMVirtualPCEvents_SinkHelper sinkHelper = ((IVMVirtualPCEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matches only state-change delegates.
                            if (((sinkHelper.m_OnVMStateChangeDelegate != null) 
                                        && sinkHelper.m_OnVMStateChangeDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                // Released only after the very last sink of any event type.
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
        ///OnEventLogged
        ///</summary>
        public void add_OnEventLogged(IVMVirtualPCEvents_OnEventLoggedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMVirtualPCEvents_SinkHelper sinkHelper = new IVMVirtualPCEvents_SinkHelper();
                int cookie = 0;
                // Stored only after Advise succeeds.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnEventLoggedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///OnEventLogged
        ///</summary>
        public void remove_OnEventLogged(IVMVirtualPCEvents_OnEventLoggedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMVirtualPCEvents_SinkHelper sinkHelper = ((IVMVirtualPCEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matches only event-logged delegates. Only the first equal one goes.
                            if (((sinkHelper.m_OnEventLoggedDelegate != null) 
                                        && sinkHelper.m_OnEventLoggedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                // The last sink is gone. The next add finds null and calls Init.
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
        ///OnHeartbeatStopped
        ///</summary>
        public void add_OnHeartbeatStopped(IVMVirtualPCEvents_OnHeartbeatStoppedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMVirtualPCEvents_SinkHelper sinkHelper = new IVMVirtualPCEvents_SinkHelper();
                int cookie = 0;
                // Stored only after Advise succeeds.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnHeartbeatStoppedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///OnHeartbeatStopped
        ///</summary>
        public void remove_OnHeartbeatStopped(IVMVirtualPCEvents_OnHeartbeatStoppedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMVirtualPCEvents_SinkHelper sinkHelper = ((IVMVirtualPCEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matches only heartbeat delegates. Only the first equal one goes.
                            if (((sinkHelper.m_OnHeartbeatStoppedDelegate != null) 
                                        && sinkHelper.m_OnHeartbeatStoppedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                // The last sink is gone. The next add finds null and calls Init.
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
        /// The cast throws unless the object is an IConnectionPointContainer. Setup waits until the
        /// first add.
        /// </summary>
        public IVMVirtualPCEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Runs the finalizer logic directly, then keeps the collector from repeating it.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>IVMFloppyDriveEvents_SinkHelper</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IVMFloppyDriveEvents_SinkHelper : IVMFloppyDriveEvents {
        
        /// <summary>IVMFloppyDriveEvents_OnMediaInsertEventHandler</summary>
        public IVMFloppyDriveEvents_OnMediaInsertEventHandler m_OnMediaInsertDelegate;
        
        /// <summary>IVMFloppyDriveEvents_OnMediaEjectEventHandler</summary>
        public IVMFloppyDriveEvents_OnMediaEjectEventHandler m_OnMediaEjectDelegate;
        
        /// <summary>int</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void OnMediaInsert(string ImagePath) {
            // Null on eject-only sinks, so their insert callbacks are ignored.
            if ((this.m_OnMediaInsertDelegate != null)) {
                this.m_OnMediaInsertDelegate(ImagePath);
            }
        }
        
        /// <summary>
        ///OnMediaEject
        ///</summary>
        public void OnMediaEject(string ImagePath) {
            if ((this.m_OnMediaEjectDelegate != null)) {
                this.m_OnMediaEjectDelegate(ImagePath);
            }
        }

        /// <summary>
        /// The cookie stays 0 until Advise. Both delegates start null.
        /// </summary>
        internal IVMFloppyDriveEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnMediaInsertDelegate = null;
            this.m_OnMediaEjectDelegate = null;
        }
    }
    
    /// <summary>IVMFloppyDriveEvents_EventProvider</summary>
    internal sealed partial class IVMFloppyDriveEvents_EventProvider : IVMFloppyDriveEvents_Event, IDisposable {
        
        /// <summary>IConnectionPointContainer</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>list</summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>IConnectionPoint</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Interface id of the floppy drive event source, passed to FindConnectionPoint.
            System.Guid iid = new System.Guid(new System.Byte[] {
                (System.Byte)1, (System.Byte)52, (System.Byte)237, (System.Byte)169, 
                (System.Byte)9, (System.Byte)78, (System.Byte)119, (System.Byte)65, 
                (System.Byte)134, (System.Byte)236, (System.Byte)161, (System.Byte)59, 
                (System.Byte)249, (System.Byte)250, (System.Byte)125, (System.Byte)78});
            // Throws if the container has no such connection point.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmp));
            // The list exists exactly when the connection point does.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void add_OnMediaInsert(IVMFloppyDriveEvents_OnMediaInsertEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Insert and eject sinks share this lazily created connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMFloppyDriveEvents_SinkHelper sinkHelper = new IVMFloppyDriveEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before storing, so a failure adds nothing. The cookie is used by
                // Unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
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
                if ((this.m_aEventSinkHelpers != null)) {
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < unadviseCount)) {
                        do  {
                            IVMFloppyDriveEvents_SinkHelper sinkHelper = ((IVMFloppyDriveEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matches only insert delegates. Only the first equal one is removed.
                            if (((sinkHelper.m_OnMediaInsertDelegate != null) 
                                        && sinkHelper.m_OnMediaInsertDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The count was taken before RemoveAt. Above 1, the connection
                                // point stays open for the remaining sinks.
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                // The last sink is gone, so the connection point is released and
                                // the next add re-runs Init.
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
                // Same order as insert: advise, then store the cookie and the delegate.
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
                            // Matches only eject delegates.
                            if (((sinkHelper.m_OnMediaEjectDelegate != null) 
                                        && sinkHelper.m_OnMediaEjectDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                // Released only after the last sink of either kind.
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
        /// The cast throws unless the object is an IConnectionPointContainer. No connection is made
        /// here.
        /// </summary>
        public IVMFloppyDriveEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Runs the finalizer logic directly, then suppresses finalization.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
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
            // Each sink holds the delegate for one event. The null check drops callbacks for
            // events it was not created for.
            if ((this.m_OnStateChangeDelegate != null)) {
                this.m_OnStateChangeDelegate(NewState);
            }
        }
        
        /// <summary>
        ///OnRequestShutdown
        ///</summary>
        public void OnRequestShutdown() {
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
            // The value arrives as an untyped object and is passed on unchanged.
            if ((this.m_OnConfigurationChangedDelegate != null)) {
                this.m_OnConfigurationChangedDelegate(Name, Value);
            }
        }
        
        /// <summary>
        ///OnEnhancedVideoModeChanged
        ///</summary>
        public void OnEnhancedVideoModeChanged(bool bNewState) {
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
            if ((this.m_OnGuestLogoffDelegate != null)) {
                this.m_OnGuestLogoffDelegate(NewType);
            }
        }
        
        /// <summary>
        ///OnDiskOutOfSpace
        ///</summary>
        public void OnDiskOutOfSpace(bool FreeSpaceOnSystemDisk) {
            if ((this.m_OnDiskOutOfSpaceDelegate != null)) {
                this.m_OnDiskOutOfSpaceDelegate(FreeSpaceOnSystemDisk);
            }
        }

        /// <summary>
        /// All twelve delegates start null. The cookie stays 0 until Advise sets it.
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
