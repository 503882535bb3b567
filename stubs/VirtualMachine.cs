// Stands in for the virtualization host's COM server (and the COM runtime's event hook-up); it is
// not part of the library.
namespace StandInHost {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Microsoft.VirtualPC.Interop;
    
    
    /// <summary>
    /// A virtual machine of the host: a name and a state that the power operations move, lists of
    /// its disks and devices, and two separate key spaces of values. It sources
    /// IVMVirtualMachineEvents through the library's provider, and reports each state change to
    /// its host application.
    /// </summary>
    public sealed class VirtualMachine : EventSource<IVMVirtualMachineEvents, IVMVirtualMachineEvents_Event>, VMVirtualMachine {
        
        /// <summary>E_INVALIDARG: the object handed back is not attached to this machine.</summary>
        private const int InvalidArgument = unchecked((int)0x80070057);
        
        /// <summary>E_UNEXPECTED: the machine is not in a state that the operation starts from.</summary>
        private const int WrongState = unchecked((int)0x8000FFFF);
        
        private readonly List<VMHardDiskConnection> hardDisks = new List<VMHardDiskConnection>();
        
        private readonly List<VMDVDDrive> dvdDrives = new List<VMDVDDrive>();
        
        private readonly List<VMNetworkAdapter> networkAdapters = new List<VMNetworkAdapter>();
        
        private readonly List<VMUSBDevice> usbDevices = new List<VMUSBDevice>();
        
        private readonly Dictionary<string, object> configuration = new Dictionary<string, object>();
        
        private readonly Dictionary<string, object> activation = new Dictionary<string, object>();
        
        /// <summary>Null for a machine of no host application.</summary>
        private readonly HostApplication host;
        
        public VirtualMachine(string name, HostApplication host = null) {
            this.Name = name;
            this.host = host;
            this.DVDROMDrives = new DVDDriveCollection(this.dvdDrives);
        }
        
        public string Name { get; }
        
        public VMVMState State { get; private set; }
        
        public IVMDVDDriveCollection DVDROMDrives { get; }
        
        /// <summary>The channel's endpoints, host first, as StartCommunicationChannel gave them.</summary>
        public KeyValuePair<VMEndpointType, string>[] CommunicationChannel { get; private set; }
        
        /// <summary>The name, as the machine's default member.</summary>
        public override string ToString() {
            return this.Name;
        }
        
        public VMTask Startup() {
            this.Require(VMVMState.Off, VMVMState.Saved);
            return this.MoveTo(VMVMState.Running);
        }
        
        public VMTask Startup2(VMStartupOption startupOption) {
            this.Require(VMVMState.Off, VMVMState.Saved);
            return this.MoveTo(VMVMState.Running);
        }
        
        public VMTask TurnOff() {
            this.Require(VMVMState.Running, VMVMState.Paused, VMVMState.Saved);
            return this.MoveTo(VMVMState.Off);
        }
        
        public VMTask Save() {
            this.Require(VMVMState.Running, VMVMState.Paused);
            return this.MoveTo(VMVMState.Saved);
        }
        
        /// <summary>A reset restarts the guest; the machine keeps its state, so only OnReset is raised.</summary>
        public VMTask Reset() {
            this.Require(VMVMState.Running, VMVMState.Paused);
            this.Raise(sink => sink.OnReset());
            return new CompletedTask();
        }
        
        public void DiscardSavedState() {
            this.Require(VMVMState.Saved);
            this.MoveTo(VMVMState.Off);
        }
        
        public void Pause() {
            this.Require(VMVMState.Running);
            this.MoveTo(VMVMState.Paused);
        }
        
        public void Resume() {
            this.Require(VMVMState.Paused);
            this.MoveTo(VMVMState.Running);
        }
        
        /// <summary>Refuses an operation that cannot start from the machine's state, which stays as it is.</summary>
        private void Require(params VMVMState[] from) {
            if (Array.IndexOf(from, this.State) < 0) {
                throw new COMException("The virtual machine is " + this.State + ".", WrongState);
            }
        }
        
        /// <summary>
        /// Every power operation here changes the state and raises its events before returning,
        /// then hands back a task that has already finished; the real host's power operations
        /// return a task that can still be running when the call returns.
        /// </summary>
        private VMTask MoveTo(VMVMState state) {
            this.State = state;
            this.Raise(sink => sink.OnStateChange(state));
            this.host?.Raise(sink => sink.OnVMStateChange(this.Name, state));
            return new CompletedTask();
        }
        
        public VMHardDiskConnection AddHardDiskConnection(string hardDiskPath, int BusNumber, int DeviceNumber) {
            HardDiskConnection connection = new HardDiskConnection(hardDiskPath, BusNumber, DeviceNumber);
            this.hardDisks.Add(connection);
            return connection;
        }
        
        public void RemoveHardDiskConnection(VMHardDiskConnection hardDiskConnection) {
            Detach(this.hardDisks, hardDiskConnection);
        }
        
        /// <summary>The stand-in keeps no disk contents, so merging has nothing to write.</summary>
        public VMTask MergeUndoDisks() {
            return new CompletedTask();
        }
        
        /// <summary>The stand-in keeps no disk contents, so there are no changes to drop.</summary>
        public void DiscardUndoDisks() {
        }
        
        public VMDVDDrive AddDVDROMDrive(int BusNumber, int DeviceNumber) {
            DVDDrive drive = new DVDDrive(BusNumber, DeviceNumber);
            this.dvdDrives.Add(drive);
            return drive;
        }
        
        public void RemoveDVDROMDrive(VMDVDDrive dvdDrive) {
            Detach(this.dvdDrives, dvdDrive);
        }
        
        public VMNetworkAdapter AddNetworkAdapter() {
            NetworkAdapter adapter = new NetworkAdapter();
            this.networkAdapters.Add(adapter);
            return adapter;
        }
        
        public void RemoveNetworkAdapter(VMNetworkAdapter networkAdapter) {
            Detach(this.networkAdapters, networkAdapter);
        }
        
        public void AttachUSBDevice(VMUSBDevice inUSBDevice) {
            this.usbDevices.Add(inUSBDevice);
        }
        
        public void DetachUSBDevice(VMUSBDevice inUSBDevice) {
            Detach(this.usbDevices, inUSBDevice);
        }
        
        private static void Detach<T>(List<T> attached, T item) {
            if (!attached.Remove(item)) {
                throw new COMException("Not attached to this virtual machine.", InvalidArgument);
            }
        }
        
        /// <summary>A key never set reads as null, an empty VARIANT.</summary>
        public object GetConfigurationValue(string configurationKey) {
            return Lookup(this.configuration, configurationKey);
        }
        
        public void SetConfigurationValue(string configurationKey, object configurationValue) {
            this.configuration[configurationKey] = configurationValue;
            this.Raise(sink => sink.OnConfigurationChanged(configurationKey, configurationValue));
        }
        
        public void RemoveConfigurationValue(string configurationKey) {
            this.configuration.Remove(configurationKey);
        }
        
        public object GetActivationValue(string activationKey) {
            return Lookup(this.activation, activationKey);
        }
        
        public void SetActivationValue(string activationKey, object activationValue) {
            this.activation[activationKey] = activationValue;
        }
        
        public void RemoveActivationValue(string activationKey) {
            this.activation.Remove(activationKey);
        }
        
        private static object Lookup(Dictionary<string, object> values, string key) {
            object value;
            values.TryGetValue(key, out value);
            return value;
        }
        
        public void StartCommunicationChannel(VMEndpointType inHostEndpointType, string inHostEndPointName, VMEndpointType inGuestEndpointType, string inGuestEndpointName) {
            this.CommunicationChannel = new[] {
                new KeyValuePair<VMEndpointType, string>(inHostEndpointType, inHostEndPointName),
                new KeyValuePair<VMEndpointType, string>(inGuestEndpointType, inGuestEndpointName),
            };
        }
        
        public event IVMVirtualMachineEvents_OnStateChangeEventHandler OnStateChange {
            add { this.Events.OnStateChange += value; }
            remove { this.Events.OnStateChange -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnRequestShutdownEventHandler OnRequestShutdown {
            add { this.Events.OnRequestShutdown += value; }
            remove { this.Events.OnRequestShutdown -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnResetEventHandler OnReset {
            add { this.Events.OnReset += value; }
            remove { this.Events.OnReset -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnTripleFaultEventHandler OnTripleFault {
            add { this.Events.OnTripleFault += value; }
            remove { this.Events.OnTripleFault -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnHeartbeatStoppedEventHandler OnHeartbeatStopped {
            add { this.Events.OnHeartbeatStopped += value; }
            remove { this.Events.OnHeartbeatStopped -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnConfigurationChangedEventHandler OnConfigurationChanged {
            add { this.Events.OnConfigurationChanged += value; }
            remove { this.Events.OnConfigurationChanged -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnEnhancedVideoModeChangedEventHandler OnEnhancedVideoModeChanged {
            add { this.Events.OnEnhancedVideoModeChanged += value; }
            remove { this.Events.OnEnhancedVideoModeChanged -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnAdditionsUninstalledEventHandler OnAdditionsUninstalled {
            add { this.Events.OnAdditionsUninstalled += value; }
            remove { this.Events.OnAdditionsUninstalled -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnAdditionsAvailableEventHandler OnAdditionsAvailable {
            add { this.Events.OnAdditionsAvailable += value; }
            remove { this.Events.OnAdditionsAvailable -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnGuestShutdownEventHandler OnGuestShutdown {
            add { this.Events.OnGuestShutdown += value; }
            remove { this.Events.OnGuestShutdown -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnGuestLogoffEventHandler OnGuestLogoff {
            add { this.Events.OnGuestLogoff += value; }
            remove { this.Events.OnGuestLogoff -= value; }
        }
        
        public event IVMVirtualMachineEvents_OnDiskOutOfSpaceEventHandler OnDiskOutOfSpace {
            add { this.Events.OnDiskOutOfSpace += value; }
            remove { this.Events.OnDiskOutOfSpace -= value; }
        }
    }
}
