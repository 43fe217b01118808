/*
 * Declares Excel's _Workbook COM interface with only Close, SaveAs and the Worksheets getter. The
 * real interface has many more members, such as Save, Sheets and Name. SaveAs keeps the real
 * optional parameters, with AccessMode defaulting to xlNoChange.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.InteropServices;

  [Guid("000208DA-0000-0000-C000-000000000046")]
  [TypeIdentifier()]
  [ComImport()]
  public interface _Workbook
  {
    [LCIDConversion(3)]
    [DispId(277)]
    void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

    Sheets Worksheets
    {
      [DispId(494)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(1925)]
    [LCIDConversion(12)]
    void SaveAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In, Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Local);
  }
}
