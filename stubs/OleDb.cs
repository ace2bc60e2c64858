// 替身：代替 Jet 4.0 / ACE 12.0 OLE DB 提供程序（Windows 组件；Mono 的 System.Data.OleDb 未实现）。
// 只有 FileClass1.getData 调用的成员；用 NPOI 读 .xls 与 .xlsx，如 HDR=YES;IMEX=1：
// 首行为列名；非空单元格全是数字的列为 Double，其余列为 String；空单元格为 DBNull。
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    class OleDbConnection : IDisposable
    {
        private string ConnectionString;
        internal IWorkbook Workbook;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// This stub reads only Data Source and ignores Provider and Extended Properties such as
        /// HDR and IMEX, which the real providers act on.
        /// </summary>
        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString;
            using (FileStream fs = new FileStream((string)builder["Data Source"], FileMode.Open, FileAccess.Read))
            {
                Workbook = WorkbookFactory.Create(fs);
            }
        }

        public void Close()
        {
            Workbook = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    class OleDbDataAdapter : IDisposable
    {
        private string SelectCommandText;
        private OleDbConnection SelectConnection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommandText = selectCommandText;
            SelectConnection = selectConnection;
        }

        public int Fill(DataSet dataSet)
        {
            // This stub takes only the name inside [name$] and ignores the rest of the command;
            // OLE DB runs the whole text as a SQL query.
            string sheetName = Regex.Match(SelectCommandText, @"\[(.*)\$\]").Groups[1].Value;
            ISheet sheet = SelectConnection.Workbook.GetSheet(sheetName);
            if (sheet == null)
                throw new InvalidOperationException("找不到工作表 " + sheetName);

            DataTable table = new DataTable(sheetName);
            IRow header = sheet.GetRow(sheet.FirstRowNum);
            int first = header.FirstCellNum;
            for (int j = first; j < header.LastCellNum; j++)
            {
                bool numbers = true;
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    ICell cell = Cell(sheet, r, j);
                    if (cell != null && cell.CellType != CellType.Numeric)
                        numbers = false;
                }
                table.Columns.Add(Convert.ToString(header.GetCell(j)), numbers ? typeof(double) : typeof(string));
            }
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                DataRow row = table.NewRow();
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    ICell cell = Cell(sheet, r, first + j);
                    if (cell != null)
                        row[j] = table.Columns[j].DataType == typeof(double) ? (object)cell.NumericCellValue : cell.ToString();
                }
                table.Rows.Add(row);
            }
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }

        public void Dispose()
        {
        }

        //第 r 行第 j 列的单元格，空白为 null
        private static ICell Cell(ISheet sheet, int r, int j)
        {
            IRow row = sheet.GetRow(r);
            ICell cell = row == null ? null : row.GetCell(j);
            return cell == null || cell.CellType == CellType.Blank ? null : cell;
        }
    }
}
