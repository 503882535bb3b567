namespace Microsoft.VirtualPC.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

#pragma warning disable 1591
	// Summary:
	//     This delegate declaration must be used as the event handler for the OnMediaEject
	[ComVisible(false)]
	public delegate void IVMDVDDriveEvents_OnMediaEjectEventHandler([In, MarshalAs(UnmanagedType.BStr)]string mediaPath);
	//
	// Summary:
	//     This delegate declaration must be used as the event handler for the OnMediaInsert
	[ComVisible(false)]
	public delegate void IVMDVDDriveEvents_OnMediaInsertEventHandler([In, MarshalAs(UnmanagedType.BStr)]string mediaPath);
	// Summary:
	//     IVMDVDDriveEvents interface is used to receive events on a virtual DVD drive.
	[ComImport]
	[Guid("C2A7D8E9-E76C-4EB8-94F7-71A5122D249B")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVMDVDDriveEvents
	{
		// Summary:
		//     This event notifies clients that the media path has changed.
		//
		// Parameters:
		//   mediaPath:
		//     The path of the media being inserted.
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnMediaInsert([In, MarshalAs(UnmanagedType.BStr)] string mediaPath);
		//
		// Summary:
		//     This event notifies clients that the media path has changed.
		//
		// Parameters:
		//   mediaPath:
		//     The path of the media being ejected.
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnMediaEject([In, MarshalAs(UnmanagedType.BStr)] string mediaPath);
	}
#pragma warning restore 1591
}
