namespace Microsoft.VirtualPC.Interop.Tests {
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using StandInHost;
    using Xunit;
    
    
    /// <summary>
    /// A virtual machine's power operations through IVMVirtualMachine, seen through its
    /// OnStateChange and OnReset events.
    /// </summary>
    public class PowerOperationsTests {
        
        [Fact]
        public void EachOperationMovesTheStateAndOneThatCannotStartFromItIsRefused() {
            List<VMVMState> states = new List<VMVMState>();
            int resets = 0;
            using (VirtualMachine host = new VirtualMachine("Alpha")) {
                VMVirtualMachine vm = host;
                vm.OnStateChange += states.Add;
                vm.OnReset += () => resets++;
                // The machine starts out not paused, so Resume is refused before anything else
                // happens.
                Assert.Throws<COMException>(() => vm.Resume());
                vm.Startup();
                vm.Pause();
                vm.Resume();
                // The machine is running here, not saved, so discarding a saved state is refused.
                Assert.Throws<COMException>(() => vm.DiscardSavedState());
                vm.Save();
                vm.DiscardSavedState();
                vm.Startup2(default(VMStartupOption));
                // Reset raises only OnReset; the state stays Running, so the next recorded state
                // comes from TurnOff.
                vm.Reset();
                vm.TurnOff();
            }
            Assert.Equal(1, resets);
            // Seven states in all, one for each successful state-changing call: Startup, Pause,
            // Resume, Save, DiscardSavedState, Startup2 and TurnOff.
            Assert.Equal(new[] { VMVMState.Running, VMVMState.Paused, VMVMState.Running, VMVMState.Saved, VMVMState.Off, VMVMState.Running, VMVMState.Off }, states.ToArray());
        }
    }
}
