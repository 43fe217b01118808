/*
 * Declares Excel's Range COM interface with only the default row/column indexer and the Value
 * getter and setter. The real Range has many more members, such as Value2 and Offset, which code
 * built against this stub cannot call.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("00020846-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeIdentifier()]
  [ComImport()]
  public interface Range
  {
    [IndexerName("_Default")]
    dynamic this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
    {
      [MethodImpl(MethodImplOptions.PreserveSig)]
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
      [MethodImpl(MethodImplOptions.PreserveSig)]
      [DispId(0)]
      [param: In]
      [param: Optional]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [SpecialName]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    [SpecialName]
    [DispId(6)]
    void set_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object value);
  }
}
