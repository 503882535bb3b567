namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// One event per handler delegate of a DVD drive's IVMDVDDriveEvents source. ComEventInterface
    /// names the provider that the COM runtime creates, with the COM object as its connection point
    /// container, when a caller first adds a handler.
    /// </summary>
    [ComEventInterface(typeof(IVMDVDDriveEvents), typeof(IVMDVDDriveEvents_EventProvider))]
    [ComVisible(false)]
    public interface IVMDVDDriveEvents_Event {
        
        event IVMDVDDriveEvents_OnMediaInsertEventHandler OnMediaInsert;
        
        event IVMDVDDriveEvents_OnMediaEjectEventHandler OnMediaEject;
    }
}
