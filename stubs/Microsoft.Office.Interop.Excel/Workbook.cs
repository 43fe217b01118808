// Stand-in for Microsoft Excel: a workbook and its worksheets, kept in an EPPlus package.
namespace Microsoft.Office.Interop.Excel
{
  using System.IO;
  using System.Linq;
  using OfficeOpenXml;

  public class Workbook : _Workbook
  {
    internal readonly ExcelPackage Package;

    public Workbook(ExcelPackage package)
    {
      Package = package;
      Worksheets = new Sheets(package.Workbook.Worksheets);
    }

    public Sheets Worksheets { get; }

    public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
    {
      Package.SaveAs(new FileInfo((string)Filename));
    }

    /// <summary>
    /// Discards changes whatever SaveChanges says, unlike Excel, which saves the workbook when
    /// SaveChanges is true.
    /// </summary>
    public void Close(object SaveChanges, object Filename, object RouteWorkbook)
    {
      Package.Dispose();
    }
  }

  public class Sheets
  {
    private readonly ExcelWorksheets worksheets;

    public Sheets(ExcelWorksheets worksheets)
    {
      this.worksheets = worksheets;
    }

    public int Count => worksheets.Count;

    // a 1-based position, or a name
    public Worksheet this[object index]
    {
      get
      {
        var sheet = index is string name ? worksheets[name] : worksheets.ElementAtOrDefault((int)index - 1);
        return sheet == null ? null : new Worksheet(worksheets, sheet);
      }
    }
  }

  public enum XlSaveAsAccessMode
  {
    xlNoChange = 1,
  }
}
