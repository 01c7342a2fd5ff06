using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace RAD
{
    /// <summary>writes a table as an Excel (.xls) file; the sheet is named after the file (the import reads it by that name)</summary>
    public class ExcelConvertor
    {
        public void Convert(DataTable table, string dirPath, string fileName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(Path.GetFileNameWithoutExtension(fileName));
            // Row 0 holds the column names, so data row r goes to sheet row r + 1.
            IRow head = sheet.CreateRow(0);
            for (int c = 0; c < table.Columns.Count; c++)
                head.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
            for (int r = 0; r < table.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    object value = table.Rows[r][c];
                    // Strings, dates and nulls are written as text. Any other value must convert
                    // to double: true becomes 1, while a Guid throws.
                    if (value is string || value is System.DateTime || value == System.DBNull.Value)
                        row.CreateCell(c).SetCellValue(value.ToString());
                    else
                        row.CreateCell(c).SetCellValue(System.Convert.ToDouble(value));
                }
            }
            // File.Create overwrites an existing file of that name.
            using (FileStream file = File.Create(Path.Combine(dirPath, fileName)))
                book.Write(file);
        }
    }
}
