// Stands in for the virtualization host's COM server (and the COM runtime's event hook-up); it is
// not part of the library.
namespace StandInHost {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The host's connection point for one source interface. Advise keeps a sink under a new
    /// cookie and Unadvise drops it, so raising an event reaches exactly the sinks still advised.
    /// </summary>
    public sealed class ConnectionPoint : IConnectionPoint {
        
        /// <summary>CONNECT_E_NOCONNECTION: no such connection point, or no such cookie.</summary>
        public const int NoConnection = unchecked((int)0x80040200);
        
        private readonly Guid iid;
        
        private readonly IConnectionPointContainer container;
        
        /// <summary>Sorted by cookie, and cookies only grow, so sinks are called in advise order.</summary>
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        
        private int lastCookie;
        
        public ConnectionPoint(Guid iid, IConnectionPointContainer container) {
            this.iid = iid;
            this.container = container;
        }
        
        public void Advise(object pUnkSink, out int pdwCookie) {
            lock (this.sinks) {
                pdwCookie = ++this.lastCookie;
                this.sinks.Add(pdwCookie, pUnkSink);
            }
        }
        
        public void Unadvise(int dwCookie) {
            lock (this.sinks) {
                if (!this.sinks.Remove(dwCookie)) {
                    throw new COMException("No sink is advised under this cookie.", NoConnection);
                }
            }
        }
        
        /// <summary>A copy, so that a handler may add or remove handlers while an event is raised.</summary>
        public object[] Sinks() {
            lock (this.sinks) {
                return new List<object>(this.sinks.Values).ToArray();
            }
        }
        
        public void GetConnectionInterface(out Guid pIID) {
            pIID = this.iid;
        }
        
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
            ppCPC = this.container;
        }
        
        public void EnumConnections(out IEnumConnections ppEnum) {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// The host hands a connection point out as a COM object, and the library releases it
        /// with Marshal.ReleaseComObject, which takes nothing else. This wraps the managed object
        /// in a new COM wrapper whose calls go through the COM layer back into this object.
        /// </summary>
        public IConnectionPoint AsComObject() {
            IntPtr unknown = Marshal.GetIUnknownForObject(this);
            try {
                return (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ComConnectionPoint));
            }
            finally {
                Marshal.Release(unknown);
            }
        }
        
        /// <summary>
        /// The stand-in's own COM class for the wrapper; a class, since an interface type here
        /// overflows Mono's stack.
        /// </summary>
        [ComImport()]
        [Guid("AE843E1C-29CA-4CCB-AD0A-AADCA4DF493C")]
        private class ComConnectionPoint {
        }
    }
}
