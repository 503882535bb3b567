namespace Microsoft.VirtualPC.Interop.Tests {
    using System;
    using System.Runtime.InteropServices;
    using StandInHost;
    using Xunit;
    
    
    /// <summary>
    /// The display through IVMDisplay, called across the COM layer as a caller calls the host's
    /// display, so that the interface's marshalling is what is tested.
    /// </summary>
    public class DisplayTests {
        
        [ComImport()]
        [Guid("4A568D3A-06F8-46A9-90B2-2A086D0F3BAD")]
        private class ComDisplay {
        }
        
        [Fact]
        public void SetDimensionsAndGenerateAThumbnailThroughCom() {
            Display host = new Display();
            IntPtr unknown = Marshal.GetIUnknownForObject(host);
            IVMDisplay display = (IVMDisplay)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ComDisplay));
            Marshal.Release(unknown);
            uint[] thumbnail = new uint[3072];
            thumbnail[3071] = 7;
            try {
                display.SetDimensions(640, 480);
                display._GenerateThumbnail(thumbnail);
            }
            finally {
                Marshal.ReleaseComObject(display);
            }
            Assert.Equal(new[] { 640, 480 }, new[] { host.Width, host.Height });
            Assert.Equal(0u, thumbnail[3071]);
        }
    }
}
