// 替身：代替 Microsoft Excel（COM 自动化，Microsoft.Office.Interop.Excel），它只在装有 Office 的 Windows 上运行。
// 只有 FileClass1.ToExcel 调用的成员；单元格存进一张 NPOI 工作表，保存时写成 .xls。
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
        private HSSFWorkbook Book = new HSSFWorkbook();

        public Application()
        {
            Cells = new Range(Book.CreateSheet("Sheet1"));
            Workbooks = new Workbooks(this);
        }

        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public Workbooks Workbooks { get; private set; }
        public Range Cells { get; private set; }

        public void Save(object Filename)
        {
            using (FileStream fs = new FileStream(Filename.ToString(), FileMode.Create))
            {
                Book.Write(fs);
            }
        }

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

        //新工作簿依次名为 Book1、Book2……
        public Workbook Add(object Template)
        {
            Count = Count + 1;
            return new Workbook(App, "Book" + Count + ".xls");
        }
    }

    public class Workbook
    {
        private Application App;
        private string Name;

        public Workbook(Application app, string name)
        {
            App = app;
            Name = name;
        }

        public void Save()
        {
            App.Save(Name);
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
