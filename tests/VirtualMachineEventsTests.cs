namespace Microsoft.VirtualPC.Interop.Tests {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using StandInHost;
    using Xunit;
    
    
    /// <summary>
    /// A virtual machine's events through IVMVirtualMachineEvents_EventProvider and its sink
    /// helper, and the provider rules that every event provider shares.
    /// </summary>
    public class VirtualMachineEventsTests : IDisposable {
        
        private readonly VirtualMachine host = new VirtualMachine("Alpha");
        
        private readonly List<string> calls = new List<string>();
        
        /// <summary>
        /// xUnit calls this after each test because the class is IDisposable; in the dispose test
        /// below the machine has already been disposed once before this runs.
        /// </summary>
        public void Dispose() {
            this.host.Dispose();
        }
        
        private void First(VMVMState state) {
            this.calls.Add("first " + state);
        }
        
        private void Second(VMVMState state) {
            this.calls.Add("second " + state);
        }
        
        private void Additions() {
            this.calls.Add("additions");
        }
        
        [Fact]
        public void StateChangeHandlerGetsTheNewStateOnStartup() {
            VMVirtualMachine vm = this.host;
            List<VMVMState> states = new List<VMVMState>();
            vm.OnStateChange += states.Add;
            vm.Startup();
            Assert.Equal(new[] { VMVMState.Running }, states.ToArray());
        }
        
        [Fact]
        public void RemovingOneOfTwoHandlersKeepsTheOther() {
            VMVirtualMachine vm = this.host;
            vm.OnStateChange += this.First;
            vm.OnStateChange += this.Second;
            vm.OnStateChange -= this.First;
            vm.Startup();
            Assert.Equal(new[] { "second Running" }, this.calls.ToArray());
            // Removing First leaves exactly one connected sink, the one for Second.
            Assert.Equal(1, this.host.AdvisedSinkCount);
        }
        
        [Fact]
        public void HandlerAddedTwiceIsCalledTwiceAndNeedsTwoRemoves() {
            VMVirtualMachine vm = this.host;
            vm.OnStateChange += this.First;
            vm.OnStateChange += this.First;
            vm.Startup();
            vm.OnStateChange -= this.First;
            // One remove drops one of the two copies, so Pause still reaches First once; after the
            // second remove, TurnOff reaches no handler and no sink remains.
            vm.Pause();
            vm.OnStateChange -= this.First;
            vm.TurnOff();
            Assert.Equal(new[] { "first Running", "first Running", "first Paused" }, this.calls.ToArray());
            Assert.Equal(0, this.host.AdvisedSinkCount);
        }
        
        [Fact]
        public void RemovingAHandlerNeverAddedChangesNothing() {
            VMVirtualMachine vm = this.host;
            // Removing a handler before anything was added, or removing one that was never added,
            // must neither throw nor disturb the handler that is present.
            vm.OnStateChange -= this.First;
            vm.OnStateChange += this.First;
            vm.OnStateChange -= this.Second;
            vm.Startup();
            Assert.Equal(new[] { "first Running" }, this.calls.ToArray());
            Assert.Equal(1, this.host.AdvisedSinkCount);
        }
        
        [Fact]
        public void AddAfterTheLastRemoveFindsAFreshConnectionPoint() {
            VMVirtualMachine vm = this.host;
            vm.OnStateChange += this.First;
            vm.OnStateChange -= this.First;
            // Removing the only handler disconnects it; a new handler added afterwards must still
            // be advised and called.
            vm.OnStateChange += this.Second;
            vm.Startup();
            Assert.Equal(new[] { "second Running" }, this.calls.ToArray());
        }
        
        [Fact]
        public void SinkForwardsOnlyItsOwnEventAndRemoveMatchesOnlyThatEvent() {
            VMVirtualMachine vm = this.host;
            vm.OnAdditionsAvailable += this.Additions;
            vm.OnAdditionsUninstalled += this.Additions;
            vm.OnReset += this.Additions;
            vm.OnAdditionsAvailable -= this.Additions;
            // Startup raises no reset, so the handler on OnReset stays silent;
            // OnAdditionsAvailable was removed, so only OnAdditionsUninstalled adds "additions".
            // The two sinks left are those for OnAdditionsUninstalled and OnReset.
            vm.Startup();
            this.host.Raise(sink => sink.OnAdditionsAvailable());
            this.host.Raise(sink => sink.OnAdditionsUninstalled());
            Assert.Equal(new[] { "additions" }, this.calls.ToArray());
            Assert.Equal(2, this.host.AdvisedSinkCount);
        }
        
        [Fact]
        public void AddOnAContainerWithoutThatConnectionPointThrowsAndStoresNothing() {
            // The provider type comes from the ComEventInterface attribute on the DVD drive's
            // event interface and is built over the machine, which has no connection point for DVD
            // drive events.
            Type providerType = typeof(IVMDVDDriveEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            IVMDVDDriveEvents_Event events = (IVMDVDDriveEvents_Event)Activator.CreateInstance(providerType, this.host);
            IVMDVDDriveEvents_OnMediaInsertEventHandler handler = path => this.calls.Add(path);
            COMException error = Assert.Throws<COMException>(() => events.OnMediaInsert += handler);
            Assert.Equal(ConnectionPoint.NoConnection, error.ErrorCode);
            // The failed add stored nothing, so this remove must find nothing to remove and must
            // not throw.
            events.OnMediaInsert -= handler;
            ((IDisposable)events).Dispose();
        }
        
        [Fact]
        public void DisposeUnadvisesEverySinkAndALaterAddStartsAgain() {
            VMVirtualMachine vm = this.host;
            vm.OnStateChange += this.First;
            vm.OnStateChange += this.Second;
            vm.OnReset += this.Additions;
            // Disposing mid-test disconnects all three sinks; the Startup that follows reaches no
            // handler, while a handler added after the dispose is advised again and receives
            // Paused.
            this.host.Dispose();
            Assert.Equal(0, this.host.AdvisedSinkCount);
            vm.Startup();
            vm.OnStateChange += this.Second;
            vm.Pause();
            Assert.Equal(new[] { "second Paused" }, this.calls.ToArray());
        }
    }
}
