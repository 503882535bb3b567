// Stands in for the virtualization host's COM server (and the COM runtime's event hook-up); it is
// not part of the library.
namespace StandInHost {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// A host object that sources the events of TSource. It offers one connection point, for
    /// TSource's IID, and does for TEvents what the COM runtime does for a COM object: the first
    /// use creates the provider that TEvents' ComEventInterface attribute names, with this object
    /// as its container, and Dispose disposes it, as releasing a COM object does.
    /// </summary>
    public abstract class EventSource<TSource, TEvents> : IConnectionPointContainer, IDisposable where TEvents : class {
        
        private readonly ConnectionPoint connectionPoint;
        
        private TEvents provider;
        
        protected EventSource() {
            this.connectionPoint = new ConnectionPoint(typeof(TSource).GUID, this);
        }
        
        /// <summary>Sinks the host holds now; a removed or disposed handler leaves none behind.</summary>
        public int AdvisedSinkCount {
            get { return this.connectionPoint.Sinks().Length; }
        }
        
        /// <summary>The library's provider, which each event's add and remove go to.</summary>
        protected TEvents Events {
            get {
                lock (this) {
                    if (this.provider == null) {
                        Type type = typeof(TEvents).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                        this.provider = (TEvents)Activator.CreateInstance(type, this);
                    }
                    return this.provider;
                }
            }
        }
        
        /// <summary>
        /// Delivers one call to every advised sink, as the host does when the event occurs. Events
        /// that come from the guest or the host service are raised through this.
        /// </summary>
        public void Raise(Action<TSource> call) {
            foreach (object sink in this.connectionPoint.Sinks()) {
                call((TSource)sink);
            }
        }
        
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            if (riid != typeof(TSource).GUID) {
                throw new COMException("This object sources no such interface.", ConnectionPoint.NoConnection);
            }
            ppCP = this.connectionPoint.AsComObject();
        }
        
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }
        
        public void Dispose() {
            IDisposable disposable = this.provider as IDisposable;
            this.provider = null;
            if (disposable != null) {
                disposable.Dispose();
            }
        }
    }
}
