// 替身：代替 Microsoft Excel（COM 自动化，Microsoft.Office.Interop.Excel），它只在装有 Office 的 Windows 上运行。
// 只有 FileClass1.ToExcel 调用的成员；每个工作簿是一个 NPOI 工作簿，单元格写进活动工作簿的第一张表，保存时写成 .xls。
using System;
using System.IO;
using System.Runtime.InteropServices;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        void Save(object Filename);
    }

    //C# 不许成员与其类同名，Application 属性故放在基类
    public class ApplicationBase
    {
        public Application Application { get { return (Application)this; } }
    }

    [Guid("00024500-0000-0000-C000-000000000046")]
    public class Application : ApplicationBase, _Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        /// <summary>
        /// Visible and DisplayAlerts only store a value in this stub; in Excel they show the window
        /// and suppress prompts.
        /// </summary>
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get; internal set; }
        //活动工作簿的第一个Sheet
        public Range Cells { get { return ActiveWorkbook.Cells; } }

        //把活动工作簿存为 Filename
        public void Save(object Filename)
        {
            ActiveWorkbook.Write(Filename.ToString());
        }

        /// <summary>
        /// Empty in this stub; Excel's Quit closes the Excel application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        private Application App;
        private int Count = 0;

        public Workbooks(Application app)
        {
            App = app;
        }

        //新工作簿依次名为 Book1、Book2……，并成为活动工作簿
        public Workbook Add(object Template)
        {
            Count = Count + 1;
            App.ActiveWorkbook = new Workbook("Book" + Count + ".xls");
            return App.ActiveWorkbook;
        }
    }

    public class Workbook
    {
        private HSSFWorkbook Book = new HSSFWorkbook();
        private string Name;
        internal Range Cells;

        public Workbook(string name)
        {
            Name = name;
            Cells = new Range(Book.CreateSheet("Sheet1"));
        }

        public void Save()
        {
            Write(Name);
        }

        internal void Write(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                Book.Write(fs);
            }
        }
    }

    public class Range
    {
        private ISheet Sheet;

        public Range(ISheet sheet)
        {
            Sheet = sheet;
        }

        //如 Excel 存键入的值：撇号后的内容为文本，能解析为数字的存为数字，其余为文本
        public object this[int row, int column]
        {
            // This stub gives the indexer only a setter; Excel's Cells[row, column] can also be
            // read.
            set
            {
                IRow hrow = Sheet.GetRow(row - 1) ?? Sheet.CreateRow(row - 1);
                ICell cell = hrow.CreateCell(column - 1);
                string text = Convert.ToString(value);
                double number;
                if (text.StartsWith("'"))
                    cell.SetCellValue(text.Substring(1));
                else if (double.TryParse(text, out number))
                    cell.SetCellValue(number);
                else
                    cell.SetCellValue(text);
            }
        }
    }
}
