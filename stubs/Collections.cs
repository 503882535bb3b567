// Stands in for the virtualization host's COM server (and the COM runtime's event hook-up); it is
// not part of the library.
namespace StandInHost {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.VirtualPC.Interop;
    
    
    /// <summary>
    /// A host collection over a list, indexed from 0; it sees later changes to the list.
    /// </summary>
    public class ListCollection<T> : IEnumerable {
        
        private readonly IList<T> items;
        
        public ListCollection(IList<T> items) {
            this.items = items;
        }
        
        public int Count {
            get { return this.items.Count; }
        }
        
        public T this[int index] {
            get { return this.items[index]; }
        }
        
        public IEnumerator GetEnumerator() {
            return this.items.GetEnumerator();
        }
    }
    
    public sealed class VirtualMachineCollection : ListCollection<VMVirtualMachine>, IVMVirtualMachineCollection {
        
        public VirtualMachineCollection(IList<VMVirtualMachine> machines) : base(machines) {
        }
    }
    
    public sealed class DVDDriveCollection : ListCollection<VMDVDDrive>, IVMDVDDriveCollection {
        
        public DVDDriveCollection(IList<VMDVDDrive> drives) : base(drives) {
        }
    }
    
    public sealed class VirtualNetworkCollection : ListCollection<VMVirtualNetwork>, IVMVirtualNetworkCollection {
        
        public VirtualNetworkCollection(IList<VMVirtualNetwork> networks) : base(networks) {
        }
    }
}
