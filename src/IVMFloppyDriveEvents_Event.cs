namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// One event per handler delegate of a floppy drive's IVMFloppyDriveEvents source.
    /// ComEventInterface names the provider that the COM runtime creates, with the COM object as
    /// its connection point container, when a caller first adds a handler.
    /// </summary>
    [ComEventInterface(typeof(IVMFloppyDriveEvents), typeof(IVMFloppyDriveEvents_EventProvider))]
    [ComVisible(false)]
    public interface IVMFloppyDriveEvents_Event {
        
        event IVMFloppyDriveEvents_OnMediaInsertEventHandler OnMediaInsert;
        
        event IVMFloppyDriveEvents_OnMediaEjectEventHandler OnMediaEject;
    }
}
