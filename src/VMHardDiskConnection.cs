namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// Hard disk attachment that AddHardDiskConnection hands out and RemoveHardDiskConnection takes
    /// back. Only passed between those two calls, so no member is declared.
    /// </summary>
    public interface VMHardDiskConnection {
    }
}
