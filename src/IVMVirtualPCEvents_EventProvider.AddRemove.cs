/*
 * Manages managed handlers for the host's IVMVirtualPCEvents source through a COM connection
 * point. The constructor only keeps the container; the first add calls Init, which finds the
 * connection point and starts an empty sink list. Each add creates one
 * IVMVirtualPCEvents_SinkHelper carrying just that handler, advises it and stores it with its
 * cookie. A remove unadvises the first sink whose delegate for that event equals the handler, and
 * the remove that empties the list releases the connection point so the next add starts again.
 * Every add and remove locks on the provider.
 */
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>IVMVirtualPCEvents_EventProvider</summary>
    internal sealed partial class IVMVirtualPCEvents_EventProvider : IVMVirtualPCEvents_Event, IDisposable {
        
        /// <summary>IConnectionPointContainer</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>list</summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>IConnectionPoint</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only under the lock and only when m_ConnectionPoint is null. The 16 bytes form
        /// the interface id passed to FindConnectionPoint.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid iid = new System.Guid(new System.Byte[] {
                241, 30, 237, 239,
                9, 60, 247, 65,
                169, 194, 126, 41,
                250, 40, 108, 157});
            // The ComTypes declaration turns a failing result into an exception. In that case
            // neither field is assigned, and the next add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // Each setup gets a fresh list, since teardown clears the list together with the
            // connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        ///OnServiceEvent
        ///</summary>
        public void add_OnServiceEvent(IVMVirtualPCEvents_OnServiceEventEventHandler value) {
            // Locking on this serializes all adds and removes, so two first adds cannot both run
            // Init.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each add gets its own sink. The same handler added twice is advised twice, fires
                // twice per event, and needs two removes.
                IVMVirtualPCEvents_SinkHelper sinkHelper = new IVMVirtualPCEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before the sink joins the list. If Advise throws, the list is
                // unchanged and the connection point stays set.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is what remove later passes to Unadvise to detach exactly this sink.
                sinkHelper.m_dwCookie = cookie;
                // Only this delegate is set, so this sink ignores the other three events.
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
                // A null list means no successful Init since the last teardown, so a remove at
                // that point changes nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is taken before any removal, so it shows whether the match is the
                    // last sink. With 2 sinks, a match leaves 1 and the connection point is kept.
                    // With 1 sink, the match empties the list and the connection point is
                    // released.
                    int unadviseCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // The do-while runs only behind this guard. A list left empty by a failed
                    // Advise skips the loop.
                    if ((index < unadviseCount)) {
                        do  {
                            IVMVirtualPCEvents_SinkHelper sinkHelper = ((IVMVirtualPCEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Sinks made for other events have this delegate null and are passed
                            // over. Delegate Equals compares target and method, so a new delegate
                            // for the same method and object still matches.
                            if (((sinkHelper.m_OnServiceEventDelegate != null) 
                                        && sinkHelper.m_OnServiceEventDelegate.Equals(value))) {
                                // The sink leaves the list before Unadvise, so if Unadvise throws
                                // it is already gone from the list.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The search stops at the first match, so with a handler added
                                // twice one remove detaches only the earlier sink.
                                if ((unadviseCount > 1)) {
                                    break;
                                }
                                // The last sink is gone. The connection point is released and both
                                // fields cleared, which returns the provider to its state before
                                // the first add.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // If no sink matches, the loop ends after the last index and nothing
                            // changes.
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
            // Same flow as add_OnServiceEvent; only the delegate that is set differs.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IVMVirtualPCEvents_SinkHelper sinkHelper = new IVMVirtualPCEvents_SinkHelper();
                int cookie = 0;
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
                            // Same search as remove_OnServiceEvent, keyed on the state-change
                            // delegate, so a sink made for another event never matches here.
                            if (((sinkHelper.m_OnVMStateChangeDelegate != null) 
                                        && sinkHelper.m_OnVMStateChangeDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The sink carries only the event-logged handler.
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
                            if (((sinkHelper.m_OnEventLoggedDelegate != null) 
                                        && sinkHelper.m_OnEventLoggedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The same last-sink rule applies: an original count of 1 means
                                // the connection point is released below.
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
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the heartbeat delegate is set on this sink.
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
                            if (((sinkHelper.m_OnHeartbeatStoppedDelegate != null) 
                                        && sinkHelper.m_OnHeartbeatStoppedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // As in the other removes, more than one sink at entry keeps the
                                // connection point alive.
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
        /// Only stores the container; no connection is made until the first add. The cast throws
        /// InvalidCastException if the object does not offer IConnectionPointContainer.
        /// </summary>
        public IVMVirtualPCEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Tears down through Finalize, then calls GC.SuppressFinalize to ask the runtime not to
        /// run a finalizer for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
