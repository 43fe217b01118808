// Stand-in for Microsoft Excel: a worksheet and its cells, kept in an EPPlus worksheet.
namespace Microsoft.Office.Interop.Excel
{
  using OfficeOpenXml;

  public class Worksheet : _Worksheet
  {
    private readonly ExcelWorksheets worksheets;
    private readonly ExcelWorksheet sheet;

    public Worksheet(ExcelWorksheets worksheets, ExcelWorksheet sheet)
    {
      this.worksheets = worksheets;
      this.sheet = sheet;
    }

    public string Name
    {
      get { return sheet.Name; }
      set { sheet.Name = value; }
    }

    public Range Cells => new CellRange(sheet, 1, 1);

    // puts a copy before the sheet Before, or else after the sheet After, under a free name such as "Krona (2)"
    public void Copy(object Before, object After = null)
    {
      string copyName;
      int number = 2;
      do
      {
        copyName = string.Format("{0} ({1})", Name, number++);
      }
      while (worksheets[copyName] != null);
      worksheets.Copy(Name, copyName);
      if (Before is Worksheet before)
      {
        worksheets.MoveBefore(copyName, before.Name);
      }
      else
      {
        // When Before is not a worksheet, this stub moves the copy after After and throws if After
        // is null, whereas Excel puts the copy in a new workbook when neither is given.
        worksheets.MoveAfter(copyName, ((Worksheet)After).Name);
      }
    }

    public void Delete()
    {
      worksheets.Delete(sheet);
    }
  }

  // Cells[row, column] counts from this range's first cell
  public class CellRange : Range
  {
    private readonly ExcelWorksheet sheet;
    private readonly int row;
    private readonly int column;

    public CellRange(ExcelWorksheet sheet, int row, int column)
    {
      this.sheet = sheet;
      this.row = row;
      this.column = column;
    }

    public object Value
    {
      get { return sheet.Cells[row, column].Value; }
      set { sheet.Cells[row, column].Value = value is CellRange cell ? cell.Value : value; }
    }

    public dynamic this[object RowIndex, object ColumnIndex]
    {
      get { return Cell(RowIndex, ColumnIndex); }
      set { Cell(RowIndex, ColumnIndex).Value = value; }
    }

    private CellRange Cell(object RowIndex, object ColumnIndex)
    {
      return new CellRange(sheet, row + (int)RowIndex - 1, column + (int)ColumnIndex - 1);
    }

    public object get_Value(object RangeValueDataType)
    {
      return Value;
    }

    public void set_Value(object RangeValueDataType, object value)
    {
      Value = value;
    }
  }
}
