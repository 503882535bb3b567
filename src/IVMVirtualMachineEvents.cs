/*
 * Declares the outgoing event interface that a virtual machine calls back on, plus one delegate
 * type per event. The interface is a pure dispinterface, so the source raises each event through
 * IDispatch::Invoke with DispIds 1 through 12. A sink has to answer exactly those DispIds. Each
 * delegate copies the parameters and marshaling attributes of the interface method with the same
 * suffix, so a managed handler can be written against that signature.
 */
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceIsIDispatch means there is no vtable binding and calls are matched by DispId alone.
    /// Declaration order therefore does not matter, but changing a DispId breaks the match with the
    /// caller's Invoke.
    /// </summary>
    [Guid("9D84F560-BB67-4961-BD12-A4DA780C67E4")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface IVMVirtualMachineEvents {
        
        /// <summary>
        /// The state arrives as the integer value of the VMVMState enum.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStateChange(
            [In()]
            [ComAliasName("Microsoft.VirtualPC.Interop.VMVMState")]
            VMVMState virtualMachineState);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRequestShutdown();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnReset();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTripleFault();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnHeartbeatStopped();
        
        /// <summary>
        /// configData comes as a VARIANT converted to a boxed managed object, so a handler must
        /// test or cast its type. configKey arrives as a BSTR.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnConfigurationChanged(
            [In()]
            [MarshalAs(UnmanagedType.BStr)]
            string configKey, 
            [In()]
            [MarshalAs(UnmanagedType.Struct)]
            object configData);
        
        /// <summary>
        /// Like criticallyLow below, this bool is converted from the VARIANT argument of the Invoke
        /// call.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnEnhancedVideoModeChanged(
            [In()]
            bool enhancedVideoMode);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnAdditionsUninstalled();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnAdditionsAvailable();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGuestShutdown();
        
        /// <summary>
        /// logoffType crosses as the integral value of VMLogoffType.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGuestLogoff(
            [In()]
            [ComAliasName("Microsoft.VirtualPC.Interop.VMLogoffType")]
            VMLogoffType logoffType);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDiskOutOfSpace(
            [In()]
            bool criticallyLow);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library, so COM never sees
    /// them. They exist only for managed handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnDiskOutOfSpaceEventHandler(
        [In()]
        bool criticallyLow);
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnEnhancedVideoModeChangedEventHandler(
        [In()]
        bool enhancedVideoMode);
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnAdditionsUninstalledEventHandler();
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnAdditionsAvailableEventHandler();
    
    /// <summary>
    /// Keeps the BStr and Struct marshaling of OnConfigurationChanged, so configData is again a
    /// boxed VARIANT value.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnConfigurationChangedEventHandler(
        [In()]
        [MarshalAs(UnmanagedType.BStr)]
        string configKey, 
        [In()]
        [MarshalAs(UnmanagedType.Struct)]
        object configData);
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnTripleFaultEventHandler();
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnHeartbeatStoppedEventHandler();
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnResetEventHandler();
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnRequestShutdownEventHandler();
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnGuestShutdownEventHandler();
    
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnGuestLogoffEventHandler(
        [In()]
        [ComAliasName("Microsoft.VirtualPC.Interop.VMLogoffType")]
        VMLogoffType logoffType);
    
    /// <summary>
    /// Matches OnStateChange, so the handler receives the VMVMState value passed by the event
    /// source.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVMVirtualMachineEvents_OnStateChangeEventHandler(
        [In()]
        [ComAliasName("Microsoft.VirtualPC.Interop.VMVMState")]
        VMVMState virtualMachineState);
}
