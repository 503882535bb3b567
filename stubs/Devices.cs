// Stands in for the virtualization host's COM server (and the COM runtime's event hook-up); it is
// not part of the library.
namespace StandInHost {
    using System;
    using Microsoft.VirtualPC.Interop;
    
    
    /// <summary>The stand-in's operations finish before they return, so every task is complete.</summary>
    public sealed class CompletedTask : VMTask {
    }
    
    /// <summary>A hard disk attached to a machine at a bus location.</summary>
    public sealed class HardDiskConnection : VMHardDiskConnection {
        
        public HardDiskConnection(string path, int busNumber, int deviceNumber) {
            this.Path = path;
            this.BusNumber = busNumber;
            this.DeviceNumber = deviceNumber;
        }
        
        public string Path { get; }
        
        public int BusNumber { get; }
        
        public int DeviceNumber { get; }
    }
    
    /// <summary>A network adapter added to a machine.</summary>
    public sealed class NetworkAdapter : VMNetworkAdapter {
    }
    
    /// <summary>A USB device of the host, which a caller attaches to a machine.</summary>
    public sealed class UsbDevice : VMUSBDevice {
    }
}
