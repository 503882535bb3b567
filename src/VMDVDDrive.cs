namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// A DVD drive as callers hold it: its methods and its media events on one type. Its registered
    /// id is not part of this source, so it is a plain interface.
    /// </summary>
    public interface VMDVDDrive : IVMDVDDrive, IVMDVDDriveEvents_Event {
    }
}
