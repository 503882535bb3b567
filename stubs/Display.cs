// Stands in for the virtualization host's COM server; it is not part of the library. A renderer
// is not rebuilt here: the display keeps its dimensions and its thumbnail is blank.
namespace StandInHost {
    using System;
    using Microsoft.VirtualPC.Interop;
    
    
    /// <summary>A virtual machine's display.</summary>
    public sealed class Display : IVMDisplay {
        
        public int Width { get; private set; }
        
        public int Height { get; private set; }
        
        public void SetDimensions(int displayPixelWidth, int displayPixelHeight) {
            this.Width = displayPixelWidth;
            this.Height = displayPixelHeight;
        }
        
        /// <summary>Fills the caller's 3072-entry buffer with blank pixels.</summary>
        public void _GenerateThumbnail(uint[] thumbnailImage) {
            Array.Clear(thumbnailImage, 0, thumbnailImage.Length);
        }
    }
}
