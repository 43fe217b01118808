// Stand-in for Microsoft Excel: the application that opens workbooks, here with EPPlus.
namespace Microsoft.Office.Interop.Excel
{
  using System.Collections;
  using System.IO;
  using OfficeOpenXml;

  public class Application
  {
    public bool Visible { get; set; }

    public bool DisplayAlerts { get; set; }

    public Workbooks Workbooks { get; } = new ApplicationWorkbooks();

    public void Quit()
    {
    }
  }

  public class ApplicationWorkbooks : Workbooks
  {
    private readonly ArrayList opened = new ArrayList();

    /// <summary>
    /// Only Filename is used in this stub; Excel also honours the other arguments, such as ReadOnly
    /// and Password.
    /// </summary>
    public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
    {
      using (var file = File.OpenRead(Filename))
      {
        var workbook = new Workbook(new ExcelPackage(file));
        opened.Add(workbook);
        return workbook;
      }
    }

    public IEnumerator GetEnumerator()
    {
      return opened.GetEnumerator();
    }
  }
}
