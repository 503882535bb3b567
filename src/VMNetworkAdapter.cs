namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// Network adapter that AddNetworkAdapter hands out and RemoveNetworkAdapter takes back. Only
    /// passed between those two calls, so no member is declared.
    /// </summary>
    public interface VMNetworkAdapter {
    }
}
