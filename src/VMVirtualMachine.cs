namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// The virtual machine as callers hold it: its methods and its events on one type, so that
    /// adding a handler goes through IVMVirtualMachineEvents_Event to its event provider. Its
    /// registered id is not part of this source, so it is a plain interface.
    /// </summary>
    public interface VMVirtualMachine : IVMVirtualMachine, IVMVirtualMachineEvents_Event {
    }
}
