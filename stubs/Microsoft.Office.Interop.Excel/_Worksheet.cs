/*
 * Declares Excel's _Worksheet COM interface with only Copy, Delete, Name and Cells; the real
 * interface also has members such as Range, Activate and Paste.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.InteropServices;

  [Guid("000208D8-0000-0000-C000-000000000046")]
  [TypeIdentifier()]
  [ComImport()]
  public interface _Worksheet
  {
    [DispId(551)]
    [LCIDConversion(2)]
    void Copy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After);

    [LCIDConversion(0)]
    [DispId(117)]
    void Delete();

    string Name
    {
      [DispId(110)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(110)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    Range Cells
    {
      [DispId(238)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
