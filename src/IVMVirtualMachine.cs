/*
 * Declares the COM-imported dual interface that managed code uses to drive one virtual machine. It
 * covers power operations, device attachment and removal, key-based configuration and activation
 * values, and a host-to-guest communication channel. Every member is marked InternalCall with a
 * fixed DispId, so the runtime forwards each call to the wrapped COM object. Declaration order
 * fixes the vtable slots, so reordering or inserting members changes which native method a call
 * reaches. Each Add method returns the same interface type that its matching Remove method
 * accepts.
 */
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the IID the runtime uses when it queries the COM object for this interface.
    /// ComImport means the runtime never implements the interface itself and only wraps an existing
    /// COM object.
    /// </summary>
    [Guid("F7092AA1-33ED-4F78-A59F-C00ADFC2EDD7")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    [DefaultMember("Name")]
    public interface IVMVirtualMachine {
        
        /// <summary>
        /// The native VMTask pointer comes back wrapped in a runtime callable wrapper. TurnOff,
        /// Save, Reset and MergeUndoDisks marshal their return the same way.
        /// </summary>
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMTask Startup();
        
        /// <summary>
        /// Same as Startup but takes a VMStartupOption. ComAliasName only records the type library
        /// alias, and the enum crosses as its underlying integral value.
        /// </summary>
        [DispId(0x6002000A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMTask Startup2(
            [In()]
            [ComAliasName("Microsoft.VirtualPC.Interop.VMStartupOption")]
            VMStartupOption startupOption);
        
        [DispId(0x6002000B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMTask TurnOff();
        
        [DispId(0x6002000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMTask Save();
        
        [DispId(0x6002000D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMTask Reset();
        
        /// <summary>
        /// Because none of these signatures preserve the HRESULT, a failing HRESULT from the COM
        /// object surfaces to the caller only as an exception.
        /// </summary>
        [DispId(0x6002000E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DiscardSavedState();
        
        [DispId(0x6002000F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Pause();
        
        [DispId(0x60020010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Resume();
        
        /// <summary>
        /// hardDiskPath is marshaled as a BSTR, and a null string becomes a null BSTR. BusNumber
        /// and DeviceNumber pass as plain 32-bit integers with no range check on the managed side.
        /// </summary>
        [DispId(0x6002001F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMHardDiskConnection AddHardDiskConnection(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string hardDiskPath, 
            [In()]
            int BusNumber, 
            [In()]
            int DeviceNumber);
        
        /// <summary>
        /// Takes the VMHardDiskConnection wrapper, and the runtime passes on the native interface
        /// pointer that the wrapper holds.
        /// </summary>
        [DispId(0x60020020)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveHardDiskConnection(
            [In()]
            [MarshalAs(UnmanagedType.Interface)]
            VMHardDiskConnection hardDiskConnection);
        
        [DispId(0x60020022)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMTask MergeUndoDisks();
        
        [DispId(0x60020023)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DiscardUndoDisks();
        
        /// <summary>
        /// The returned VMDVDDrive is the type that RemoveDVDROMDrive accepts, matching the hard
        /// disk pair above.
        /// </summary>
        [DispId(0x60020028)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMDVDDrive AddDVDROMDrive(
            [In()]
            int BusNumber, 
            [In()]
            int DeviceNumber);
        
        [DispId(0x60020029)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveDVDROMDrive(
            [In()]
            [MarshalAs(UnmanagedType.Interface)]
            VMDVDDrive dvdDrive);
        
        /// <summary>
        /// Unlike the disk and drive adders, this takes no bus or device numbers.
        /// </summary>
        [DispId(0x6002002C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VMNetworkAdapter AddNetworkAdapter();
        
        [DispId(0x6002002D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveNetworkAdapter(
            [In()]
            [MarshalAs(UnmanagedType.Interface)]
            VMNetworkAdapter networkAdapter);
        
        /// <summary>
        /// AttachUSBDevice and DetachUSBDevice both pass the device interface in only and return
        /// nothing.
        /// </summary>
        [DispId(0x60020037)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AttachUSBDevice(
            [In()]
            [MarshalAs(UnmanagedType.Interface)]
            VMUSBDevice inUSBDevice);
        
        [DispId(0x60020038)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DetachUSBDevice(
            [In()]
            [MarshalAs(UnmanagedType.Interface)]
            VMUSBDevice inUSBDevice);
        
        /// <summary>
        /// The VARIANT result is unwrapped into a boxed managed value, so callers cast it to the
        /// type they expect. For example, a VT_I4 arrives as a boxed int and VT_EMPTY arrives as
        /// null.
        /// </summary>
        [DispId(0x6002003E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetConfigurationValue(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string configurationKey);
        
        /// <summary>
        /// configurationValue is packed into a VARIANT whose type follows the value's runtime type,
        /// such as VT_BSTR for a string or VT_BOOL for a bool.
        /// </summary>
        [DispId(0x6002003F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConfigurationValue(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string configurationKey, 
            [In()]
            [MarshalAs(UnmanagedType.Struct)]
            object configurationValue);
        
        [DispId(0x60020040)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveConfigurationValue(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string configurationKey);
        
        /// <summary>
        /// The activation accessors use the same BSTR key and VARIANT value marshaling as the
        /// configuration accessors, under their own DispIds.
        /// </summary>
        [DispId(0x60020041)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetActivationValue(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string activationKey);
        
        [DispId(0x60020042)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetActivationValue(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string activationKey, 
            [In()]
            [MarshalAs(UnmanagedType.Struct)]
            object activationValue);
        
        [DispId(0x60020043)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveActivationValue(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string activationKey);
        
        /// <summary>
        /// The four arguments keep their declared order, host type and name first, then guest type
        /// and name. Each name crosses as a BSTR and each type as its enum value.
        /// </summary>
        [DispId(0x60020044)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartCommunicationChannel(
            [In()]
            [ComAliasName("Microsoft.VirtualPC.Interop.VMEndpointType")]
            VMEndpointType inHostEndpointType, 
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string inHostEndPointName, 
            [In()]
            [ComAliasName("Microsoft.VirtualPC.Interop.VMEndpointType")]
            VMEndpointType inGuestEndpointType, 
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string inGuestEndpointName);
    }
}
