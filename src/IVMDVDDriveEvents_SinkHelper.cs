/*
 * Acts as the COM sink that a provider passes to Advise. When the drive raises OnMediaInsert or
 * OnMediaEject through the IVMDVDDriveEvents interface, the matching method forwards the path to
 * its delegate, if one is set. The provider sets one delegate field and the cookie after Advise,
 * and it reads both again when it removes the helper.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    
    
    /// <summary>IVMDVDDriveEvents_SinkHelper</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IVMDVDDriveEvents_SinkHelper : IVMDVDDriveEvents {
        
        /// <summary>IVMDVDDriveEvents_OnMediaInsertEventHandler</summary>
        public IVMDVDDriveEvents_OnMediaInsertEventHandler m_OnMediaInsertDelegate;
        
        /// <summary>IVMDVDDriveEvents_OnMediaEjectEventHandler</summary>
        public IVMDVDDriveEvents_OnMediaEjectEventHandler m_OnMediaEjectDelegate;
        
        /// <summary>int</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnMediaInsert
        ///</summary>
        public void OnMediaInsert(string ImagePath) {
            // A helper is advised for the whole interface but carries only one delegate, so this
            // check makes an eject helper ignore insert events.
            if ((this.m_OnMediaInsertDelegate != null)) {
                this.m_OnMediaInsertDelegate(ImagePath);
            }
        }
        
        /// <summary>
        ///OnMediaEject
        ///</summary>
        public void OnMediaEject(string ImagePath) {
            // Likewise, an insert helper leaves this field null and ignores eject events.
            if ((this.m_OnMediaEjectDelegate != null)) {
                this.m_OnMediaEjectDelegate(ImagePath);
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates helpers. The cookie
        /// stays 0 until the provider stores the one returned by Advise.
        /// </summary>
        internal IVMDVDDriveEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnMediaInsertDelegate = null;
            this.m_OnMediaEjectDelegate = null;
        }
    }
}
