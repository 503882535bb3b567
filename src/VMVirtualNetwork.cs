namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// A virtual network as the network collection hands it out. Its registered id is not part of
    /// this source, so it is a plain interface.
    /// </summary>
    public interface VMVirtualNetwork : IVMVirtualNetwork {
    }
}
