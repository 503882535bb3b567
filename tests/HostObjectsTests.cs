namespace Microsoft.VirtualPC.Interop.Tests {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using StandInHost;
    using Xunit;
    
    
    /// <summary>
    /// A virtual machine's storage, devices and values through IVMVirtualMachine, and the host's
    /// machine and network collections through their interfaces.
    /// </summary>
    public class HostObjectsTests {
        
        [Fact]
        public void DisksDrivesAdaptersAndUsbDevicesAreAttachedAndRemovedOnce() {
            // Each kind of disk, drive, adapter and USB device is removed once successfully, and
            // removing it a second time must throw a COMException, because the underlying list no
            // longer holds it.
            using (VirtualMachine host = new VirtualMachine("Alpha")) {
                VMVirtualMachine vm = host;
                VMHardDiskConnection disk = vm.AddHardDiskConnection("/disks/alpha.vhd", 0, 0);
                // MergeUndoDisks returns a finished task, so only a non-null result is checked;
                // DiscardUndoDisks below has nothing to drop and must simply not throw.
                Assert.NotNull(vm.MergeUndoDisks());
                vm.DiscardUndoDisks();
                vm.RemoveHardDiskConnection(disk);
                Assert.Throws<COMException>(() => vm.RemoveHardDiskConnection(disk));
                VMDVDDrive drive = vm.AddDVDROMDrive(1, 0);
                drive.SetBusLocation(1, 1);
                // DVDROMDrives wraps the machine's own drive list, so it shows the drive just
                // added at index 0 and, after the removal below, a count of 0.
                Assert.Same(drive, host.DVDROMDrives[0]);
                vm.RemoveDVDROMDrive(drive);
                Assert.Equal(0, host.DVDROMDrives.Count);
                VMNetworkAdapter adapter = vm.AddNetworkAdapter();
                vm.RemoveNetworkAdapter(adapter);
                Assert.Throws<COMException>(() => vm.RemoveNetworkAdapter(adapter));
                // The test creates the USB device itself; AttachUSBDevice adds whatever device it
                // is given, unlike the disk, drive and adapter, which the machine creates.
                VMUSBDevice usb = new UsbDevice();
                vm.AttachUSBDevice(usb);
                vm.DetachUSBDevice(usb);
                Assert.Throws<COMException>(() => vm.DetachUSBDevice(usb));
            }
        }
        
        [Fact]
        public void ConfigurationAndActivationValuesAreSeparateKeySpaces() {
            using (VirtualMachine host = new VirtualMachine("Alpha")) {
                VMVirtualMachine vm = host;
                // The same key "memory" goes into both stores with different values; removing it
                // from the configuration store must leave the activation value untouched.
                vm.SetConfigurationValue("memory", 512);
                vm.SetActivationValue("memory", "key");
                Assert.Equal(512, vm.GetConfigurationValue("memory"));
                vm.RemoveConfigurationValue("memory");
                // A key that was removed reads back as null rather than throwing.
                Assert.Null(vm.GetConfigurationValue("memory"));
                Assert.Equal("key", vm.GetActivationValue("memory"));
                vm.StartCommunicationChannel((VMEndpointType)1, "host pipe", (VMEndpointType)2, "guest pipe");
                // Index 0 holds the host endpoint pair and index 1 the guest pair, in the order
                // StartCommunicationChannel received them.
                Assert.Equal("host pipe", host.CommunicationChannel[0].Value);
                Assert.Equal((VMEndpointType)2, host.CommunicationChannel[1].Key);
            }
        }
        
        [Fact]
        public void MachinesAndNetworksAreCountedIndexedAndEnumerated() {
            using (HostApplication host = new HostApplication(new[] { "Alpha", "Beta" }, new[] { "Internal", "External" })) {
                IVMVirtualMachineCollection machines = host.VirtualMachines;
                List<string> names = new List<string>();
                // Enumeration must yield the machines in the order their names were given to the
                // host.
                foreach (VMVirtualMachine machine in machines) {
                    names.Add(machine.ToString());
                }
                Assert.Equal(new[] { "Alpha", "Beta" }, names.ToArray());
                Assert.Equal(2, machines.Count);
                Assert.Equal("Beta", machines[1].ToString());
                List<Guid> ids = new List<Guid>();
                foreach (VMVirtualNetwork network in host.VirtualNetworks) {
                    object id;
                    network._ID(out id);
                    // Each network reports its ID as a string that parses as a GUID; the two
                    // networks must get different IDs.
                    ids.Add(Guid.Parse((string)id));
                }
                Assert.Equal(2, host.VirtualNetworks.Count);
                Assert.NotEqual(ids[0], ids[1]);
            }
        }
    }
}
