namespace Microsoft.VirtualPC.Interop.Tests {
    using System;
    using System.Collections.Generic;
    using StandInHost;
    using Xunit;
    
    
    /// <summary>
    /// A DVD drive's media events through IVMDVDDriveEvents_EventProvider.
    /// </summary>
    public class DVDDriveEventsTests {
        
        [Fact]
        public void InsertAndEjectHandlersGetTheImagePathOnceEachAndAnEmptyDriveEjectsNothing() {
            VMVirtualMachine vm = new VirtualMachine("Alpha");
            VMDVDDrive drive = vm.AddDVDROMDrive(1, 0);
            List<string> calls = new List<string>();
            using ((IDisposable)drive) {
                drive.OnMediaInsert += path => calls.Add("insert " + path);
                drive.OnMediaEject += path => calls.Add("eject " + path);
                drive.AttachImage("/images/setup.iso");
                drive.ReleaseImage();
                // The drive is already empty here, so this second release and the host-drive
                // release below must raise no eject; the assertion allows exactly two calls.
                drive.ReleaseImage();
                drive.ReleaseHostDrive();
            }
            Assert.Equal(new[] { "insert /images/setup.iso", "eject /images/setup.iso" }, calls.ToArray());
        }
    }
}
