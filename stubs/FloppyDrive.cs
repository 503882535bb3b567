// Stands in for the virtualization host's COM server (and the COM runtime's event hook-up); it is
// not part of the library.
namespace StandInHost {
    using System;
    using Microsoft.VirtualPC.Interop;
    
    
    /// <summary>
    /// A floppy drive that sources IVMFloppyDriveEvents through the library's provider. No
    /// interface of the library puts media in or takes it out, so both are raised through Raise.
    /// </summary>
    public sealed class FloppyDrive : EventSource<IVMFloppyDriveEvents, IVMFloppyDriveEvents_Event>, IVMFloppyDriveEvents_Event {
        
        public event IVMFloppyDriveEvents_OnMediaInsertEventHandler OnMediaInsert {
            add { this.Events.OnMediaInsert += value; }
            remove { this.Events.OnMediaInsert -= value; }
        }
        
        public event IVMFloppyDriveEvents_OnMediaEjectEventHandler OnMediaEject {
            add { this.Events.OnMediaEject += value; }
            remove { this.Events.OnMediaEject -= value; }
        }
    }
}
