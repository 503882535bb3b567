// Stands in for the virtualization host's COM server (and the COM runtime's event hook-up); it is
// not part of the library.
namespace StandInHost {
    using System;
    using Microsoft.VirtualPC.Interop;
    
    
    /// <summary>
    /// A DVD drive of a virtual machine, at a bus location, holding an image or a host drive. It
    /// sources IVMDVDDriveEvents through the library's provider: attaching raises OnMediaInsert
    /// and releasing what is held raises OnMediaEject, each with the path or drive letter concerned.
    /// </summary>
    public sealed class DVDDrive : EventSource<IVMDVDDriveEvents, IVMDVDDriveEvents_Event>, VMDVDDrive {
        
        public DVDDrive(int busNumber, int deviceNumber) {
            this.SetBusLocation(busNumber, deviceNumber);
        }
        
        public int BusNumber { get; private set; }
        
        public int DeviceNumber { get; private set; }
        
        public string Image { get; private set; }
        
        public string HostDrive { get; private set; }
        
        public void SetBusLocation(int BusNumber, int DeviceNumber) {
            this.BusNumber = BusNumber;
            this.DeviceNumber = DeviceNumber;
        }
        
        public void AttachImage(string imagePath) {
            this.Image = imagePath;
            this.Raise(sink => sink.OnMediaInsert(imagePath));
        }
        
        public void ReleaseImage() {
            string released = this.Image;
            this.Image = null;
            if (released != null) {
                this.Raise(sink => sink.OnMediaEject(released));
            }
        }
        
        public void AttachHostDrive(string driveLetter) {
            this.HostDrive = driveLetter;
            this.Raise(sink => sink.OnMediaInsert(driveLetter));
        }
        
        public void ReleaseHostDrive() {
            string released = this.HostDrive;
            this.HostDrive = null;
            if (released != null) {
                this.Raise(sink => sink.OnMediaEject(released));
            }
        }
        
        public event IVMDVDDriveEvents_OnMediaInsertEventHandler OnMediaInsert {
            add { this.Events.OnMediaInsert += value; }
            remove { this.Events.OnMediaInsert -= value; }
        }
        
        public event IVMDVDDriveEvents_OnMediaEjectEventHandler OnMediaEject {
            add { this.Events.OnMediaEject += value; }
            remove { this.Events.OnMediaEject -= value; }
        }
    }
}
