/*
 * Declares the managed view of a virtual DVD drive's COM interface. Through it a caller sets the
 * drive's bus and device numbers, attaches or releases an image file by path, and attaches or
 * releases a host drive by its letter. Calls are forwarded to the COM object, and the interface is
 * dual, so it can be reached through the vtable or through IDispatch.
 */
namespace Microsoft.VirtualPC.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

#pragma warning disable 1591
	/// <summary>
	/// For a ComImport interface the vtable slots follow the order of the members, so members must
	/// not be reordered or inserted.
	/// </summary>
	[ComImport]
	[Guid("B96328F6-6732-437D-A00D-FFA47E43971C")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IVMDVDDrive
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		void SetBusLocation(
			[In] 
            int BusNumber, 
			[In] 
            int DeviceNumber);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		void AttachImage(
			[In, MarshalAs(UnmanagedType.BStr)] 
            string imagePath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void ReleaseImage();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		void AttachHostDrive(
			[In, MarshalAs(UnmanagedType.BStr)] 
            string driveLetter);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		void ReleaseHostDrive();
	}
#pragma warning restore 1591
}
