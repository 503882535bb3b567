namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// Task object that the long power and disk operations return instead of blocking. No line of
    /// this library calls a member of it, so none is declared; the host hands it out.
    /// </summary>
    public interface VMTask {
    }
}
