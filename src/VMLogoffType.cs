namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// Kind of guest logoff carried by OnGuestLogoff. The host defines the values; no line of this
    /// library names one, so none is declared.
    /// </summary>
    public enum VMLogoffType {
    }
}
