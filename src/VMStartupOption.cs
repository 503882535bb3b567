namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// Option passed unchanged to Startup2. The host defines the values; no line of this library
    /// names one, so none is declared.
    /// </summary>
    public enum VMStartupOption {
    }
}
