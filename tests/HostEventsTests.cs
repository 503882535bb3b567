namespace Microsoft.VirtualPC.Interop.Tests {
    using System.Collections.Generic;
    using StandInHost;
    using Xunit;
    
    
    /// <summary>
    /// The host-wide events through IVMVirtualPCEvents_EventProvider and the floppy media events
    /// through IVMFloppyDriveEvents_EventProvider.
    /// </summary>
    public class HostEventsTests {
        
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with an empty list.
        /// </summary>
        private readonly List<string> calls = new List<string>();
        
        [Fact]
        public void FloppyInsertAndEjectReachTheirHandlers() {
            using (FloppyDrive floppy = new FloppyDrive()) {
                IVMFloppyDriveEvents_Event events = floppy;
                events.OnMediaInsert += path => this.calls.Add("insert " + path);
                events.OnMediaEject += path => this.calls.Add("eject " + path);
                floppy.Raise(sink => sink.OnMediaInsert("/images/boot.vfd"));
                floppy.Raise(sink => sink.OnMediaEject("/images/boot.vfd"));
            }
            Assert.Equal(new[] { "insert /images/boot.vfd", "eject /images/boot.vfd" }, this.calls.ToArray());
        }
        
        [Fact]
        public void StartingAVirtualMachineReportsItsNameAndNewStateHostWide() {
            using (HostApplication host = new HostApplication(new[] { "Alpha", "Beta" }, new string[0])) {
                IVMVirtualPCEvents_Event events = host;
                events.OnVMStateChange += (name, state) => this.calls.Add(name + " " + state);
                // Index 1 is the second name given, Beta; its Startup changes its state once, and
                // the assertion expects that change to reach the host-wide handler as the name and
                // new state.
                host.VirtualMachines[1].Startup();
            }
            Assert.Equal(new[] { "Beta Running" }, this.calls.ToArray());
        }
    }
}
