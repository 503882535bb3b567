namespace Microsoft.VirtualPC.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

#pragma warning disable 1591
	// Summary:
	//     IVMDisplay interface for display properties.
	[ComImport]
	[Guid("960895E9-F743-4498-96AA-261F867E7FC5")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IVMDisplay
	{
		// Summary:
		//     Set the display dimensions.
		//
		// Parameters:
		//   displayPixelWidth:
		//     Width of display image, in pixels
		//
		//   displayPixelHeight:
		//     Height of display image, in pixels
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		void SetDimensions(
			[In] int displayPixelWidth, 
			[In] int displayPixelHeight);
        //
        // Summary:
        //     Generate Thumbnail image.
        //
        // Parameters:
        //   thumbnailImage:
        //     Buffer receiving the thumbnail image.
		[MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		void _GenerateThumbnail(
			[Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 3072)] 
            uint[] thumbnailImage);
    }
#pragma warning restore 1591
}
