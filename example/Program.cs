/*
 * Builds a host over two machines named Alpha and Beta and one network named Internal, then prints
 * the machines through both the indexer and foreach, and prints each network's id. It then
 * attaches handlers to one machine, to the host and to a new DVD drive, and drives the machine and
 * drive so that their events can fire. Every handler is kept in a local so that the later -= calls
 * can pass the same delegate that was added, which is how each provider finds the sink to drop.
 */
namespace Example {
    using System;
    using Microsoft.VirtualPC.Interop;
    using StandInHost;
    
    
    /// <summary>
    /// What a caller of the library does, against the stand-in host: list the machines and
    /// networks, take a machine's events and the host-wide ones as delegates while driving the
    /// machine, then remove every handler.
    /// </summary>
    internal static class Program {
        
        private static void Main() {
            // The using block disposes the host when Main leaves, including when a call inside
            // throws.
            using (HostApplication host = new HostApplication(new[] { "Alpha", "Beta" }, new[] { "Internal" })) {
                IVMVirtualMachineCollection machines = host.VirtualMachines;
                Console.WriteLine("Virtual machines: " + machines.Count + ", the first is " + machines[0]);
                foreach (VMVirtualMachine machine in machines) {
                    Console.WriteLine("  " + machine);
                }
                foreach (VMVirtualNetwork network in host.VirtualNetworks) {
                    object id;
                    // _ID returns the id through an out object, so the result is only printed and
                    // never cast.
                    network._ID(out id);
                    Console.WriteLine("Network " + network + " has the id " + id);
                }
                
                VMVirtualMachine vm = machines[0];
                // These three locals are the delegate instances to remove later; a fresh lambda
                // passed to -= would not be equal to them and would remove nothing.
                IVMVirtualMachineEvents_OnStateChangeEventHandler onState = state => Console.WriteLine("OnStateChange: " + state);
                IVMVirtualMachineEvents_OnConfigurationChangedEventHandler onConfiguration = (key, value) => Console.WriteLine("OnConfigurationChanged: " + key + " = " + value);
                IVMVirtualPCEvents_OnVMStateChangeEventHandler onHostState = (name, state) => Console.WriteLine("OnVMStateChange: " + name + " is " + state);
                vm.OnStateChange += onState;
                vm.OnConfigurationChanged += onConfiguration;
                host.OnVMStateChange += onHostState;
                
                // Startup, Pause, Resume and Save are made while onState and onHostState are
                // attached, so any state events they raise reach both handlers.
                vm.Startup();
                vm.Pause();
                vm.Resume();
                vm.Save();
                // Writes 512 under the key "memory" and reads it straight back to show the value
                // that the machine returns.
                vm.SetConfigurationValue("memory", 512);
                Console.WriteLine("memory reads back as " + vm.GetConfigurationValue("memory"));
                
                VMDVDDrive drive = vm.AddDVDROMDrive(1, 0);
                IVMDVDDriveEvents_OnMediaInsertEventHandler onInsert = path => Console.WriteLine("OnMediaInsert: " + path);
                IVMDVDDriveEvents_OnMediaEjectEventHandler onEject = path => Console.WriteLine("OnMediaEject: " + path);
                // The drive is a separate event source, so its handlers are added to it and not to
                // the machine.
                drive.OnMediaInsert += onInsert;
                drive.OnMediaEject += onEject;
                drive.AttachImage("/images/setup.iso");
                drive.ReleaseImage();
                
                // Removal runs drive first, then machine, then host; each removal only needs a
                // delegate equal to the one that was added.
                drive.OnMediaInsert -= onInsert;
                drive.OnMediaEject -= onEject;
                vm.OnStateChange -= onState;
                vm.OnConfigurationChanged -= onConfiguration;
                // A handler that was never added: removing it changes nothing.
                vm.OnStateChange -= state => { };
                host.OnVMStateChange -= onHostState;
                Console.WriteLine("Every handler removed; turning the machine off reaches none.");
                vm.TurnOff();
            }
        }
    }
}
