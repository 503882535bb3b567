namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// Kind of an endpoint of StartCommunicationChannel. The host defines the values; no line of
    /// this library names one, so none is declared.
    /// </summary>
    public enum VMEndpointType {
    }
}
