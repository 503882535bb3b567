// Stands in for the virtualization host's COM server (and the COM runtime's event hook-up); it is
// not part of the library.
namespace StandInHost {
    using System;
    using System.Collections.Generic;
    using Microsoft.VirtualPC.Interop;
    
    
    /// <summary>
    /// The host application: it holds the virtual machines and networks it was created with and
    /// sources the host-wide IVMVirtualPCEvents through the library's provider. Each of its
    /// machines reports its state changes here as OnVMStateChange; service events, logged events
    /// and stopped heartbeats are raised through Raise.
    /// </summary>
    public sealed class HostApplication : EventSource<IVMVirtualPCEvents, IVMVirtualPCEvents_Event>, IVMVirtualPCEvents_Event {
        
        public HostApplication(string[] machineNames, string[] networkNames) {
            List<VMVirtualMachine> machines = new List<VMVirtualMachine>();
            foreach (string name in machineNames) {
                machines.Add(new VirtualMachine(name, this));
            }
            this.VirtualMachines = new VirtualMachineCollection(machines);
            List<VMVirtualNetwork> networks = new List<VMVirtualNetwork>();
            foreach (string name in networkNames) {
                networks.Add(new VirtualNetwork(name, Guid.NewGuid().ToString("B")));
            }
            this.VirtualNetworks = new VirtualNetworkCollection(networks);
        }
        
        public IVMVirtualMachineCollection VirtualMachines { get; }
        
        public IVMVirtualNetworkCollection VirtualNetworks { get; }
        
        public event IVMVirtualPCEvents_OnServiceEventEventHandler OnServiceEvent {
            add { this.Events.OnServiceEvent += value; }
            remove { this.Events.OnServiceEvent -= value; }
        }
        
        public event IVMVirtualPCEvents_OnVMStateChangeEventHandler OnVMStateChange {
            add { this.Events.OnVMStateChange += value; }
            remove { this.Events.OnVMStateChange -= value; }
        }
        
        public event IVMVirtualPCEvents_OnEventLoggedEventHandler OnEventLogged {
            add { this.Events.OnEventLogged += value; }
            remove { this.Events.OnEventLogged -= value; }
        }
        
        public event IVMVirtualPCEvents_OnHeartbeatStoppedEventHandler OnHeartbeatStopped {
            add { this.Events.OnHeartbeatStopped += value; }
            remove { this.Events.OnHeartbeatStopped -= value; }
        }
    }
    
    /// <summary>A virtual network of the host, with the id the host assigned it.</summary>
    public sealed class VirtualNetwork : VMVirtualNetwork {
        
        private readonly object id;
        
        public VirtualNetwork(string name, object id) {
            this.Name = name;
            this.id = id;
        }
        
        public string Name { get; }
        
        public void _ID(out object virtualNetworkID) {
            virtualNetworkID = this.id;
        }
        
        /// <summary>The name, as the network's default member.</summary>
        public override string ToString() {
            return this.Name;
        }
    }
}
