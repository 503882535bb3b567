namespace Microsoft.VirtualPC.Interop {
    using System;
    
    
    /// <summary>
    /// State of a virtual machine, carried by OnStateChange and the host-wide OnVMStateChange.
    /// Only the states that the power operations move a machine between are named here.
    /// </summary>
    public enum VMVMState {
        
        /// <summary>Turned off, or its saved state was discarded.</summary>
        Off,
        
        /// <summary>Started, reset or resumed.</summary>
        Running,
        
        /// <summary>Paused; Resume returns it to Running.</summary>
        Paused,
        
        /// <summary>Saved; Startup restores it, DiscardSavedState turns it off.</summary>
        Saved,
    }
}
