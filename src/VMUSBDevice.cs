namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// USB device that AttachUSBDevice and DetachUSBDevice take. Only passed to those calls, so no
    /// member is declared.
    /// </summary>
    public interface VMUSBDevice {
    }
}
