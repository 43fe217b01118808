/*
 * Mirrors Excel's XlPlatform enumeration, with the same three members and values.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.InteropServices;

  [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlPlatform")]
  public enum XlPlatform
  {
    xlWindows = 2, //0x00000002
    xlMacintosh = 1, //0x00000001
    xlMSDOS = 3, //0x00000003
  }
}
