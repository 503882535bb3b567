/*
 * Declares the COM collection of DVD drives: a count, an integer indexer that returns each drive,
 * and an enumerator. The enumerator is exposed as IEnumerable, so C# foreach can walk the COM
 * collection.
 */
namespace Microsoft.VirtualPC.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

#pragma warning disable 1591
	[ComImport]
	[Guid("BC86E297-E55F-4742-9614-AD11D3131F68")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IVMDVDDriveCollection : System.Collections.IEnumerable
	{
		[DispId(1610743808)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743808)]
			get;
		}
		/// <summary>
		/// DispId 0 makes the indexer the default member for IDispatch callers.
		/// </summary>
		[DispId(0)]
		VMDVDDrive this[[In] int index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// DispId -4 is the standard new-enum id. The custom marshaler wraps the COM IEnumVARIANT
		/// that this call returns as a .NET IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
#pragma warning restore 1591
}
