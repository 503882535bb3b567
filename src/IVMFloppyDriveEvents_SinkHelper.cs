/*
 * Receives the floppy drive's insert and eject calls as an IVMFloppyDriveEvents sink and passes
 * each image path on to the matching delegate field. A call is dropped when that field is null.
 * m_dwCookie holds the number that Unadvise needs to detach this sink.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    
    
    /// <summary>IVMFloppyDriveEvents_SinkHelper</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IVMFloppyDriveEvents_SinkHelper : IVMFloppyDriveEvents {
        
        /// <summary>IVMFloppyDriveEvents_OnMediaInsertEventHandler</summary>
        public IVMFloppyDriveEvents_OnMediaInsertEventHandler m_OnMediaInsertDelegate;
        
        /// <summary>IVMFloppyDriveEvents_OnMediaEjectEventHandler</summary>
        public IVMFloppyDriveEvents_OnMediaEjectEventHandler m_OnMediaEjectDelegate;
        
        /// <summary>int</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void OnMediaInsert(string ImagePath) {
            // Each sink answers both events, so this check drops calls for an event whose delegate
            // was never set.
            if ((this.m_OnMediaInsertDelegate != null)) {
                this.m_OnMediaInsertDelegate(ImagePath);
            }
        }
        
        /// <summary>
        ///OnMediaEject
        ///</summary>
        public void OnMediaEject(string ImagePath) {
            if ((this.m_OnMediaEjectDelegate != null)) {
                this.m_OnMediaEjectDelegate(ImagePath);
            }
        }

        /// <summary>
        /// A new sink forwards nothing until someone assigns a delegate.
        /// </summary>
        internal IVMFloppyDriveEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnMediaInsertDelegate = null;
            this.m_OnMediaEjectDelegate = null;
        }
    }
}
